// Stand-in for the export registration server (rh.asp) that the manager reaches through RingHjem
// (003): it answers on loopback in the form the manager's StatusCheck accepts and always refuses.
// "rex=hvem" (who is registered) gets an empty who: list; the check at start (kontr), register
// (rex=ja) and unregister (rex=nei) get a lis: value without -rhs, that is, not registered.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace RegistrationServer
{
    public class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        /// <summary>Starts answering on http://127.0.0.1:port/.</summary>
        public Server(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The answer to a query string.</summary>
        public static string Answer(string query)
        {
            string serial = "";
            foreach (string pair in query.TrimStart('?').Split('&'))
                if (pair.StartsWith("snr="))
                    serial = Uri.UnescapeDataString(pair.Substring(4));
            if (query.Contains("rex=hvem"))
                return "IXVINEX TunnDoc<br>who: ";
            return "IXVINEX TunnDoc<br>lis: " + serial + "-prs<br>";
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                byte[] body = Encoding.UTF8.GetBytes(Answer(context.Request.Url.Query));
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8642;
            using (new Server(port))
            {
                Console.WriteLine("Registration stand-in on http://127.0.0.1:" + port + "/");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
