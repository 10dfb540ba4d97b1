/*
 * Main window of a client-side diagnostic tool. It reads the PC's processor, clock, memory and
 * graphics details, checks whether a configured server accepts TCP connections, and measures
 * download and upload speed against that server, optionally through an HTTP proxy. The constructor
 * applies the saved UI language and captures the system proxy settings. FormMain_Load then copies
 * those settings into the controls, along with a server address read from the registry and an ini
 * file. Each network button checks the server box with IsCheckServer, resolves it with
 * Server2Ipaddress and runs its work synchronously on the UI thread under a wait cursor, reporting
 * exceptions in a message box. The language picked in the menu is saved only on closing and takes
 * effect at the next start.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;
using EyeVisionCheck.Properties;
using System.Threading;
using System.Globalization;

namespace EyeVisionCheck
{
    /// <summary>
    /// fIElAm[
    /// </summary>
    public partial class FormMain : Form
    {
        #region RvpeB

        /// <summary>A] </summary>
        private string ApplicationName { get; set; }

        /// <summary>tvǨK</summary>
        private int Tcp9002 { get; set; }

        /// <summary>VćŚ${/summary>
        private int Tcp5060 { get; set; }

        /// <summary>vtbƩK</summary>
        private int Tcp443 { get; set; }

        /// <summary>VXe`vLVtO</summary>
        private bool IsUsedIeProxy { get; set; }

        /// <summary>VXe`vTo[y[p[o[</summary>
        private string ProxyServer { get; set; }

        /// <summary>VXe`vTo[y[p[|[gԍ</summary>
        private string ProxyPort { get; set; }
        #endregion RvpeB

        #region ݒ

        /// <summary>
        /// RXgN^
        /// </summary>
        public FormMain()
        {
            // This runs before InitializeComponent so that localized resources load in the chosen
            // culture. "English" selects en and "Japanese" selects ja-JP. "Auto", or any other
            // saved value, leaves the thread's UI culture as the system set it.
            if (Settings.Default.nextLanguage.Equals("English"))
            {
                // p̎̂̂̓p
                Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("en");
            }
            else if (Settings.Default.nextLanguage.Equals("Japanese"))
            {
                // |͓̎̂̂‚
                Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("ja-JP");
            }

            // Every control text comes from the resource file, so this call must follow the
            // culture switch above. Changing the culture afterwards would not relabel controls
            // that already exist.
            InitializeComponent();

            // ŪLA]
            this.ApplicationName = "EyeVisionCheck Ver7.0";

            // ŪLtC[`
            this.Tcp5060 = 5060;
            // Ports used by the connection checks: 9002 and 5060 in ButtonConnect_Click, and 443
            // in ButtonConnectTcp_Click. They are set only here.
            this.Tcp9002 = 9002;
            this.Tcp443 = 443;


            // VXe`vvLVݒΏۗʂ̂łꉞݒ
            SysProxyUtils util = new SysProxyUtils();
            // The system proxy values are captured once, at construction. FormMain_Load fills the
            // proxy boxes from them, and CheckBoxIeProxy_Click restores them whenever the box is
            // checked again.
            this.IsUsedIeProxy = util.IsUsedIeProxy;
            this.ProxyServer = util.ProxyServer;
            this.ProxyPort = util.ProxyPort;
        }

        /// <summary>
        /// [hCxg
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Mark the language menu item that matches the saved setting
            if (Settings.Default.nextLanguage.Equals("English"))
            {
                // Exactly one language item is checked at startup, so FormMain_FormClosing writes
                // back the same value unless the user picks another one. A missing or unrecognized
                // setting falls through to Auto.
                this.EnglishToolStripMenuItem.Checked = true;
            }
            else if (Settings.Default.nextLanguage.Equals("Japanese"))
            {
                this.JapaneseToolStripMenuItem.Checked = true;
            }
            else
            {
                this.AutoToolStripMenuItem.Checked = true;
            }

            // Server address from the installed client's settings
            this.TextboxServer.Text = this.GetServeraddress();

            // tHf
            this.LabelSeccess.Visible = false;                         // [J䑖mFe \
            // Both result pairs start hidden; after a check, each connection handler shows exactly
            // one label of its pair.
            this.LabelError.Visible = false;                           // [J䑖mFe \
            this.LabelSeccessTCP.Visible = false;                      // [J80mFe \
            this.LabelErrorTCP.Visible = false;                        // [J80mFe \
            // The small test file is the default; the large one needs an extra confirmation in
            // ButtonSpeedtest_Click.
            this.RadiobuttonLowband.Checked = true;                    // x15MbytesZbg
            // When no system proxy is in use, the box is unchecked and disabled, so the proxy
            // boxes stay editable and cannot be switched to system values that do not exist.
            this.CheckBoxIeProxy.Checked = this.IsUsedIeProxy;         // VXemvLVݒ̗LɂĐݒ
            this.CheckBoxIeProxy.Enabled = this.IsUsedIeProxy;         // VXemvLVݒ̗LɂĐݒ

            // vLV̏ݒ
            this.TextboxProxyServer.Text = this.ProxyServer;           // vLVT[Aݒ
            // While the system proxy values are in force, both boxes are read-only; unchecking the
            // box in CheckBoxIeProxy_Click unlocks them.
            this.TextboxProxyServer.ReadOnly = this.IsUsedIeProxy;     // VXemvLVݒ̗LɂĐݒ
            this.TextboxProxyPort.Text = this.ProxyPort;               // vLVÕ|[gAݒ
            this.TextboxProxyPort.ReadOnly = this.IsUsedIeProxy;       // VXemvLVݒ̗LɂĐݒ
        }

        /// <summary>
        /// fÍlݒύXŪẐݒύX
        /// </summary>
        private void AutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ăŋ}[
            this.AutoToolStripMenuItem.Checked = false;
            // The designer wires all three language items to this handler. Clearing every item and
            // then checking the sender makes them act as a single-choice group, and setting true
            // keeps a clicked item checked even after CheckOnClick has toggled it off. The choice
            // is applied only at the next start, when the constructor reads the value saved on
            // closing.
            this.EnglishToolStripMenuItem.Checked = false;
            this.JapaneseToolStripMenuItem.Checked = false;

            // NbNꂽڂ}[
            ((ToolStripMenuItem)sender).Checked = true;

            // [U[҂݂ł܂B
            MessageBox.Show(ResourceMessage.ChangeLanguage, this.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// fI
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The menu state is written back on every close. English is tested first, then
            // Japanese, and anything else is stored as "Auto", which the constructor treats as no
            // override.
            if (this.EnglishToolStripMenuItem.Checked)
            {
                Settings.Default.nextLanguage = "English";
            }
            else if (this.JapaneseToolStripMenuItem.Checked)
            {
                Settings.Default.nextLanguage = "Japanese";
            }
            else
            {
                Settings.Default.nextLanguage = "Auto";
            }

            // ݒۑ
            Settings.Default.Save();
        }

        #endregion

        #region sPCm


        /// <summary>
        /// sPCmbNN
        /// </summary>
        /// <remarks>
        /// PCɊւV(CPU̎ށACPUNAACPŨAN`w̃r[Ng
        /// C[NAEBiEY)
        /// </remarks>
        private void ButtomCheck_Click(object sender, EventArgs e)
        {
            // The hardware query blocks the UI thread, so the wait cursor is the only sign of
            // progress until it returns.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // VXepCtH[}X
                SysinfoUtils sysInfo = new SysinfoUtils();

                // PCŗ̒
                this.TextboxProcessor.Text = sysInfo.Processor;
                // The boxes are filled one at a time. If reading one value throws, boxes already
                // filled keep their new text and the rest keep whatever they showed before.
                this.TextboxClock.Text = sysInfo.Clock;
                this.TextboxMemory.Text = sysInfo.Memory;
                this.TextboxGraphic.Text = sysInfo.Graphic;
                this.TextboxVideMemory.Text = sysInfo.VideoMemory;
            }
            catch (Exception ex)
            {
                // A failure is reported with its message instead of ending the program, and the
                // cursor is restored below in both cases.
                MessageBox.Show(ex.Message, this.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region ڑmF

        /// <summary>
        /// ڑmFbNN
        /// </summary>
        /// <remarks>
        /// ŐuolyEB
        /// </remarks>
        private void ButtonConnect_Click(object sender, EventArgs e)
        {
            // A blank server box stops the check before any network work. IsCheckServer has
            // already shown its message, and focus moves to the box so an address can be typed.
            if (!this.IsCheckServer(this.TextboxServer.Text))
            {
                // T[Ă΃tH[J XύX
                this.TextboxServer.Focus();
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // The address is resolved inside the try, so an unknown host name ends in the catch
            // and shows the error label instead of escaping the handler.
            try
            {
                // ڑmFEB
                ConnectionUtils conn = new ConnectionUtils(this.Server2Ipaddress(this.TextboxServer.Text));

                // The check succeeds if either port accepts a connection. Because ||
                // short-circuits, port 5060 is tried only after 9002 fails, and this check never
                // goes through the proxy.
                if (conn.IsConnect(this.Tcp9002) || conn.IsConnect(this.Tcp5060))
                {
                    // G[[J\
                    this.LabelSeccess.Visible = true;
                    this.LabelError.Visible = false;
                }
                else
                {
                    this.LabelSeccess.Visible = false;
                    this.LabelError.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // G[[J\
                this.LabelSeccess.Visible = false;
                this.LabelError.Visible = true;
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// ڑmFbNN
        /// </summary>
        /// <remarks>
        /// őŐuw80ŐuɂyEB
        /// </remarks>
        private void ButtonConnectTcp_Click(object sender, EventArgs e)
        {
            if (!this.IsCheckServer(this.TextboxServer.Text))
            {
                // T[Ă΃tH[J XύX
                this.TextboxServer.Focus();
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // ڑmFEB
                ConnectionUtils conn = new ConnectionUtils(this.Server2Ipaddress(this.TextboxServer.Text));

                // vLVڑ̏ꍇ
                if (this.TextboxProxyServer.Text.Trim().Length == 0 || this.TextboxProxyPort.Text.Trim().Length == 0)
                {
                    // A direct connection is used when either proxy box is blank or only
                    // whitespace; a proxy is used only when both a host and a port are given.
                    if (conn.IsConnect(this.Tcp443))
                    {
                        // G[[J\
                        this.LabelSeccessTCP.Visible = true;
                        this.LabelErrorTCP.Visible = false;
                    }
                    else
                    {
                        // G[[J\
                        this.LabelSeccessTCP.Visible = false;
                        this.LabelErrorTCP.Visible = true;
                    }
                }
                else
                {
                    // vLVg
                    IPAddress proxyTo = this.Server2Ipaddress(this.TextboxProxyServer.Text);
                    // The proxy host goes through the same resolution as the server, so a name or
                    // a literal address works. A non-numeric port makes int.Parse throw, and a
                    // port outside 0 to 65535 makes IPEndPoint throw; both cases land in the catch
                    // and show the error label.
                    int proxyPort = int.Parse(this.TextboxProxyPort.Text);
                    IPEndPoint proxyEp = new IPEndPoint(proxyTo, proxyPort);

                    if (conn.IsConnectUsedProxy(this.Tcp443, proxyEp))
                    {
                        // G[[J\
                        this.LabelSeccessTCP.Visible = true;
                        this.LabelErrorTCP.Visible = false;
                    }
                    else
                    {
                        // G[[J\
                        this.LabelSeccessTCP.Visible = false;
                        this.LabelErrorTCP.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // G[[J\
                this.LabelSeccessTCP.Visible = false;
                this.LabelErrorTCP.Visible = true;
            }

            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region X[hXg


        /// <summary>
        /// X[hXtH[Abv[hbNN
        /// </summary>
        /// <remarks>
        /// ŐZv_E[XのXg{bNXɂ̎Att@C
        ///悤ɕϊd_UXĝł邪A߂ɂudfvŎZ
        /// W8/2Zvɂ邱Zi
        /// ŕt@CTCY}}C gmpbytes
        /// Zbbps
        /// [hxɂďoРɂȂB
        /// tĔZvz̎̕t@CTCYlŇoĂ܂BB
        /// </remarks>
        private void ButtonSpeedtest_Click(object sender, EventArgs e)
        {
            // This is the same guard as in the connection checks: a blank server stops the test
            // before any file is created, locally or on the server.
            if (!this.IsCheckServer(this.TextboxServer.Text))
            {
                // T[Ă΃tH[J XύX
                this.TextboxServer.Focus();
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // XgUsĂ_E[gzt@C̖O,t@CTCY
                string testfile = string.Empty;
                long filesize;
                // The WebProxy is built empty. Its Address stays null for a direct connection, and
                // that null is what the branch further down tests to choose between the shared
                // file and a copy.
                WebProxy proxy = new WebProxy();

                // iőⓙ çðԂőԂɂȂȂxğȂԕt@CTCYꂼ
                // [hAbv[h八8/2Zv](2s@uloΔz) 
                if (this.RadiobuttonLowband.Checked)
                {
                    // Low band uses 1048576 bytes, which is 1 MiB. The size is passed to both
                    // DownloadSpeed and UploadSpeed together with the file names.
                    testfile = "sample3.dat";
                    filesize = 1048576L;
                }
                else
                {
                    testfile = "sample4.dat";
                    // High band uses 52428800 bytes, which is 50 × 1048576, or 50 MiB. Answering
                    // No to the confirmation, whose default button is No, abandons the test before
                    // anything is transferred.
                    filesize = 52428800L;

                    // Kȑxtԑɂ炭ԂB
                    if (MessageBox.Show(ResourceMessage.QuestionSpeedtestBroadband, this.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }

                // vLVڑ悪w肳Ăꍇ
                if (this.TextboxProxyServer.Text.Trim().Length == 0 || this.TextboxProxyPort.Text.Trim().Length == 0)
                {
                    // Both proxy boxes must be non-blank to use a proxy, the same rule as in
                    // ButtonConnectTcp_Click.
                    proxy.Address = null;
                }
                else
                {
                    string proxyUri = "http://" + this.TextboxProxyServer.Text + ":" + this.TextboxProxyPort.Text;
                    proxy.Address = new Uri(proxyUri);
                }

                // LZvăpfB
                string dlfile = Path.GetTempFileName();
                // GetTempFileName creates an empty local file and returns its path, and the file's
                // base name becomes a per-run name on the server. For example, a temp file
                // tmp1A2B.tmp gives tmp1A2B: the download is uploaded back under that name, and
                // the proxy copy is named tmp1A2BUP.
                string filename = Path.GetFileNameWithoutExtension(dlfile);

                // \[
                this.TextboxUpload.Text = string.Empty;
                // The transfers below block the UI thread. Clearing the results and calling
                // Refresh repaints the window now; without it, the old numbers would stay on
                // screen until the test ends.
                this.TextboxDownload.Text = string.Empty;
                this.Refresh();

                // Zvt@Cpꂽeւ̃RXggpăXgs
                SpeedtestUtils util = new SpeedtestUtils(this.Server2Ipaddress(this.TextboxServer.Text));

                // úꍇCvLṼoCpXȂ
                // [jbZǂݏAŐULPBGLAx̔z@2046BGLoĂȈ画f֍s
                util.HttpProxy = proxy;
                // In this custom numeric format, positive values get group separators (1234567
                // shows as 1,234,567). Negative values appear in parentheses with no minus sign
                // (-5 shows as (5)). Zero has no required digit, so it shows as an empty string.
                string format = "#,#;(#,#)";

                // Without a proxy, the shared test file is downloaded straight into the local temp
                // file.
                if (proxy.Address == null)
                {
                    // oCpXVȎMamFȂCɍs
                    this.TextboxDownload.Text = util.DownloadSpeed(testfile, dlfile, filesize).ToString(format);
                }
                else
                {
                    // vLVgꍇ̓oCpXĂȂẐٌ߁AN[ĂgpB
                    string upfile = filename + "UP";
                    // With a proxy, the test file is first copied on the server under the per-run
                    // name, and that copy is downloaded instead of the shared file.
                    util.Copy(testfile, upfile);
                    // The copy is deleted from the server even when the download fails.
                    try
                    {
                        this.TextboxDownload.Text = util.DownloadSpeed(upfile, dlfile, filesize).ToString(format);
                    }
                    finally
                    {
                        // If the download throws, the finally still runs and the exception then
                        // reaches the outer catch, so the pause, the upload and both cleanups
                        // below are skipped.
                        util.Delete(upfile);
                    }
                }

                // \
                this.Refresh();

                // [hero1̕bTeƂ̏Ap`1bK₷
                Thread.Sleep(1000);

                // [hX
                this.TextboxUpload.Text = util.UploadSpeed(dlfile, filename, filesize).ToString(format);

                // [hfpl
                util.Delete(filename);
                // The local temp file of the download is removed as well.
                File.Delete(dlfile);
            }
            catch (Exception ex)
            {
                // [UħbZ[WL^
                MessageBox.Show(ex.Message, this.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// IEvLVݒgpǂ`FbNNbNꂽ
        /// </summary>
        private void CheckBoxIeProxy_Click(object sender, EventArgs e)
        {
            // Checking the box discards any manual entry and restores the values captured at
            // construction. Unchecking it keeps the current text and only unlocks the boxes. The
            // box is disabled when no system proxy exists, so this branch runs only when one does.
            if (CheckBoxIeProxy.Checked)
            {
                // ݒ\ȏԂɖ߂
                this.TextboxProxyServer.Text = this.ProxyServer;
                this.TextboxProxyServer.ReadOnly = true;
                this.TextboxProxyPort.Text = this.ProxyPort;
                this.TextboxProxyPort.ReadOnly = true;
            }
            else
            {
                // ݒł悤ɂ
                this.TextboxProxyServer.ReadOnly = false;
                this.TextboxProxyPort.ReadOnly = false;
            }
        }

        #endregion

        #region O[oϐɂ郁\bh

        /// <summary>
        /// [U[ŪẐڑւ̗vݒ肳Ă΂LA,
        /// [Jւ̃tB_C̗v뎞̐prZvɂvLVݒ肷B
        /// </summary>
        /// <returns>ݒ肳Ătp̎擾
        ///          ݒȂꍇ͕sݒ肻̂̂Ԃ</returns>
        private string GetServeraddress()
        {
            // The client's install directory is read as the value "path" under this current-user
            // key, and the ini file is then read from that directory.
            string sersvrRegKeyPath = @"Software\BRITEREL\EyeVision";
            string sersvrIniPathKey = "path";

            #region SER fBNgpXΏۃ[U[LLN[ɂ郌WXg̃֗L̗vK

            RegistryKey rootKey = Registry.CurrentUser.OpenSubKey(sersvrRegKeyPath, false);

            // Without the key the method returns null. The server box then shows no text, so the
            // network buttons stop at IsCheckServer until an address is typed.
            if (rootKey == null)
            {
                return null;
            }

            #endregion

            string path = rootKey.GetValue(sersvrIniPathKey).ToString();
            // The key is closed as soon as its value has been read, before the ini file is opened.
            rootKey.Close();

            // The IP value under SERVER1 is preferred. When it comes back empty, the value under
            // ALLOCATESERVER is returned instead, even if that one is empty too.
            InifileUtils util = new InifileUtils(path + "\\" + "EyeVision.ini");

            // Vit@C̓ǂݍ݌ʕsiVXe̓ArVXe[sAEǂݎsȂ
            // EyeVision.iniEyeVisionServer-v.iniuɓLĂAiŐÃ[ĥƂ
            // ĂsꍇASERvrɂ͖́ANETvrɋLڂĂSEԌ󂪗RAЂ邱
            // ƂłߑEyeVisionServe.ini̓ǂݍݍsB
            if (util.GetValueString("SERVER1", "IP") == string.Empty)
            {
                // NlɂēǂݎȂꍇfltg✪ĐEyeVisionServer.ini̓ǂݍ
                return util.GetValueString("ALLOCATESERVER", "IP");
            }
            else
            {
                return util.GetValueString("SERVER1", "IP");
            }
        }

        #endregion

        #region @\bh

        /// <summary>
        /// T[̓͂ɂăG[`FbN
        /// </summary>
        /// <returns>true:G[AfalseFG[Ȃ</returns>
        private bool IsCheckServer(string server)
        {
            // Returns true when the address has any non-whitespace text. When it is empty or only
            // whitespace, it shows an informational message and returns false, so callers go on
            // only on true.
            if (server == string.Empty || server.Trim().Length == 0)
            {
                MessageBox.Show(ResourceMessage.NoAddressError, this.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// z_z̃T[̓͂IPA hXɕϊ
        /// </summary>
        /// <param name="server">host name or IP address</param>
        /// <returns>̓͂𔻒肵hXΔz</returns>
        private IPAddress Server2Ipaddress(string server)
        {
            IPAddress ipAddress = null;

            // A literal IPv4 or IPv6 address is used as is, without a DNS query. Any other text is
            // resolved by DNS and the first returned address is used, so a name with several
            // records yields whichever the resolver lists first. A failed lookup throws, and every
            // caller catches it.
            if (IPAddress.TryParse(server, out ipAddress))
            {
                return ipAddress;
            }
            else
            {
                // hXVASERVER-v.inic͑EyeVisionServer.iniɏLĂC
                // [Me`lCOiڃTeȂہAXg̐擪w̃Ai[Vvɂ̓KȃTɂȂ邽߂B
                return Dns.GetHostAddresses(server)[0];
            }
        }

        #endregion
    }
}
