namespace EyeVisionCheck
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.ViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JapaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxPC = new System.Windows.Forms.GroupBox();
            this.ButtomCheck = new System.Windows.Forms.Button();
            this.LabelVMB = new System.Windows.Forms.Label();
            this.LabelVRAM = new System.Windows.Forms.Label();
            this.TextboxVideMemory = new System.Windows.Forms.TextBox();
            this.TextboxGraphic = new System.Windows.Forms.TextBox();
            this.LabelGraphic = new System.Windows.Forms.Label();
            this.LabelPMB = new System.Windows.Forms.Label();
            this.LabelMemory = new System.Windows.Forms.Label();
            this.TextboxClock = new System.Windows.Forms.TextBox();
            this.TextboxProcessor = new System.Windows.Forms.TextBox();
            this.LabelProcessor = new System.Windows.Forms.Label();
            this.LabelClock = new System.Windows.Forms.Label();
            this.LabelMHz = new System.Windows.Forms.Label();
            this.TextboxMemory = new System.Windows.Forms.TextBox();
            this.groupBoxSpeedTest = new System.Windows.Forms.GroupBox();
            this.TextboxDownload = new System.Windows.Forms.TextBox();
            this.TextboxUpload = new System.Windows.Forms.TextBox();
            this.LabelSelectSpeedtest = new System.Windows.Forms.Label();
            this.LabelUbps = new System.Windows.Forms.Label();
            this.RadiobuttonBroadband = new System.Windows.Forms.RadioButton();
            this.LabelUpload = new System.Windows.Forms.Label();
            this.RadiobuttonLowband = new System.Windows.Forms.RadioButton();
            this.LabelDownload = new System.Windows.Forms.Label();
            this.ButtonSpeedtest = new System.Windows.Forms.Button();
            this.LabelDbps = new System.Windows.Forms.Label();
            this.LabelInstructions = new System.Windows.Forms.Label();
            this.LabelQuestionSpeed = new System.Windows.Forms.Label();
            this.groupBoxConnctiontest = new System.Windows.Forms.GroupBox();
            this.LabelQuestionTest = new System.Windows.Forms.Label();
            this.ButtonConnectTcp = new System.Windows.Forms.Button();
            this.ButtonConnect = new System.Windows.Forms.Button();
            this.LabelSeccess = new System.Windows.Forms.Label();
            this.LabelError = new System.Windows.Forms.Label();
            this.LabelQuestionNormalTest = new System.Windows.Forms.Label();
            this.LabelErrorTCP = new System.Windows.Forms.Label();
            this.LabelSeccessTCP = new System.Windows.Forms.Label();
            this.groupBoxServer = new System.Windows.Forms.GroupBox();
            this.TextboxServer = new System.Windows.Forms.TextBox();
            this.LabelServeraddress = new System.Windows.Forms.Label();
            this.LabelQuestionServer = new System.Windows.Forms.Label();
            this.groupboxProxy = new System.Windows.Forms.GroupBox();
            this.CheckBoxIeProxy = new System.Windows.Forms.CheckBox();
            this.TextboxProxyPort = new System.Windows.Forms.TextBox();
            this.LabelProxyPort = new System.Windows.Forms.Label();
            this.TextboxProxyServer = new System.Windows.Forms.TextBox();
            this.LabelProxyServer = new System.Windows.Forms.Label();
            this.menuStripMain.SuspendLayout();
            this.groupBoxPC.SuspendLayout();
            this.groupBoxSpeedTest.SuspendLayout();
            this.groupBoxConnctiontest.SuspendLayout();
            this.groupBoxServer.SuspendLayout();
            this.groupboxProxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            resources.ApplyResources(this.menuStripMain, "menuStripMain");
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewToolStripMenuItem});
            this.menuStripMain.Name = "menuStripMain";
            // 
            // ViewToolStripMenuItem
            // 
            this.ViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LanguageToolStripMenuItem});
            this.ViewToolStripMenuItem.Name = "ViewToolStripMenuItem";
            resources.ApplyResources(this.ViewToolStripMenuItem, "ViewToolStripMenuItem");
            // 
            // LanguageToolStripMenuItem
            // 
            this.LanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AutoToolStripMenuItem,
            this.EnglishToolStripMenuItem,
            this.JapaneseToolStripMenuItem});
            this.LanguageToolStripMenuItem.Name = "LanguageToolStripMenuItem";
            resources.ApplyResources(this.LanguageToolStripMenuItem, "LanguageToolStripMenuItem");
            // 
            // AutoToolStripMenuItem
            // 
            this.AutoToolStripMenuItem.CheckOnClick = true;
            this.AutoToolStripMenuItem.Name = "AutoToolStripMenuItem";
            resources.ApplyResources(this.AutoToolStripMenuItem, "AutoToolStripMenuItem");
            this.AutoToolStripMenuItem.Click += new System.EventHandler(this.AutoToolStripMenuItem_Click);
            // 
            // EnglishToolStripMenuItem
            // 
            this.EnglishToolStripMenuItem.CheckOnClick = true;
            this.EnglishToolStripMenuItem.Name = "EnglishToolStripMenuItem";
            resources.ApplyResources(this.EnglishToolStripMenuItem, "EnglishToolStripMenuItem");
            this.EnglishToolStripMenuItem.Click += new System.EventHandler(this.AutoToolStripMenuItem_Click);
            // 
            // JapaneseToolStripMenuItem
            // 
            this.JapaneseToolStripMenuItem.CheckOnClick = true;
            this.JapaneseToolStripMenuItem.Name = "JapaneseToolStripMenuItem";
            resources.ApplyResources(this.JapaneseToolStripMenuItem, "JapaneseToolStripMenuItem");
            this.JapaneseToolStripMenuItem.Click += new System.EventHandler(this.AutoToolStripMenuItem_Click);
            // 
            // groupBoxPC
            // 
            this.groupBoxPC.Controls.Add(this.ButtomCheck);
            this.groupBoxPC.Controls.Add(this.LabelVMB);
            this.groupBoxPC.Controls.Add(this.LabelVRAM);
            this.groupBoxPC.Controls.Add(this.TextboxVideMemory);
            this.groupBoxPC.Controls.Add(this.TextboxGraphic);
            this.groupBoxPC.Controls.Add(this.LabelGraphic);
            this.groupBoxPC.Controls.Add(this.LabelPMB);
            this.groupBoxPC.Controls.Add(this.LabelMemory);
            this.groupBoxPC.Controls.Add(this.TextboxClock);
            this.groupBoxPC.Controls.Add(this.TextboxProcessor);
            this.groupBoxPC.Controls.Add(this.LabelProcessor);
            this.groupBoxPC.Controls.Add(this.LabelClock);
            this.groupBoxPC.Controls.Add(this.LabelMHz);
            this.groupBoxPC.Controls.Add(this.TextboxMemory);
            resources.ApplyResources(this.groupBoxPC, "groupBoxPC");
            this.groupBoxPC.Name = "groupBoxPC";
            this.groupBoxPC.TabStop = false;
            // 
            // ButtomCheck
            // 
            resources.ApplyResources(this.ButtomCheck, "ButtomCheck");
            this.ButtomCheck.Name = "ButtomCheck";
            this.ButtomCheck.Click += new System.EventHandler(this.ButtomCheck_Click);
            // 
            // LabelVMB
            // 
            resources.ApplyResources(this.LabelVMB, "LabelVMB");
            this.LabelVMB.Name = "LabelVMB";
            // 
            // LabelVRAM
            // 
            resources.ApplyResources(this.LabelVRAM, "LabelVRAM");
            this.LabelVRAM.Name = "LabelVRAM";
            // 
            // TextboxVideMemory
            // 
            resources.ApplyResources(this.TextboxVideMemory, "TextboxVideMemory");
            this.TextboxVideMemory.Name = "TextboxVideMemory";
            this.TextboxVideMemory.ReadOnly = true;
            this.TextboxVideMemory.TabStop = false;
            this.TextboxVideMemory.Tag = "SystemInfo";
            // 
            // TextboxGraphic
            // 
            resources.ApplyResources(this.TextboxGraphic, "TextboxGraphic");
            this.TextboxGraphic.Name = "TextboxGraphic";
            this.TextboxGraphic.ReadOnly = true;
            this.TextboxGraphic.TabStop = false;
            this.TextboxGraphic.Tag = "SystemInfo";
            // 
            // LabelGraphic
            // 
            resources.ApplyResources(this.LabelGraphic, "LabelGraphic");
            this.LabelGraphic.Name = "LabelGraphic";
            // 
            // LabelPMB
            // 
            resources.ApplyResources(this.LabelPMB, "LabelPMB");
            this.LabelPMB.Name = "LabelPMB";
            // 
            // LabelMemory
            // 
            resources.ApplyResources(this.LabelMemory, "LabelMemory");
            this.LabelMemory.Name = "LabelMemory";
            // 
            // TextboxClock
            // 
            resources.ApplyResources(this.TextboxClock, "TextboxClock");
            this.TextboxClock.Name = "TextboxClock";
            this.TextboxClock.ReadOnly = true;
            this.TextboxClock.TabStop = false;
            this.TextboxClock.Tag = "SystemInfo";
            // 
            // TextboxProcessor
            // 
            resources.ApplyResources(this.TextboxProcessor, "TextboxProcessor");
            this.TextboxProcessor.Name = "TextboxProcessor";
            this.TextboxProcessor.ReadOnly = true;
            this.TextboxProcessor.TabStop = false;
            this.TextboxProcessor.Tag = "SystemInfo";
            // 
            // LabelProcessor
            // 
            resources.ApplyResources(this.LabelProcessor, "LabelProcessor");
            this.LabelProcessor.Name = "LabelProcessor";
            // 
            // LabelClock
            // 
            resources.ApplyResources(this.LabelClock, "LabelClock");
            this.LabelClock.Name = "LabelClock";
            // 
            // LabelMHz
            // 
            resources.ApplyResources(this.LabelMHz, "LabelMHz");
            this.LabelMHz.Name = "LabelMHz";
            // 
            // TextboxMemory
            // 
            resources.ApplyResources(this.TextboxMemory, "TextboxMemory");
            this.TextboxMemory.Name = "TextboxMemory";
            this.TextboxMemory.ReadOnly = true;
            this.TextboxMemory.TabStop = false;
            this.TextboxMemory.Tag = "SystemInfo";
            // 
            // groupBoxSpeedTest
            // 
            this.groupBoxSpeedTest.Controls.Add(this.TextboxDownload);
            this.groupBoxSpeedTest.Controls.Add(this.TextboxUpload);
            this.groupBoxSpeedTest.Controls.Add(this.LabelSelectSpeedtest);
            this.groupBoxSpeedTest.Controls.Add(this.LabelUbps);
            this.groupBoxSpeedTest.Controls.Add(this.RadiobuttonBroadband);
            this.groupBoxSpeedTest.Controls.Add(this.LabelUpload);
            this.groupBoxSpeedTest.Controls.Add(this.RadiobuttonLowband);
            this.groupBoxSpeedTest.Controls.Add(this.LabelDownload);
            this.groupBoxSpeedTest.Controls.Add(this.ButtonSpeedtest);
            this.groupBoxSpeedTest.Controls.Add(this.LabelDbps);
            this.groupBoxSpeedTest.Controls.Add(this.LabelInstructions);
            this.groupBoxSpeedTest.Controls.Add(this.LabelQuestionSpeed);
            resources.ApplyResources(this.groupBoxSpeedTest, "groupBoxSpeedTest");
            this.groupBoxSpeedTest.Name = "groupBoxSpeedTest";
            this.groupBoxSpeedTest.TabStop = false;
            // 
            // TextboxDownload
            // 
            resources.ApplyResources(this.TextboxDownload, "TextboxDownload");
            this.TextboxDownload.Name = "TextboxDownload";
            this.TextboxDownload.ReadOnly = true;
            this.TextboxDownload.TabStop = false;
            // 
            // TextboxUpload
            // 
            resources.ApplyResources(this.TextboxUpload, "TextboxUpload");
            this.TextboxUpload.Name = "TextboxUpload";
            this.TextboxUpload.ReadOnly = true;
            this.TextboxUpload.TabStop = false;
            // 
            // LabelSelectSpeedtest
            // 
            resources.ApplyResources(this.LabelSelectSpeedtest, "LabelSelectSpeedtest");
            this.LabelSelectSpeedtest.Name = "LabelSelectSpeedtest";
            // 
            // LabelUbps
            // 
            resources.ApplyResources(this.LabelUbps, "LabelUbps");
            this.LabelUbps.Name = "LabelUbps";
            // 
            // RadiobuttonBroadband
            // 
            resources.ApplyResources(this.RadiobuttonBroadband, "RadiobuttonBroadband");
            this.RadiobuttonBroadband.Name = "RadiobuttonBroadband";
            this.RadiobuttonBroadband.TabStop = true;
            this.RadiobuttonBroadband.UseVisualStyleBackColor = true;
            // 
            // LabelUpload
            // 
            resources.ApplyResources(this.LabelUpload, "LabelUpload");
            this.LabelUpload.Name = "LabelUpload";
            // 
            // RadiobuttonLowband
            // 
            resources.ApplyResources(this.RadiobuttonLowband, "RadiobuttonLowband");
            this.RadiobuttonLowband.Name = "RadiobuttonLowband";
            this.RadiobuttonLowband.TabStop = true;
            this.RadiobuttonLowband.UseVisualStyleBackColor = true;
            // 
            // LabelDownload
            // 
            resources.ApplyResources(this.LabelDownload, "LabelDownload");
            this.LabelDownload.Name = "LabelDownload";
            // 
            // ButtonSpeedtest
            // 
            resources.ApplyResources(this.ButtonSpeedtest, "ButtonSpeedtest");
            this.ButtonSpeedtest.Name = "ButtonSpeedtest";
            this.ButtonSpeedtest.Click += new System.EventHandler(this.ButtonSpeedtest_Click);
            // 
            // LabelDbps
            // 
            resources.ApplyResources(this.LabelDbps, "LabelDbps");
            this.LabelDbps.Name = "LabelDbps";
            // 
            // LabelInstructions
            // 
            resources.ApplyResources(this.LabelInstructions, "LabelInstructions");
            this.LabelInstructions.ForeColor = System.Drawing.Color.Red;
            this.LabelInstructions.Name = "LabelInstructions";
            // 
            // LabelQuestionSpeed
            // 
            resources.ApplyResources(this.LabelQuestionSpeed, "LabelQuestionSpeed");
            this.LabelQuestionSpeed.Name = "LabelQuestionSpeed";
            // 
            // groupBoxConnctiontest
            // 
            this.groupBoxConnctiontest.Controls.Add(this.LabelQuestionTest);
            this.groupBoxConnctiontest.Controls.Add(this.ButtonConnectTcp);
            this.groupBoxConnctiontest.Controls.Add(this.ButtonConnect);
            this.groupBoxConnctiontest.Controls.Add(this.LabelSeccess);
            this.groupBoxConnctiontest.Controls.Add(this.LabelError);
            this.groupBoxConnctiontest.Controls.Add(this.LabelQuestionNormalTest);
            this.groupBoxConnctiontest.Controls.Add(this.LabelErrorTCP);
            this.groupBoxConnctiontest.Controls.Add(this.LabelSeccessTCP);
            resources.ApplyResources(this.groupBoxConnctiontest, "groupBoxConnctiontest");
            this.groupBoxConnctiontest.Name = "groupBoxConnctiontest";
            this.groupBoxConnctiontest.TabStop = false;
            // 
            // LabelQuestionTest
            // 
            resources.ApplyResources(this.LabelQuestionTest, "LabelQuestionTest");
            this.LabelQuestionTest.Name = "LabelQuestionTest";
            // 
            // ButtonConnectTcp
            // 
            resources.ApplyResources(this.ButtonConnectTcp, "ButtonConnectTcp");
            this.ButtonConnectTcp.Name = "ButtonConnectTcp";
            this.ButtonConnectTcp.Click += new System.EventHandler(this.ButtonConnectTcp_Click);
            // 
            // ButtonConnect
            // 
            resources.ApplyResources(this.ButtonConnect, "ButtonConnect");
            this.ButtonConnect.Name = "ButtonConnect";
            this.ButtonConnect.Click += new System.EventHandler(this.ButtonConnect_Click);
            // 
            // LabelSeccess
            // 
            resources.ApplyResources(this.LabelSeccess, "LabelSeccess");
            this.LabelSeccess.ForeColor = System.Drawing.Color.MediumBlue;
            this.LabelSeccess.Name = "LabelSeccess";
            // 
            // LabelError
            // 
            resources.ApplyResources(this.LabelError, "LabelError");
            this.LabelError.ForeColor = System.Drawing.Color.OrangeRed;
            this.LabelError.Name = "LabelError";
            // 
            // LabelQuestionNormalTest
            // 
            resources.ApplyResources(this.LabelQuestionNormalTest, "LabelQuestionNormalTest");
            this.LabelQuestionNormalTest.Name = "LabelQuestionNormalTest";
            // 
            // LabelErrorTCP
            // 
            resources.ApplyResources(this.LabelErrorTCP, "LabelErrorTCP");
            this.LabelErrorTCP.ForeColor = System.Drawing.Color.OrangeRed;
            this.LabelErrorTCP.Name = "LabelErrorTCP";
            // 
            // LabelSeccessTCP
            // 
            resources.ApplyResources(this.LabelSeccessTCP, "LabelSeccessTCP");
            this.LabelSeccessTCP.ForeColor = System.Drawing.Color.MediumBlue;
            this.LabelSeccessTCP.Name = "LabelSeccessTCP";
            // 
            // groupBoxServer
            // 
            this.groupBoxServer.Controls.Add(this.TextboxServer);
            this.groupBoxServer.Controls.Add(this.LabelServeraddress);
            this.groupBoxServer.Controls.Add(this.LabelQuestionServer);
            resources.ApplyResources(this.groupBoxServer, "groupBoxServer");
            this.groupBoxServer.Name = "groupBoxServer";
            this.groupBoxServer.TabStop = false;
            // 
            // TextboxServer
            // 
            resources.ApplyResources(this.TextboxServer, "TextboxServer");
            this.TextboxServer.Name = "TextboxServer";
            // 
            // LabelServeraddress
            // 
            resources.ApplyResources(this.LabelServeraddress, "LabelServeraddress");
            this.LabelServeraddress.Name = "LabelServeraddress";
            // 
            // LabelQuestionServer
            // 
            resources.ApplyResources(this.LabelQuestionServer, "LabelQuestionServer");
            this.LabelQuestionServer.Name = "LabelQuestionServer";
            // 
            // groupboxProxy
            // 
            this.groupboxProxy.Controls.Add(this.CheckBoxIeProxy);
            this.groupboxProxy.Controls.Add(this.TextboxProxyPort);
            this.groupboxProxy.Controls.Add(this.LabelProxyPort);
            this.groupboxProxy.Controls.Add(this.TextboxProxyServer);
            this.groupboxProxy.Controls.Add(this.LabelProxyServer);
            resources.ApplyResources(this.groupboxProxy, "groupboxProxy");
            this.groupboxProxy.Name = "groupboxProxy";
            this.groupboxProxy.TabStop = false;
            // 
            // CheckBoxIeProxy
            // 
            resources.ApplyResources(this.CheckBoxIeProxy, "CheckBoxIeProxy");
            this.CheckBoxIeProxy.Name = "CheckBoxIeProxy";
            this.CheckBoxIeProxy.UseVisualStyleBackColor = true;
            this.CheckBoxIeProxy.Click += new System.EventHandler(this.CheckBoxIeProxy_Click);
            // 
            // TextboxProxyPort
            // 
            resources.ApplyResources(this.TextboxProxyPort, "TextboxProxyPort");
            this.TextboxProxyPort.Name = "TextboxProxyPort";
            // 
            // LabelProxyPort
            // 
            resources.ApplyResources(this.LabelProxyPort, "LabelProxyPort");
            this.LabelProxyPort.Name = "LabelProxyPort";
            // 
            // TextboxProxyServer
            // 
            resources.ApplyResources(this.TextboxProxyServer, "TextboxProxyServer");
            this.TextboxProxyServer.Name = "TextboxProxyServer";
            // 
            // LabelProxyServer
            // 
            resources.ApplyResources(this.LabelProxyServer, "LabelProxyServer");
            this.LabelProxyServer.Name = "LabelProxyServer";
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupboxProxy);
            this.Controls.Add(this.groupBoxServer);
            this.Controls.Add(this.groupBoxConnctiontest);
            this.Controls.Add(this.groupBoxSpeedTest);
            this.Controls.Add(this.groupBoxPC);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.groupBoxPC.ResumeLayout(false);
            this.groupBoxPC.PerformLayout();
            this.groupBoxSpeedTest.ResumeLayout(false);
            this.groupBoxSpeedTest.PerformLayout();
            this.groupBoxConnctiontest.ResumeLayout(false);
            this.groupBoxServer.ResumeLayout(false);
            this.groupBoxServer.PerformLayout();
            this.groupboxProxy.ResumeLayout(false);
            this.groupboxProxy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem ViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AutoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EnglishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem JapaneseToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBoxPC;
        internal System.Windows.Forms.Button ButtomCheck;
        internal System.Windows.Forms.Label LabelVMB;
        internal System.Windows.Forms.Label LabelVRAM;
        internal System.Windows.Forms.TextBox TextboxVideMemory;
        internal System.Windows.Forms.TextBox TextboxGraphic;
        internal System.Windows.Forms.Label LabelGraphic;
        internal System.Windows.Forms.Label LabelPMB;
        internal System.Windows.Forms.Label LabelMemory;
        internal System.Windows.Forms.TextBox TextboxClock;
        internal System.Windows.Forms.TextBox TextboxProcessor;
        internal System.Windows.Forms.Label LabelProcessor;
        internal System.Windows.Forms.Label LabelClock;
        internal System.Windows.Forms.Label LabelMHz;
        internal System.Windows.Forms.TextBox TextboxMemory;
        private System.Windows.Forms.GroupBox groupBoxSpeedTest;
        private System.Windows.Forms.GroupBox groupBoxConnctiontest;
        internal System.Windows.Forms.Label LabelSeccess;
        internal System.Windows.Forms.Label LabelError;
        internal System.Windows.Forms.Label LabelQuestionNormalTest;
        internal System.Windows.Forms.Label LabelSeccessTCP;
        internal System.Windows.Forms.Label LabelErrorTCP;
        internal System.Windows.Forms.Label LabelQuestionTest;
        internal System.Windows.Forms.Button ButtonConnectTcp;
        internal System.Windows.Forms.Button ButtonConnect;
        internal System.Windows.Forms.Label LabelInstructions;
        internal System.Windows.Forms.Label LabelQuestionSpeed;
        internal System.Windows.Forms.Button ButtonSpeedtest;
        private System.Windows.Forms.GroupBox groupBoxServer;
        internal System.Windows.Forms.Label LabelSelectSpeedtest;
        internal System.Windows.Forms.RadioButton RadiobuttonBroadband;
        internal System.Windows.Forms.RadioButton RadiobuttonLowband;
        internal System.Windows.Forms.TextBox TextboxDownload;
        internal System.Windows.Forms.TextBox TextboxUpload;
        internal System.Windows.Forms.Label LabelUbps;
        internal System.Windows.Forms.Label LabelUpload;
        internal System.Windows.Forms.Label LabelDownload;
        internal System.Windows.Forms.Label LabelDbps;
        internal System.Windows.Forms.TextBox TextboxServer;
        internal System.Windows.Forms.Label LabelServeraddress;
        internal System.Windows.Forms.Label LabelQuestionServer;
        private System.Windows.Forms.GroupBox groupboxProxy;
        private System.Windows.Forms.CheckBox CheckBoxIeProxy;
        internal System.Windows.Forms.TextBox TextboxProxyPort;
        internal System.Windows.Forms.Label LabelProxyPort;
        internal System.Windows.Forms.TextBox TextboxProxyServer;
        internal System.Windows.Forms.Label LabelProxyServer;
    }
}
