// Stand-in for the licence server that obsaNex's SocketClient asks: it answers every connection "0", refused, and never grants.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace LicenceServer
{
    public static class Program
    {
        /// <summary>
        /// Listens on this machine at the port of obsaNex's LicenceServerPort setting (its
        /// default, 8086, unless a port is given on the command line).
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8086;
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"Licence server stand-in listening on {IPAddress.Loopback}:{port}; every registration is refused.");
            while (true)
            {
                using Socket client = listener.AcceptSocket();
                client.Send(Encoding.UTF8.GetBytes("0"));
                Console.WriteLine($"{DateTime.Now:HH:mm:ss} {client.RemoteEndPoint}: refused (0)");
                client.Shutdown(SocketShutdown.Both);
            }
        }
    }
}
