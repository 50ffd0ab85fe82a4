// Stand-in for the licence server, which always refuses: starts it on 127.0.0.1.
// Usage: mono LicenceServer.exe [port (8443)] [certificate .pfx (the one setup-cert.sh makes)]
using System;
using System.Threading;

namespace LicenceServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8443;
            using (var server = new LicenceServer(port, args.Length > 1 ? args[1] : null))
            {
                server.Start();
                Console.WriteLine("Licence server stand-in (always refuses) at " + server.Address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
