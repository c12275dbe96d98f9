using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Chart_Library.Enmu;
using Chart_Library.Net.TCP;
using Chart_Library.Protocol;
using Xunit;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// The platform server's stand-in, run as its own process, and the Chart_Library client Main uses.
    /// </summary>
    public class PlatformServerTests
    {
        [Fact]
        public void EveryAuthIsAnsweredWithExpiry()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlatformServer.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" 127.0.0.1")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process server = Process.Start(psi))
            {
                TCPClient client = new TCPClient();
                try
                {
                    Assert.StartsWith("listening", server.StandardOutput.ReadLine());
                    Auth answer = null;
                    ManualResetEvent got = new ManualResetEvent(false);
                    client.PacketReceived += (s, e) =>
                    {
                        foreach (object o in Factory.CreateInstanceObjects(e.Data))
                        {
                            answer = o as Auth;
                        }
                        got.Set();
                    };
                    client.Connect("127.0.0.1", 5178);
                    Assert.True(client.IsConnected);

                    // A message that is not an Auth gets no answer; the Auth that follows does.
                    client.Write(new Message { MessageType = MessageType.MenuInfosSYN, roomID = "1", Content = "1≡a≡1⊥<b&c>" });
                    client.Write(new Auth { type = type.Auth, UserID = "S1", UserName = "n", from = "S1" });

                    Assert.True(got.WaitOne(10000));
                    Assert.Equal(type.AuthExpire, answer.type);
                    Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), answer.version);
                    Assert.Contains("AuthExpire", server.StandardOutput.ReadLine());
                }
                finally
                {
                    client.Dispose();
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }
    }
}
