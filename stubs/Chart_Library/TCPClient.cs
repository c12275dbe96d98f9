// Stand-in for the TCP client of Chart_Library.Net.TCP in the company library Chart_Library (not to
// be had). On the wire each message is framed as .NET's BinaryWriter.Write(string) writes it: its
// UTF-8 byte length (7-bit encoded), then the UTF-8 bytes of one XML message.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Chart_Library.Protocol;

namespace Chart_Library.Net.TCP
{
    public static class TCP_Client
    {
        public delegate void PacketReceivedEventHandler(object sender, TcpSessionEventArgs e);
    }

    public class TcpSessionEventArgs : EventArgs
    {
        public TcpSessionEventArgs(string data)
        {
            Data = data;
        }

        /// <summary>The XML text of one message.</summary>
        public string Data { get; private set; }
    }

    public class TCPClient : IDisposable
    {
        private TcpClient client;
        private BinaryWriter writer;
        private readonly object sync = new object();

        /// <summary>Raised on a background thread for every message read.</summary>
        public event TCP_Client.PacketReceivedEventHandler PacketReceived;

        /// <summary>Raised on a background thread when an open connection is lost.</summary>
        public event EventHandler Disonnected;

        public bool IsConnected { get; private set; }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Connects, waiting at most 5 seconds. It does not throw: when the server can't be reached
        /// IsConnected stays false.
        /// </summary>
        public void Connect(string host, int port)
        {
            lock (sync)
            {
                if (IsDisposed || IsConnected) return;
                TcpClient c = new TcpClient();
                try
                {
                    IAsyncResult ar = c.BeginConnect(host, port, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(5000))
                    {
                        c.Close();
                        return;
                    }
                    c.EndConnect(ar);
                }
                catch (Exception)
                {
                    c.Close();
                    return;
                }
                client = c;
                NetworkStream stream = c.GetStream();
                writer = new BinaryWriter(stream, Encoding.UTF8);
                IsConnected = true;
                Thread reader = new Thread(() => Read(c, new BinaryReader(stream, Encoding.UTF8)));
                reader.IsBackground = true;
                reader.Start();
            }
        }

        public void Write(Element e)
        {
            Write(Factory.CreateXMLMsg(e));
        }

        public void Write(string xml)
        {
            lock (sync)
            {
                if (!IsConnected) return;
                try
                {
                    writer.Write(xml);
                    writer.Flush();
                }
                catch (Exception)
                {
                    Drop(client);
                }
            }
        }

        private void Read(TcpClient c, BinaryReader reader)
        {
            try
            {
                while (true)
                {
                    string data = reader.ReadString();
                    TCP_Client.PacketReceivedEventHandler h = PacketReceived;
                    if (h != null) h(this, new TcpSessionEventArgs(data));
                }
            }
            catch (Exception)
            {
                // End of stream or a closed socket ends the reading.
            }
            lock (sync)
                Drop(c);
        }

        /// <summary>Closes the connection c if it is still the current one, and tells so.</summary>
        private void Drop(TcpClient c)
        {
            if (c != client || !IsConnected) return;
            IsConnected = false;
            client.Close();
            EventHandler h = Disonnected;
            if (h != null) h(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            lock (sync)
            {
                IsDisposed = true;
                if (client != null) client.Close();
                IsConnected = false;
            }
        }
    }
}
