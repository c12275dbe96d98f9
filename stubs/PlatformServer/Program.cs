// Stand-in for the platform server that TortaVo logs in to (port 5178), which can't be had. It is a
// licence server that always refuses: every Auth it reads is answered with an Auth of type
// AuthExpire whose version is today's date. Other messages are read and dropped.
// Usage: mono PlatformServer.exe [address]   (default 127.0.0.1)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Chart_Library.Enmu;
using Chart_Library.Protocol;

namespace PlatformServer
{
    internal static class Program
    {
        private const int Port = 5178;

        private static int Main(string[] args)
        {
            IPAddress address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1");
            TcpListener listener = new TcpListener(address, Port);
            listener.Start();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; listener.Stop(); };
            Console.WriteLine("listening on " + address + ":" + Port);
            Console.Out.Flush();
            try
            {
                while (true)
                {
                    TcpClient c = listener.AcceptTcpClient();
                    Thread t = new Thread(() => Serve(c));
                    t.IsBackground = true;
                    t.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
            catch (ObjectDisposedException)
            {
            }
            return 0;
        }

        /// <summary>Reads the messages of one connection, framed as TCPClient frames them.</summary>
        private static void Serve(TcpClient c)
        {
            string peer = c.Client.RemoteEndPoint.ToString();
            try
            {
                using (c)
                {
                    NetworkStream stream = c.GetStream();
                    BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
                    BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
                    while (true)
                    {
                        var objs = Factory.CreateInstanceObjects(reader.ReadString());
                        if (objs == null) continue;
                        foreach (object o in objs)
                        {
                            Auth a = o as Auth;
                            if (a == null) continue;
                            Auth answer = new Auth { type = type.AuthExpire, version = DateTime.Today.ToString("yyyy-MM-dd"), UserID = a.UserID };
                            writer.Write(Factory.CreateXMLMsg(answer));
                            writer.Flush();
                            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + peer + " user " + a.UserID + ": " + answer.type + " " + answer.version);
                            Console.Out.Flush();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The client went away.
            }
        }
    }
}
