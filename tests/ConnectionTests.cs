/*
 * Tests FormMain's connection, TCP, speed test and system proxy features end to end. Each test
 * shows a form through Ui, fills in the server and proxy boxes, and clicks a button inside
 * Ui.Answering. It then checks the success and error labels, the speed boxes, or the list of
 * message box texts that came up. Some tests start their own listener on a loopback address to act
 * as a server or proxy that behaves in a set way. The system proxy tests write HKCU Internet
 * Settings before the form is built and delete them straight after, so only what FormMain reads
 * while starting is checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace EyeVisionCheck.Tests
{
    /// <summary>Needs the stand-ins of stubs/servers.sh: the check server on 127.0.0.1 and the proxy on 127.0.0.1:8888.</summary>
    public class ConnectionTests
    {
        /// <summary>
        /// With proxy false, both proxy boxes are set empty, which also clears anything the form
        /// filled in from a system proxy when it started.
        /// </summary>
        private static FormMain ShowWithServer(bool proxy)
        {
            FormMain form = Ui.Show();
            form.TextboxServer.Text = "127.0.0.1";
            form.TextboxProxyServer.Text = proxy ? "127.0.0.1" : string.Empty;
            form.TextboxProxyPort.Text = proxy ? "8888" : string.Empty;
            return form;
        }

        [Fact]
        public void ConnectionCheckShowsSuccess()
        {
            using (FormMain form = ShowWithServer(false))
            {
                // An empty list means the click showed no message box at all.
                Assert.Empty(Ui.Answering(DialogResult.OK, () => form.ButtonConnect.PerformClick()));
                Assert.True(form.LabelSeccess.Visible);
                Assert.False(form.LabelError.Visible);
            }
        }

        [Fact]
        public void ConnectionCheckTriesPort5060WhenPort9002Refuses()
        {
            // On 127.0.0.2 only port 5060 listens.
            TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.2"), 5060);
            listener.Start();
            try
            {
                using (FormMain form = Ui.Show())
                {
                    form.TextboxServer.Text = "127.0.0.2";
                    Assert.Empty(Ui.Answering(DialogResult.OK, () => form.ButtonConnect.PerformClick()));
                    Assert.True(form.LabelSeccess.Visible);
                }
            }
            finally
            {
                // Stopping in finally frees the port even when an assertion fails, so later tests
                // can bind it again.
                listener.Stop();
            }
        }

        [Fact]
        public void EmptyServerBoxShowsTheMessageAndChecksNothing()
        {
            using (FormMain form = Ui.Show())
            {
                // Whitespace alone counts as no address: the message is the only box shown, and
                // neither label turns visible, so no check was started.
                form.TextboxServer.Text = " ";
                Assert.Equal(new[] { ResourceMessage.NoAddressError }, Ui.Answering(DialogResult.OK, () => form.ButtonConnect.PerformClick()));
                Assert.False(form.LabelSeccess.Visible);
                Assert.False(form.LabelError.Visible);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TcpCheckShowsSuccess(bool proxy)
        {
            using (FormMain form = ShowWithServer(proxy))
            {
                Assert.Empty(Ui.Answering(DialogResult.OK, () => form.ButtonConnectTcp.PerformClick()));
                Assert.True(form.LabelSeccessTCP.Visible);
                Assert.False(form.LabelErrorTCP.Visible);
            }
        }

        [Fact]
        public void RefusedTcpCheckShowsTheErrorAndReleasesTheSocket()
        {
            using (FormMain form = Ui.Show())
            {
                // Nothing listens on 127.0.0.3.
                form.TextboxServer.Text = "127.0.0.3";
                // A socket left open by the refused connect would add one entry to /proc/self/fd
                // and change this count.
                int descriptors = Directory.GetFileSystemEntries("/proc/self/fd").Length;
                Assert.Empty(Ui.Answering(DialogResult.OK, () => form.ButtonConnectTcp.PerformClick()));
                Assert.True(form.LabelErrorTCP.Visible);
                Assert.Equal(descriptors, Directory.GetFileSystemEntries("/proc/self/fd").Length);
            }
        }

        /// <summary>
        /// The first case is a proxy that accepts CONNECT with an HTTP/1.1 200 line and should give
        /// success. The second closes without any reply and should give the error.
        /// </summary>
        [Theory]
        [InlineData("HTTP/1.1 200 Connection established\r\n\r\n", true)]
        [InlineData("", false)]
        public void TcpCheckTakesA11StatusLineAndClosesTheProxyConnection(string answer, bool connected)
        {
            // A proxy of the test's own: it answers CONNECT (or closes without a word) and then waits for the program to hang up.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port, which is read back at the form's proxy port
            // box below.
            listener.Start();
            Task<bool> proxy = Task.Run(() =>
            {
                using (Socket client = listener.AcceptSocket())
                {
                    byte[] buffer = new byte[1024];
                    // The timeout also covers the draining loop, so a program that never hangs up
                    // makes Receive throw within 5 s and faults the task.
                    client.ReceiveTimeout = 5000;
                    // Reads the program's CONNECT request; its content is not checked.
                    client.Receive(buffer);
                    client.Send(Encoding.ASCII.GetBytes(answer));
                    // Shutting down the send side sends end of stream, so the program sees the
                    // connection close with no status line.
                    if (answer.Length == 0) client.Shutdown(SocketShutdown.Send);
                    // Receive returns 0 only when the program closes its end, which is what the
                    // test name's closing check depends on.
                    while (client.Receive(buffer) > 0) { }
                    return true;
                }
            });
            using (FormMain form = ShowWithServer(true))
            {
                // Replaces the 8888 set by ShowWithServer with this listener's port.
                form.TextboxProxyPort.Text = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
                Assert.Empty(Ui.Answering(DialogResult.OK, () => form.ButtonConnectTcp.PerformClick()));
                Assert.Equal(connected, form.LabelSeccessTCP.Visible);
                Assert.Equal(!connected, form.LabelErrorTCP.Visible);
            }
            // Result waits for the proxy task and rethrows any receive timeout from it as an
            // AggregateException.
            Assert.True(proxy.Result);
            listener.Stop();
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LowBandSpeedTestShowsBothSpeedsAndLeavesNoFile(bool proxy)
        {
            using (FormMain form = ShowWithServer(proxy))
            {
                Assert.Empty(Ui.Answering(DialogResult.OK, () => form.ButtonSpeedtest.PerformClick()));
                // Commas are removed before parsing, so a box showing 1,234 is read as 1234.
                Assert.True(long.Parse(form.TextboxDownload.Text.Replace(",", string.Empty)) > 0);
                Assert.True(long.Parse(form.TextboxUpload.Text.Replace(",", string.Empty)) > 0);
            }
            // Walks up from the test binary's folder until it finds the folder that holds
            // stubs/servers.sh. It then checks that the served check folder holds just the two
            // sample files, so a file left there by the upload would make the list longer.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "servers.sh")))
            {
                // BaseDirectory ends with a separator, and GetDirectoryName of "a/b/" gives "a/b",
                // so the trailing slash is trimmed before each step up.
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            Assert.Equal(new[] { "sample3.dat", "sample4.dat" },
                Directory.GetFiles(Path.Combine(root, "stubs", "run", "www", "eyevision", "check")).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void BroadbandAnsweredNoRunsNothing()
        {
            using (FormMain form = ShowWithServer(false))
            {
                form.RadiobuttonBroadband.Checked = true;
                form.TextboxDownload.Text = "earlier";
                // With Broadband chosen, the click first asks the broadband question. Answering No
                // must leave both speed boxes as they were.
                Assert.Equal(new[] { ResourceMessage.QuestionSpeedtestBroadband }, Ui.Answering(DialogResult.No, () => form.ButtonSpeedtest.PerformClick()));
                Assert.Equal("earlier", form.TextboxDownload.Text);
                Assert.Equal(string.Empty, form.TextboxUpload.Text);
            }
        }

        /// <summary>
        /// A null proxyEnable leaves the ProxyEnable value unwritten. The key is deleted as soon as
        /// the form is built, so only what FormMain read while starting counts.
        /// </summary>
        private static FormMain ShowWithSystemProxy(object proxyEnable, string proxyServer)
        {
            const string InternetSettings = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(InternetSettings))
            {
                // The value is written as a DWord, the type Windows uses for ProxyEnable.
                if (proxyEnable != null) key.SetValue("ProxyEnable", proxyEnable, RegistryValueKind.DWord);
                key.SetValue("ProxyServer", proxyServer);
            }
            try
            {
                return Ui.Show();
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(InternetSettings);
            }
        }

        [Fact]
        public void SystemProxyFillsAndLocksTheProxyBoxes()
        {
            using (FormMain form = ShowWithSystemProxy(1, "127.0.0.1:8888"))
            {
                // CheckBoxIeProxy is a private field of FormMain, so Ui.Find reads it by
                // reflection.
                CheckBox useSystemProxy = Ui.Find<CheckBox>(form, "CheckBoxIeProxy");
                Assert.True(useSystemProxy.Checked && useSystemProxy.Enabled);
                Assert.Equal("127.0.0.1", form.TextboxProxyServer.Text);
                Assert.Equal("8888", form.TextboxProxyPort.Text);
                Assert.True(form.TextboxProxyServer.ReadOnly && form.TextboxProxyPort.ReadOnly);

                // A check box has no PerformClick: its OnClick toggles it and raises Click, as a click does.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(useSystemProxy, new object[] { EventArgs.Empty });
                // Unchecking unlocks both proxy boxes; their text is not checked after the click.
                Assert.False(useSystemProxy.Checked);
                Assert.False(form.TextboxProxyServer.ReadOnly || form.TextboxProxyPort.ReadOnly);
            }
        }

        /// <summary>
        /// The first case is a list per protocol, from which the http entry gives host and port.
        /// The second is a host with no port, which leaves the port box empty.
        /// </summary>
        [Theory]
        [InlineData("http=127.0.0.1:8888;https=127.0.0.1:8443", "8888")]
        [InlineData("127.0.0.1", "")]
        public void SystemProxyForEachProtocolOrWithoutPortGivesHostAndPort(string proxyServer, string port)
        {
            using (FormMain form = ShowWithSystemProxy(1, proxyServer))
            {
                Assert.Equal("127.0.0.1", form.TextboxProxyServer.Text);
                Assert.Equal(port, form.TextboxProxyPort.Text);
            }
        }

        [Fact]
        public void SystemProxyWithoutProxyEnableCountsAsNone()
        {
            using (FormMain form = ShowWithSystemProxy(null, "127.0.0.1:8888"))
            {
                // With no ProxyEnable value, the check box is disabled and the server box stays
                // empty, even though ProxyServer is set.
                Assert.False(Ui.Find<CheckBox>(form, "CheckBoxIeProxy").Enabled);
                Assert.Equal(string.Empty, form.TextboxProxyServer.Text);
            }
        }
    }
}
