// Stand-in for the export registration server (rh.asp) that the manager reaches through RingHjem
// (003): it answers on loopback in the form the manager's StatusCheck accepts and always refuses,
// whatever the request holds. "rex=hvem" (who is registered) gets an empty who: list; the check at
// start (kontr), register (rex=ja) and unregister (rex=nei) get an empty lis: value, that is, not
// registered; the start check's refusal also has the by: part it reads (user, computer, domain,
// date), all four empty: nobody registered.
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
            if (query.Contains("rex=hvem"))
                return "IXVINEX TunnDoc<br>who: ";
            if (query.Contains("kontr=1"))
                return "IXVINEX TunnDoc<br>lis: <br>by: <br><br><br><br>";
            return "IXVINEX TunnDoc<br>lis: <br>";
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
