// Stand-in for an electricity meter, the device ReadY reads (this machine has none): it listens on a loopback
// TCP port and answers as an IEC 62056-21 mode C meter (first byte '/') or as a DLMS/COSEM meter over HDLC
// (first byte 0x7E), from its own state (MeterState), so what a job writes is what a later read returns.
// Its framing and checksums are its own code, not the project's.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace MeterStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 4059;
            TcpListener listener = Start(port, new MeterState());
            Console.WriteLine("meter stand-in listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Listens on 127.0.0.1:port (0 = any free port) and serves every connection on its own thread.</summary>
        public static TcpListener Start(int port, MeterState state)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread t = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client, state)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            });
            t.IsBackground = true;
            t.Start();
            return listener;
        }

        static void Serve(TcpClient client, MeterState state)
        {
            using (client)
            using (NetworkStream s = client.GetStream())
            {
                try
                {
                    while (true)
                    {
                        int first = s.ReadByte();
                        if (first < 0) return;
                        lock (state)
                        {
                            if (first == 0x7E) DlmsMeter.Serve(s, state, first);
                            else IecMeter.Serve(s, state, first);
                        }
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }
    }
}
