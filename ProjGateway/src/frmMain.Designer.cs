namespace ProjGateway
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.ToolStripMenuItem mnuSetting;
        internal System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFinder;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuDriver1Settings;
        private System.Windows.Forms.ToolStripMenuItem mnuDriver2Settings;
        private System.Windows.Forms.ToolStripMenuItem mnuMiscellneousSettings;

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        internal System.Windows.Forms.ToolStripButton tlbNewbtn;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlbFinderbtn;
        public System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuRestoreDefaultSett;
        internal System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
        internal System.Windows.Forms.ToolStripButton tlbOpenbtn;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripMenuItem mnuFileClose;
        internal System.Windows.Forms.ToolStripMenuItem mnuFileSaveAs;
        internal System.Windows.Forms.ToolStripMenuItem mnuFileSave;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        public System.Windows.Forms.ToolStripMenuItem mnuFileRecentFiles;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        internal System.Windows.Forms.ToolStripMenuItem mnuFileProjectConfig;
        internal System.Windows.Forms.SaveFileDialog dlgFileSave;
        internal System.Windows.Forms.ToolStripButton tlbSavebtn;
        private System.Windows.Forms.ToolStripButton tlbHelpbtn;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar sbProgressBar;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        internal System.Windows.Forms.MenuStrip mdiMainMenuBar;
        public System.Windows.Forms.ToolStripMenuItem mnuFileNew;
        public System.Windows.Forms.ToolStripMenuItem mnuContent;
        public System.Windows.Forms.ToolStripMenuItem mnuDeviceFinder;
        public System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        internal System.Windows.Forms.ToolStrip StandardToolbar;
        internal System.Windows.Forms.ToolStripButton toolStripButton1;
        internal System.Windows.Forms.ToolStripButton toolStripButton2;
        internal System.Windows.Forms.ToolStripButton toolStripButton3;
        internal System.Windows.Forms.ToolStrip SettingToolbar;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        public System.Windows.Forms.ToolStripMenuItem mnuLynx;
        public System.Windows.Forms.ToolStripMenuItem mnuLynxPlus;
        public System.Windows.Forms.ToolStripMenuItem mnuDeviceType;

        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileString")]
        protected internal static extern int GetPrivateProfileString(
            string lpAppName, 
            string lpKeyName,
            string lpDefault, 
            System.Text.StringBuilder arAddress, 
            int nSize, 
            string lpFileName);
       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        // end of void Dispose(..)

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjGateway.frmMain));
            this.mdiMainMenuBar = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileProjectConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeviceFinder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeviceType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLynx = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLynxPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDriver1Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDriver2Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMiscellneousSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRestoreDefaultSett = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.StandardToolbar = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.SettingToolbar = new System.Windows.Forms.ToolStrip();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.dlgFileSave = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sbProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.tlbNewbtn = new System.Windows.Forms.ToolStripButton();
            this.tlbOpenbtn = new System.Windows.Forms.ToolStripButton();
            this.tlbSavebtn = new System.Windows.Forms.ToolStripButton();
            this.tlbFinderbtn = new System.Windows.Forms.ToolStripButton();
            this.tlbHelpbtn = new System.Windows.Forms.ToolStripButton();
            this.mdiMainMenuBar.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.StandardToolbar.SuspendLayout();
            this.SettingToolbar.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mdiMainMenuBar
            // 
            this.mdiMainMenuBar.Dock = System.Windows.Forms.DockStyle.None;
            this.flowLayoutPanel1.SetFlowBreak(this.mdiMainMenuBar, true);
            this.mdiMainMenuBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mdiMainMenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuFinder,
            this.mnuDeviceType,
            this.mnuSetting,
            this.helpToolStripMenuItem});
            this.mdiMainMenuBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mdiMainMenuBar.Location = new System.Drawing.Point(0, 0);
            this.mdiMainMenuBar.Name = "mdiMainMenuBar";
            this.mdiMainMenuBar.Size = new System.Drawing.Size(374, 24);
            this.mdiMainMenuBar.TabIndex = 0;
            this.mdiMainMenuBar.Tag = "Default";
            this.mdiMainMenuBar.Text = "Default";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileNew,
            this.mnuFileOpen,
            this.mnuFileClose,
            this.toolStripSeparator7,
            this.mnuFileProjectConfig,
            this.toolStripSeparator1,
            this.mnuFileSave,
            this.mnuFileSaveAs,
            this.toolStripSeparator6,
            this.mnuFileRecentFiles,
            this.toolStripSeparator5,
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Tag = "File";
            this.mnuFile.Text = "&File";
            // 
            // mnuFileNew
            // 
            this.mnuFileNew.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileNew.Image")));
            this.mnuFileNew.Name = "mnuFileNew";
            this.mnuFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuFileNew.Size = new System.Drawing.Size(172, 22);
            this.mnuFileNew.Tag = "New";
            this.mnuFileNew.Text = "&New";
            this.mnuFileNew.Click += new System.EventHandler(this.mnuFileNew_Click);
            // 
            // mnuFileOpen
            // 
            this.mnuFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileOpen.Image")));
            this.mnuFileOpen.Name = "mnuFileOpen";
            this.mnuFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuFileOpen.Size = new System.Drawing.Size(172, 22);
            this.mnuFileOpen.Tag = "Open";
            this.mnuFileOpen.Text = "&Open";
            this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            // 
            // mnuFileClose
            // 
            this.mnuFileClose.Name = "mnuFileClose";
            this.mnuFileClose.Size = new System.Drawing.Size(172, 22);
            this.mnuFileClose.Tag = "Close";
            this.mnuFileClose.Text = "&Close";
            this.mnuFileClose.Click += new System.EventHandler(this.mnuFileClose_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(169, 6);
            this.toolStripSeparator7.Visible = false;
            // 
            // mnuFileProjectConfig
            // 
            this.mnuFileProjectConfig.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.mnuFileProjectConfig.MergeIndex = 4;
            this.mnuFileProjectConfig.Name = "mnuFileProjectConfig";
            this.mnuFileProjectConfig.Size = new System.Drawing.Size(172, 22);
            this.mnuFileProjectConfig.Tag = "Project Configuration";
            this.mnuFileProjectConfig.Text = "Project Configuration";
            this.mnuFileProjectConfig.Click += new System.EventHandler(this.mnuFileProjectConfig_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
            // 
            // mnuFileSave
            // 
            this.mnuFileSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mnuFileSave.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileSave.Image")));
            this.mnuFileSave.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.mnuFileSave.MergeIndex = 6;
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuFileSave.Size = new System.Drawing.Size(172, 22);
            this.mnuFileSave.Tag = "Save";
            this.mnuFileSave.Text = "Save";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // mnuFileSaveAs
            // 
            this.mnuFileSaveAs.Name = "mnuFileSaveAs";
            this.mnuFileSaveAs.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.mnuFileSaveAs.Size = new System.Drawing.Size(172, 22);
            this.mnuFileSaveAs.Tag = "Save As";
            this.mnuFileSaveAs.Text = "Save &As";
            this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(169, 6);
            // 
            // mnuFileRecentFiles
            // 
            this.mnuFileRecentFiles.Name = "mnuFileRecentFiles";
            this.mnuFileRecentFiles.Size = new System.Drawing.Size(172, 22);
            this.mnuFileRecentFiles.Tag = "Recent File";
            this.mnuFileRecentFiles.Text = "Recent File";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(169, 6);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.mnuFileExit.Size = new System.Drawing.Size(172, 22);
            this.mnuFileExit.Tag = "Exit";
            this.mnuFileExit.Text = "&Exit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuFinder
            // 
            this.mnuFinder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeviceFinder});
            this.mnuFinder.Name = "mnuFinder";
            this.mnuFinder.Size = new System.Drawing.Size(55, 20);
            this.mnuFinder.Tag = "Locator";
            this.mnuFinder.Text = "&Locator";
            // 
            // mnuDeviceFinder
            // 
            this.mnuDeviceFinder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.mnuDeviceFinder.Image = ((System.Drawing.Image)(resources.GetObject("mnuDeviceFinder.Image")));
            this.mnuDeviceFinder.Name = "mnuDeviceFinder";
            this.mnuDeviceFinder.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.mnuDeviceFinder.Size = new System.Drawing.Size(181, 22);
            this.mnuDeviceFinder.Tag = "Device Locator";
            this.mnuDeviceFinder.Text = "Device &Locator";
            this.mnuDeviceFinder.Click += new System.EventHandler(this.mnuDeviceFinder_Click);
            // 
            // mnuDeviceType
            // 
            this.mnuDeviceType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLynx,
            this.mnuLynxPlus});
            this.mnuDeviceType.Name = "mnuDeviceType";
            this.mnuDeviceType.Size = new System.Drawing.Size(86, 20);
            this.mnuDeviceType.Tag = "Select Device";
            this.mnuDeviceType.Text = "Select Device";
            // 
            // mnuLynx
            // 
            this.mnuLynx.Name = "mnuLynx";
            this.mnuLynx.Size = new System.Drawing.Size(152, 22);
            this.mnuLynx.Tag = "StellarisHWDisplayName";
            this.mnuLynx.Text = "Lynx";
            this.mnuLynx.Click += new System.EventHandler(this.mnuLynx_Click);
            // 
            // mnuLynxPlus
            // 
            this.mnuLynxPlus.Name = "mnuLynxPlus";
            this.mnuLynxPlus.Size = new System.Drawing.Size(152, 22);
            this.mnuLynxPlus.Tag = "TivaHWDisplayName";
            this.mnuLynxPlus.Text = "Lynx+";
            this.mnuLynxPlus.Click += new System.EventHandler(this.mnuLynxPlus_Click);
            // 
            // mnuSetting
            // 
            this.mnuSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDriver1Settings,
            this.mnuDriver2Settings,
            this.mnuMiscellneousSettings,
            this.toolStripSeparator3,
            this.mnuRestoreDefaultSett});
            this.mnuSetting.Name = "mnuSetting";
            this.mnuSetting.Size = new System.Drawing.Size(57, 20);
            this.mnuSetting.Tag = "Settings";
            this.mnuSetting.Text = "&Settings";
            this.mnuSetting.Visible = false;
            // 
            // mnuDriver1Settings
            // 
            this.mnuDriver1Settings.Image = ((System.Drawing.Image)(resources.GetObject("mnuDriver1Settings.Image")));
            this.mnuDriver1Settings.Name = "mnuDriver1Settings";
            this.mnuDriver1Settings.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnuDriver1Settings.Size = new System.Drawing.Size(200, 22);
            this.mnuDriver1Settings.Tag = "Driver1";
            this.mnuDriver1Settings.Text = "&Driver1";
            // 
            // mnuDriver2Settings
            // 
            this.mnuDriver2Settings.Image = ((System.Drawing.Image)(resources.GetObject("mnuDriver2Settings.Image")));
            this.mnuDriver2Settings.Name = "mnuDriver2Settings";
            this.mnuDriver2Settings.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.mnuDriver2Settings.Size = new System.Drawing.Size(200, 22);
            this.mnuDriver2Settings.Tag = "Driver2";
            this.mnuDriver2Settings.Text = "D&river2";
            // 
            // mnuMiscellneousSettings
            // 
            this.mnuMiscellneousSettings.Image = ((System.Drawing.Image)(resources.GetObject("mnuMiscellneousSettings.Image")));
            this.mnuMiscellneousSettings.Name = "mnuMiscellneousSettings";
            this.mnuMiscellneousSettings.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.mnuMiscellneousSettings.Size = new System.Drawing.Size(200, 22);
            this.mnuMiscellneousSettings.Tag = "Miscellaneous";
            this.mnuMiscellneousSettings.Text = "&Miscellaneous";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(197, 6);
            // 
            // mnuRestoreDefaultSett
            // 
            this.mnuRestoreDefaultSett.Name = "mnuRestoreDefaultSett";
            this.mnuRestoreDefaultSett.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.mnuRestoreDefaultSett.Size = new System.Drawing.Size(200, 22);
            this.mnuRestoreDefaultSett.Tag = "Restore To Default";
            this.mnuRestoreDefaultSett.Text = "&Restore To Default";
            this.mnuRestoreDefaultSett.Click += new System.EventHandler(this.mnuRestoreDefaultSett_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuContent,
            this.mnuAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.helpToolStripMenuItem.Tag = "Help";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // mnuContent
            // 
            this.mnuContent.Image = ((System.Drawing.Image)(resources.GetObject("mnuContent.Image")));
            this.mnuContent.Name = "mnuContent";
            this.mnuContent.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.mnuContent.Size = new System.Drawing.Size(151, 22);
            this.mnuContent.Tag = "Content";
            this.mnuContent.Text = "Content";
            this.mnuContent.Click += new System.EventHandler(this.mnuContent_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(151, 22);
            this.mnuAbout.Tag = "About";
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.mdiMainMenuBar);
            this.flowLayoutPanel1.Controls.Add(this.StandardToolbar);
            this.flowLayoutPanel1.Controls.Add(this.SettingToolbar);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(883, 50);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.Tag = "Default";
            // 
            // StandardToolbar
            // 
            this.StandardToolbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.StandardToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3});
            this.StandardToolbar.Location = new System.Drawing.Point(0, 25);
            this.StandardToolbar.Name = "StandardToolbar";
            this.StandardToolbar.Size = new System.Drawing.Size(81, 25);
            this.StandardToolbar.TabIndex = 3;
            this.StandardToolbar.Tag = "Default";
            this.StandardToolbar.Text = "Default";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Tag = "NewFile";
            this.toolStripButton1.Text = "NewFile";
            this.toolStripButton1.ToolTipText = "New";
            this.toolStripButton1.Click += new System.EventHandler(this.tlbNewbtn_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Tag = "OpenFile";
            this.toolStripButton2.Text = "OpenFile";
            this.toolStripButton2.Click += new System.EventHandler(this.tlbOpenbtn_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Enabled = false;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Tag = "SaveFile";
            this.toolStripButton3.Text = "SaveFile";
            this.toolStripButton3.Click += new System.EventHandler(this.tlbSavebtn_Click);
            // 
            // SettingToolbar
            // 
            this.SettingToolbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.SettingToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton4,
            this.toolStripButton5});
            this.SettingToolbar.Location = new System.Drawing.Point(81, 25);
            this.SettingToolbar.Name = "SettingToolbar";
            this.SettingToolbar.Size = new System.Drawing.Size(58, 25);
            this.SettingToolbar.TabIndex = 4;
            this.SettingToolbar.Tag = "Default";
            this.SettingToolbar.Text = "Default";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Tag = "Device Locator";
            this.toolStripButton4.Text = "Device Locator";
            this.toolStripButton4.ToolTipText = "Lynx_Locator";
            this.toolStripButton4.Click += new System.EventHandler(this.tlbFinderbtn_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton5.Tag = "HelpFile";
            this.toolStripButton5.Text = "HelpFile";
            this.toolStripButton5.ToolTipText = "Help";
            this.toolStripButton5.Click += new System.EventHandler(this.tlbHelpbtn_Click_1);
            // 
            // dlgFileOpen
            // 
            this.dlgFileOpen.CheckFileExists = false;
            this.dlgFileOpen.DefaultExt = "gwy";
            this.dlgFileOpen.RestoreDirectory = true;
            this.dlgFileOpen.Title = "Please Select LYNX Application File to Open";
            // 
            // dlgFileSave
            // 
            this.dlgFileSave.RestoreDirectory = true;
            this.dlgFileSave.Title = "Please Save Gateway Application File";
            this.dlgFileSave.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgFileSave_FileOk);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbProgressBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 640);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(883, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // sbProgressBar
            // 
            this.sbProgressBar.Name = "sbProgressBar";
            this.sbProgressBar.Size = new System.Drawing.Size(100, 16);
            this.sbProgressBar.Visible = false;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // tlbNewbtn
            // 
            this.tlbNewbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlbNewbtn.Image = ((System.Drawing.Image)(resources.GetObject("tlbNewbtn.Image")));
            this.tlbNewbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbNewbtn.Name = "tlbNewbtn";
            this.tlbNewbtn.Size = new System.Drawing.Size(23, 22);
            this.tlbNewbtn.Tag = "NewFile";
            this.tlbNewbtn.Text = "NewFile";
            this.tlbNewbtn.ToolTipText = "New";
            this.tlbNewbtn.Click += new System.EventHandler(this.tlbNewbtn_Click);
            // 
            // tlbOpenbtn
            // 
            this.tlbOpenbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlbOpenbtn.Image = ((System.Drawing.Image)(resources.GetObject("tlbOpenbtn.Image")));
            this.tlbOpenbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbOpenbtn.Name = "tlbOpenbtn";
            this.tlbOpenbtn.Size = new System.Drawing.Size(23, 22);
            this.tlbOpenbtn.Tag = "OpenFile";
            this.tlbOpenbtn.Text = "OpenFile";
            this.tlbOpenbtn.Click += new System.EventHandler(this.tlbOpenbtn_Click);
            // 
            // tlbSavebtn
            // 
            this.tlbSavebtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlbSavebtn.Enabled = false;
            this.tlbSavebtn.Image = ((System.Drawing.Image)(resources.GetObject("tlbSavebtn.Image")));
            this.tlbSavebtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbSavebtn.Name = "tlbSavebtn";
            this.tlbSavebtn.Size = new System.Drawing.Size(23, 22);
            this.tlbSavebtn.Tag = "SaveFile";
            this.tlbSavebtn.Text = "SaveFile";
            this.tlbSavebtn.Click += new System.EventHandler(this.tlbSavebtn_Click);
            // 
            // tlbFinderbtn
            // 
            this.tlbFinderbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlbFinderbtn.Image = ((System.Drawing.Image)(resources.GetObject("tlbFinderbtn.Image")));
            this.tlbFinderbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbFinderbtn.Name = "tlbFinderbtn";
            this.tlbFinderbtn.Size = new System.Drawing.Size(23, 22);
            this.tlbFinderbtn.Tag = "Device Locator";
            this.tlbFinderbtn.Text = "Device Locator";
            this.tlbFinderbtn.ToolTipText = "Lynx_Locator";
            this.tlbFinderbtn.Click += new System.EventHandler(this.tlbFinderbtn_Click);
            // 
            // tlbHelpbtn
            // 
            this.tlbHelpbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlbHelpbtn.Image = ((System.Drawing.Image)(resources.GetObject("tlbHelpbtn.Image")));
            this.tlbHelpbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbHelpbtn.Name = "tlbHelpbtn";
            this.tlbHelpbtn.Size = new System.Drawing.Size(23, 22);
            this.tlbHelpbtn.Tag = "HelpFile";
            this.tlbHelpbtn.Text = "HelpFile";
            this.tlbHelpbtn.ToolTipText = "Help";
            this.tlbHelpbtn.Click += new System.EventHandler(this.tlbHelpbtn_Click_1);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = false;
            this.ClientSize = new System.Drawing.Size(883, 662);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mdiMainMenuBar;
            this.MinimumSize = new System.Drawing.Size(850, 684);
            this.Name = "frmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Style = (Crownwood.DotNetMagic.Common.VisualStyle)2;
            this.Tag = "Lynx Gateway";
            this.Text = " ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmMain_HelpRequested);
            this.mdiMainMenuBar.ResumeLayout(false);
            this.mdiMainMenuBar.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.StandardToolbar.ResumeLayout(false);
            this.StandardToolbar.PerformLayout();
            this.SettingToolbar.ResumeLayout(false);
            this.SettingToolbar.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
