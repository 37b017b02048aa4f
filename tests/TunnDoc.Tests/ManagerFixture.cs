using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace TunnDoc.Tests
{
    /// <summary>
    /// The manager as its start command runs it: the registration stand-in on a loopback port,
    /// tda.td in the program folder (here the tests' folder, where the runner lies) pointing at
    /// it, bolt.txt beside the program, and no licence file: the test version.
    /// </summary>
    public sealed class ManagerFixture : IDisposable
    {
        public readonly RegistrationServer.Server Server;
        public readonly string Address;
        public static readonly string ProgramFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

        public ManagerFixture()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new RegistrationServer.Server(port);
            Address = "127.0.0.1:" + port;
            new TunnDoc_Manager.FileIO().WriteAddress4Registrering(ProgramFolder, Address);
            File.Delete(Path.Combine(ProgramFolder, "tunndoc.dat"));
            Assert.False(File.Exists(Path.Combine(ProgramFolder, "tunndoc.lis")));
            Assert.True(File.Exists(Path.Combine(ProgramFolder, "bolt.txt")));
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition("Manager")]
    public class ManagerCollection : ICollectionFixture<ManagerFixture>
    {
    }
}
