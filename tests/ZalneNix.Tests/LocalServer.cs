using System.Net;
using System.Net.Sockets;

namespace ZalneNix.Tests
{
    /// <summary>Local servers for the tests: an HttpListener started on a free port of this machine.</summary>
    static class LocalServer
    {
        /// <summary>Starts a listener; site is its address, http://127.0.0.1:PORT.</summary>
        public static HttpListener Start(out string site)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            site = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(site + "/");
            listener.Start();
            return listener;
        }
    }
}
