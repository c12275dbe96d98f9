/*
 * Runs Main's start-up sign-in through its real forms. The first test launches a separate server
 * process under mono and polls its port until it accepts, then shows Main while Dialogs.Run
 * answers each WebLogin with the shipped user, and PumpUntil keeps the message loop turning until
 * two sign-ins have happened. The second test shows Main with no server at all. The last test
 * skips start-up through TableScreen, hands Main a protocol message, and checks the take-away form
 * it opens.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Chart_Library.Net.TCP;
using Chart_Library.Protocol;
using TortaVo.Common.Function;
using TortaVo.FrontDesk;
using Xunit;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// The start-up sign-in through Main's own code: WebLogin, the platform connection and the server's answer.
    /// </summary>
    public class PlatformSignInTests
    {
        static Process StartServer()
        {
            // The working directory is the test output folder, so the relative exe name resolves
            // there.
            Process server = Process.Start(new ProcessStartInfo("mono", "PlatformServer.exe 127.0.0.1")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Up to 100 tries with 100 ms between them gives the server about 10 seconds to accept
            // a connection; the probe connection is closed at once.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", 5178))
                    {
                        return server;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // The process is killed before the timeout is thrown, so a failed start leaves nothing
            // running.
            server.Kill();
            throw new TimeoutException("platform server stand-in did not start");
        }

        /// <summary>
        /// DoEvents on this thread lets dialogs, timers and socket callbacks run while waiting.
        /// done is checked once more at the end, so a condition met right at the deadline still
        /// counts.
        /// </summary>
        static bool PumpUntil(Func<bool> done, int seconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        [Fact]
        public void TheServerRefusesTheSignInAndWebLoginComesBack()
        {
            Process server = StartServer();
            Main main = new Main();
            int signIns = 0;
            bool expired = false;
            try
            {
                var seen = Dialogs.Run(() =>
                {
                    main.Show();
                    // The wait ends once the second WebLogin has been answered, or after 20
                    // seconds.
                    PumpUntil(() => signIns == 2, 20);
                }, f =>
                {
                    if (f is WebLogin)
                    {
                        signIns++;
                        Ui.Get<ComboBox>(f, "cmbName").SelectedValue = TableScreen.UserID;
                        Ui.Get<TextBox>(f, "txtPW").Text = TableScreen.Password;
                        Ui.Click(f, "btnOK_Click");
                        return DialogResult.OK;
                    }
                    // Any dialog other than WebLogin is taken to be the server's refusal.
                    expired = true;
                    // The second sign-in is answered too, with no server left to refuse it again.
                    server.Kill();
                    server.WaitForExit();
                    return DialogResult.OK;
                });
                Assert.True(expired, string.Join(" / ", seen));
                Assert.Contains(seen, s => s.Contains("餐饮系统使用日期已过期"));
                Assert.Equal(2, signIns);
                // The server's answer carried its date, which Main keeps; the table screen stays hidden.
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), ParamInfo.SYS_DATE);
                Assert.False(main.Visible);
            }
            finally
            {
                if (!server.HasExited)
                {
                    server.Kill();
                }
                main.Dispose();
            }
        }

        [Fact]
        public void WithNoServerTheWatchdogReportsTheFailedConnection()
        {
            // No server is started, so the connection can only fail.
            Main main = new Main();
            int signIns = 0;
            try
            {
                var seen = Dialogs.Run(() =>
                {
                    main.Show();
                    PumpUntil(() => signIns == 2, 20);
                }, f =>
                {
                    if (f is WebLogin)
                    {
                        signIns++;
                        Ui.Get<ComboBox>(f, "cmbName").SelectedValue = TableScreen.UserID;
                        Ui.Get<TextBox>(f, "txtPW").Text = TableScreen.Password;
                        Ui.Click(f, "btnOK_Click");
                    }
                    // Every dialog, not only WebLogin, is answered with OK.
                    return DialogResult.OK;
                });
                Assert.Contains(seen, s => s.Contains("示例点餐平台服务器连接失败"));
                Assert.Equal(2, signIns);
                Assert.False(main.Visible);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void APushedOrderOpensTheTakeAwayOrderWithItsContent()
        {
            // The returned Auth is discarded; the sign-in is run only for the settings it loads.
            TableScreen.SignIn();
            Main main = new Main();
            TableScreen.DetachLoad(main);
            // Reading Handle creates Main's window without showing it.
            IntPtr handle = main.Handle;
            // The content fields are separated by ≌ and the order lines by ⊥, each line being
            // MenuID≡count; "1001≡2" becomes the 1001 line with count 2 checked below.
            string xml = Factory.CreateXMLMsg(new Chart_Library.Protocol.Message { roomID = "0", Content = "13900001111≌Hill Road 8≌≌58≌6≌1001≡2⊥1003≡1" });
            Form order = null;
            try
            {
                Dialogs.Run(() =>
                {
                    Ui.Call(main, "tcpClient_PacketReceived", null, new TcpSessionEventArgs(xml));
                    // The take-away form may open only after the handler returns, so open forms
                    // are polled for up to 10 seconds.
                    PumpUntil(() => (order = Application.OpenForms.OfType<AddConsumM>().FirstOrDefault()) != null, 10);
                });
                Assert.NotNull(order);
                Assert.Equal("13900001111", Ui.Get<Control>(order, "txtTel").Text);
                Assert.Equal("Hill Road 8", Ui.Get<Control>(order, "txtAdd").Text);
                System.Data.DataTable lines = Ui.Get<System.Data.DataTable>(order, "dtConsum");
                Assert.Equal("2", lines.Select("MenuID='1001'")[0]["Counts"].ToString());
                Assert.Equal("1", lines.Select("MenuID='1003'")[0]["Counts"].ToString());
            }
            finally
            {
                // The take-away form is not owned by Main here, so it is disposed separately.
                if (order != null)
                {
                    order.Dispose();
                }
                main.Dispose();
            }
        }
    }
}
