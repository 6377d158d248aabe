using System.Net;
using System.Net.Sockets;

namespace Wms.Tests
{
    static class TestPorts
    {
        /// <summary>A TCP port on 127.0.0.1 that nothing listens on now.</summary>
        public static int Free()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
