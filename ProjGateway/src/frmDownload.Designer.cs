namespace ProjGateway
{
    partial class frmDownload
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabpageDriver1 = new System.Windows.Forms.TabPage();
            this.tabpageDriver2 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tbConfiguration = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gpd1SerialPortSetting = new System.Windows.Forms.GroupBox();
            this.lblCSPS1 = new System.Windows.Forms.Label();
            this.lblsd1 = new System.Windows.Forms.Label();
            this.lblsDriverName1 = new System.Windows.Forms.Label();
            this.lblsv1 = new System.Windows.Forms.Label();
            this.lblsVersion1 = new System.Windows.Forms.Label();
            this.lblPort1 = new System.Windows.Forms.Label();
            this.cboPort = new System.Windows.Forms.ComboBox();
            this.cboPortValue = new System.Windows.Forms.ComboBox();
            this.lblBaud1 = new System.Windows.Forms.Label();
            this.cboBoudRate = new System.Windows.Forms.ComboBox();
            this.lblbitssec = new System.Windows.Forms.Label();
            this.lblData1 = new System.Windows.Forms.Label();
            this.cboDataSize = new System.Windows.Forms.ComboBox();
            this.lblbitschar = new System.Windows.Forms.Label();
            this.lblParity1 = new System.Windows.Forms.Label();
            this.cboParity = new System.Windows.Forms.ComboBox();
            this.cboParityValue = new System.Windows.Forms.ComboBox();
            this.lblStop1 = new System.Windows.Forms.Label();
            this.cboStopBit = new System.Windows.Forms.ComboBox();
            this.lblbits = new System.Windows.Forms.Label();
            this.gpd1ProtocolSetting = new System.Windows.Forms.GroupBox();
            this.lblPS1 = new System.Windows.Forms.Label();
            this.lblpd1 = new System.Windows.Forms.Label();
            this.lblpDriverName1 = new System.Windows.Forms.Label();
            this.lblpv1 = new System.Windows.Forms.Label();
            this.lblpVersion1 = new System.Windows.Forms.Label();
            this.lblpRT = new System.Windows.Forms.Label();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.lblpms = new System.Windows.Forms.Label();
            this.lblpDBPs = new System.Windows.Forms.Label();
            this.txtDelay = new System.Windows.Forms.TextBox();
            this.lblpms1 = new System.Windows.Forms.Label();
            this.lblpRC = new System.Windows.Forms.Label();
            this.txtRetryCount = new System.Windows.Forms.TextBox();
            this.lblpMN = new System.Windows.Forms.Label();
            this.txtMaxNode = new System.Windows.Forms.TextBox();
            this.lblpSI = new System.Windows.Forms.Label();
            this.txtSlaveID = new System.Windows.Forms.TextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.gpd2IPAddressSetting = new System.Windows.Forms.GroupBox();
            this.lblCIAS = new System.Windows.Forms.Label();
            this.lblid2 = new System.Windows.Forms.Label();
            this.lbliDriverName2 = new System.Windows.Forms.Label();
            this.lbliv2 = new System.Windows.Forms.Label();
            this.lbliVersion2 = new System.Windows.Forms.Label();
            this.lblIPM = new System.Windows.Forms.Label();
            this.cboIpMode = new System.Windows.Forms.ComboBox();
            this.lblIPA = new System.Windows.Forms.Label();
            this.txtIPAdd1 = new System.Windows.Forms.TextBox();
            this.txtIPAdd2 = new System.Windows.Forms.TextBox();
            this.txtIPAdd3 = new System.Windows.Forms.TextBox();
            this.txtIPAdd4 = new System.Windows.Forms.TextBox();
            this.lblSM = new System.Windows.Forms.Label();
            this.txtSubnetMask1 = new System.Windows.Forms.TextBox();
            this.txtSubnetMask2 = new System.Windows.Forms.TextBox();
            this.txtSubnetMask3 = new System.Windows.Forms.TextBox();
            this.txtSubnetMask4 = new System.Windows.Forms.TextBox();
            this.lblDG = new System.Windows.Forms.Label();
            this.txtDefault1 = new System.Windows.Forms.TextBox();
            this.txtDefault2 = new System.Windows.Forms.TextBox();
            this.txtDefault3 = new System.Windows.Forms.TextBox();
            this.txtDefault4 = new System.Windows.Forms.TextBox();
            this.gpd2IPProtocolSetting = new System.Windows.Forms.GroupBox();
            this.lbld2CPS = new System.Windows.Forms.Label();
            this.lblpd2 = new System.Windows.Forms.Label();
            this.lblpDriverName2 = new System.Windows.Forms.Label();
            this.lblpv2 = new System.Windows.Forms.Label();
            this.lblpVersion2 = new System.Windows.Forms.Label();
            this.lblPort2 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblTCPT = new System.Windows.Forms.Label();
            this.txtTcpTimeout = new System.Windows.Forms.TextBox();
            this.lbld2ms3 = new System.Windows.Forms.Label();
            this.lblRIPA = new System.Windows.Forms.Label();
            this.txtRemoteIP1 = new System.Windows.Forms.TextBox();
            this.txtRemoteIP2 = new System.Windows.Forms.TextBox();
            this.txtRemoteIP3 = new System.Windows.Forms.TextBox();
            this.txtRemoteIP4 = new System.Windows.Forms.TextBox();
            this.lblRT2 = new System.Windows.Forms.Label();
            this.txtRespTimeout = new System.Windows.Forms.TextBox();
            this.lbld2ms1 = new System.Windows.Forms.Label();
            this.lblDBPs2 = new System.Windows.Forms.Label();
            this.txtDelayBetweenPoll = new System.Windows.Forms.TextBox();
            this.lbld2ms2 = new System.Windows.Forms.Label();
            this.lblRC2 = new System.Windows.Forms.Label();
            this.txtRetry = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtModuleName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtConfirmNewPassword = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRestoreDefault = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.dgLocator = new System.Windows.Forms.DataGridView();
            this.lblNote = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.gpIPMACBox = new System.Windows.Forms.GroupBox();
            this.gpMAC_IP = new System.Windows.Forms.GroupBox();
            this.pnlMACIP = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMacAddChar1 = new System.Windows.Forms.TextBox();
            this.txtMacAddChar2 = new System.Windows.Forms.TextBox();
            this.txtMacAddChar3 = new System.Windows.Forms.TextBox();
            this.txtMacAddChar4 = new System.Windows.Forms.TextBox();
            this.txtMacAddChar5 = new System.Windows.Forms.TextBox();
            this.txtMacAddChar6 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIPAddChar1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtIPAddChar2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtIPAddChar3 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtIPAddChar4 = new System.Windows.Forms.TextBox();
            this.grbNetwork = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbtLocal = new System.Windows.Forms.RadioButton();
            this.rbtGlobal = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.lblDownload = new System.Windows.Forms.Label();
            this.pbDownload = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBack = new System.Windows.Forms.Button();
            this.plnEdit = new System.Windows.Forms.Panel();
            this.lblNotApplicable = new System.Windows.Forms.Label();
            this.btnUpadate = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabMain.SuspendLayout();
            this.tabpageDriver1.SuspendLayout();
            this.tabpageDriver2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tbConfiguration.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gpd1SerialPortSetting.SuspendLayout();
            this.gpd1ProtocolSetting.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.gpd2IPAddressSetting.SuspendLayout();
            this.gpd2IPProtocolSetting.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.gpIPMACBox.SuspendLayout();
            this.gpMAC_IP.SuspendLayout();
            this.pnlMACIP.SuspendLayout();
            this.grbNetwork.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.plnEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgLocator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabpageDriver1);
            this.tabMain.Controls.Add(this.tabpageDriver2);
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Controls.Add(this.tbConfiguration);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(10, 40);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(950, 477);
            this.tabMain.TabIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            this.tabMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabMain_Selecting);
            this.tabMain.EnabledChanged += new System.EventHandler(this.tabMain_EnabledChanged);
            // 
            // tabpageDriver1
            // 
            this.tabpageDriver1.Controls.Add(this.splitContainer1);
            this.tabpageDriver1.Location = new System.Drawing.Point(4, 22);
            this.tabpageDriver1.Name = "tabpageDriver1";
            this.tabpageDriver1.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageDriver1.Size = new System.Drawing.Size(942, 451);
            this.tabpageDriver1.TabIndex = 0;
            this.tabpageDriver1.Tag = "Driver1";
            this.tabpageDriver1.Text = "Driver1";
            this.tabpageDriver1.UseVisualStyleBackColor = true;
            // 
            // tabpageDriver2
            // 
            this.tabpageDriver2.Controls.Add(this.splitContainer2);
            this.tabpageDriver2.Location = new System.Drawing.Point(4, 22);
            this.tabpageDriver2.Name = "tabpageDriver2";
            this.tabpageDriver2.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageDriver2.Size = new System.Drawing.Size(942, 451);
            this.tabpageDriver2.TabIndex = 1;
            this.tabpageDriver2.Tag = "Driver2";
            this.tabpageDriver2.Text = "Driver2";
            this.tabpageDriver2.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(942, 451);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Tag = "Miscellaneous";
            this.tabPage1.Text = "Miscellaneous";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tbConfiguration
            // 
            this.tbConfiguration.Controls.Add(this.groupBox1);
            this.tbConfiguration.Controls.Add(this.gpIPMACBox);
            this.tbConfiguration.Controls.Add(this.panel1);
            this.tbConfiguration.Location = new System.Drawing.Point(4, 22);
            this.tbConfiguration.Name = "tbConfiguration";
            this.tbConfiguration.Padding = new System.Windows.Forms.Padding(3);
            this.tbConfiguration.Size = new System.Drawing.Size(942, 451);
            this.tbConfiguration.TabIndex = 3;
            this.tbConfiguration.Tag = "Configuration";
            this.tbConfiguration.Text = "Configuration";
            this.tbConfiguration.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gpd1SerialPortSetting);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gpd1ProtocolSetting);
            this.splitContainer1.Size = new System.Drawing.Size(936, 445);
            this.splitContainer1.SplitterDistance = 468;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // gpd1SerialPortSetting
            // 
            this.gpd1SerialPortSetting.Controls.Add(this.lblCSPS1);
            this.gpd1SerialPortSetting.Controls.Add(this.lblsd1);
            this.gpd1SerialPortSetting.Controls.Add(this.lblsDriverName1);
            this.gpd1SerialPortSetting.Controls.Add(this.lblsv1);
            this.gpd1SerialPortSetting.Controls.Add(this.lblsVersion1);
            this.gpd1SerialPortSetting.Controls.Add(this.lblPort1);
            this.gpd1SerialPortSetting.Controls.Add(this.cboPort);
            this.gpd1SerialPortSetting.Controls.Add(this.cboPortValue);
            this.gpd1SerialPortSetting.Controls.Add(this.lblBaud1);
            this.gpd1SerialPortSetting.Controls.Add(this.cboBoudRate);
            this.gpd1SerialPortSetting.Controls.Add(this.lblbitssec);
            this.gpd1SerialPortSetting.Controls.Add(this.lblData1);
            this.gpd1SerialPortSetting.Controls.Add(this.cboDataSize);
            this.gpd1SerialPortSetting.Controls.Add(this.lblbitschar);
            this.gpd1SerialPortSetting.Controls.Add(this.lblParity1);
            this.gpd1SerialPortSetting.Controls.Add(this.cboParity);
            this.gpd1SerialPortSetting.Controls.Add(this.cboParityValue);
            this.gpd1SerialPortSetting.Controls.Add(this.lblStop1);
            this.gpd1SerialPortSetting.Controls.Add(this.cboStopBit);
            this.gpd1SerialPortSetting.Controls.Add(this.lblbits);
            this.gpd1SerialPortSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpd1SerialPortSetting.Location = new System.Drawing.Point(0, 0);
            this.gpd1SerialPortSetting.Name = "gpd1SerialPortSetting";
            this.gpd1SerialPortSetting.Size = new System.Drawing.Size(468, 445);
            this.gpd1SerialPortSetting.TabIndex = 0;
            this.gpd1SerialPortSetting.TabStop = false;
            this.gpd1SerialPortSetting.Tag = "Serial Port Settings";
            this.gpd1SerialPortSetting.Text = "Serial Port Settings";
            // 
            // lblCSPS1
            // 
            this.lblCSPS1.AutoSize = true;
            this.lblCSPS1.Location = new System.Drawing.Point(15, 25);
            this.lblCSPS1.Name = "lblCSPS1";
            this.lblCSPS1.Tag = "Configure Serial Port Settings";
            this.lblCSPS1.Text = "Configure Serial Port Settings";
            // 
            // lblsd1
            // 
            this.lblsd1.AutoSize = true;
            this.lblsd1.Location = new System.Drawing.Point(15, 55);
            this.lblsd1.Name = "lblsd1";
            this.lblsd1.Tag = "Driver Name";
            this.lblsd1.Text = "Driver Name";
            // 
            // lblsDriverName1
            // 
            this.lblsDriverName1.AutoSize = true;
            this.lblsDriverName1.Location = new System.Drawing.Point(160, 55);
            this.lblsDriverName1.Name = "lblsDriverName1";
            // 
            // lblsv1
            // 
            this.lblsv1.AutoSize = true;
            this.lblsv1.Location = new System.Drawing.Point(15, 85);
            this.lblsv1.Name = "lblsv1";
            this.lblsv1.Tag = "Version";
            this.lblsv1.Text = "Version";
            // 
            // lblsVersion1
            // 
            this.lblsVersion1.AutoSize = true;
            this.lblsVersion1.Location = new System.Drawing.Point(160, 85);
            this.lblsVersion1.Name = "lblsVersion1";
            // 
            // lblPort1
            // 
            this.lblPort1.AutoSize = true;
            this.lblPort1.Location = new System.Drawing.Point(15, 118);
            this.lblPort1.Name = "lblPort1";
            this.lblPort1.Tag = "Port";
            this.lblPort1.Text = "Port";
            // 
            // cboPort
            // 
            this.cboPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPort.FormattingEnabled = true;
            this.cboPort.Location = new System.Drawing.Point(160, 115);
            this.cboPort.Name = "cboPort";
            this.cboPort.Size = new System.Drawing.Size(150, 21);
            this.cboPort.TabIndex = 0;
            this.cboPort.SelectedIndexChanged += new System.EventHandler(this.cboPort_SelectedIndexChanged);
            // 
            // cboPortValue
            // 
            this.cboPortValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPortValue.FormattingEnabled = true;
            this.cboPortValue.Location = new System.Drawing.Point(320, 115);
            this.cboPortValue.Name = "cboPortValue";
            this.cboPortValue.Size = new System.Drawing.Size(60, 21);
            this.cboPortValue.TabIndex = 5;
            this.cboPortValue.Visible = false;
            // 
            // lblBaud1
            // 
            this.lblBaud1.AutoSize = true;
            this.lblBaud1.Location = new System.Drawing.Point(15, 148);
            this.lblBaud1.Name = "lblBaud1";
            this.lblBaud1.Tag = "Baud Rate";
            this.lblBaud1.Text = "Baud Rate";
            // 
            // cboBoudRate
            // 
            this.cboBoudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoudRate.FormattingEnabled = true;
            this.cboBoudRate.Location = new System.Drawing.Point(160, 145);
            this.cboBoudRate.Name = "cboBoudRate";
            this.cboBoudRate.Size = new System.Drawing.Size(150, 21);
            this.cboBoudRate.TabIndex = 1;
            // 
            // lblbitssec
            // 
            this.lblbitssec.AutoSize = true;
            this.lblbitssec.Location = new System.Drawing.Point(316, 148);
            this.lblbitssec.Name = "lblbitssec";
            this.lblbitssec.Tag = "bits/sec";
            this.lblbitssec.Text = "bits/sec";
            // 
            // lblData1
            // 
            this.lblData1.AutoSize = true;
            this.lblData1.Location = new System.Drawing.Point(15, 178);
            this.lblData1.Name = "lblData1";
            this.lblData1.Tag = "Data Size";
            this.lblData1.Text = "Data Size";
            // 
            // cboDataSize
            // 
            this.cboDataSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataSize.FormattingEnabled = true;
            this.cboDataSize.Location = new System.Drawing.Point(160, 175);
            this.cboDataSize.Name = "cboDataSize";
            this.cboDataSize.Size = new System.Drawing.Size(150, 21);
            this.cboDataSize.TabIndex = 2;
            // 
            // lblbitschar
            // 
            this.lblbitschar.AutoSize = true;
            this.lblbitschar.Location = new System.Drawing.Point(316, 178);
            this.lblbitschar.Name = "lblbitschar";
            this.lblbitschar.Tag = "bits/char";
            this.lblbitschar.Text = "bits/char";
            // 
            // lblParity1
            // 
            this.lblParity1.AutoSize = true;
            this.lblParity1.Location = new System.Drawing.Point(15, 208);
            this.lblParity1.Name = "lblParity1";
            this.lblParity1.Tag = "Parity";
            this.lblParity1.Text = "Parity";
            // 
            // cboParity
            // 
            this.cboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParity.FormattingEnabled = true;
            this.cboParity.Location = new System.Drawing.Point(160, 205);
            this.cboParity.Name = "cboParity";
            this.cboParity.Size = new System.Drawing.Size(150, 21);
            this.cboParity.TabIndex = 3;
            this.cboParity.SelectedIndexChanged += new System.EventHandler(this.cboParity_SelectedIndexChanged);
            // 
            // cboParityValue
            // 
            this.cboParityValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParityValue.FormattingEnabled = true;
            this.cboParityValue.Location = new System.Drawing.Point(320, 205);
            this.cboParityValue.Name = "cboParityValue";
            this.cboParityValue.Size = new System.Drawing.Size(60, 21);
            this.cboParityValue.TabIndex = 6;
            this.cboParityValue.Visible = false;
            // 
            // lblStop1
            // 
            this.lblStop1.AutoSize = true;
            this.lblStop1.Location = new System.Drawing.Point(15, 238);
            this.lblStop1.Name = "lblStop1";
            this.lblStop1.Tag = "Stop Bit";
            this.lblStop1.Text = "Stop Bit";
            // 
            // cboStopBit
            // 
            this.cboStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStopBit.FormattingEnabled = true;
            this.cboStopBit.Location = new System.Drawing.Point(160, 235);
            this.cboStopBit.Name = "cboStopBit";
            this.cboStopBit.Size = new System.Drawing.Size(150, 21);
            this.cboStopBit.TabIndex = 4;
            // 
            // lblbits
            // 
            this.lblbits.AutoSize = true;
            this.lblbits.Location = new System.Drawing.Point(316, 238);
            this.lblbits.Name = "lblbits";
            this.lblbits.Tag = "bits";
            this.lblbits.Text = "bits";
            // 
            // gpd1ProtocolSetting
            // 
            this.gpd1ProtocolSetting.Controls.Add(this.lblPS1);
            this.gpd1ProtocolSetting.Controls.Add(this.lblpd1);
            this.gpd1ProtocolSetting.Controls.Add(this.lblpDriverName1);
            this.gpd1ProtocolSetting.Controls.Add(this.lblpv1);
            this.gpd1ProtocolSetting.Controls.Add(this.lblpVersion1);
            this.gpd1ProtocolSetting.Controls.Add(this.lblpRT);
            this.gpd1ProtocolSetting.Controls.Add(this.txtTimeout);
            this.gpd1ProtocolSetting.Controls.Add(this.lblpms);
            this.gpd1ProtocolSetting.Controls.Add(this.lblpDBPs);
            this.gpd1ProtocolSetting.Controls.Add(this.txtDelay);
            this.gpd1ProtocolSetting.Controls.Add(this.lblpms1);
            this.gpd1ProtocolSetting.Controls.Add(this.lblpRC);
            this.gpd1ProtocolSetting.Controls.Add(this.txtRetryCount);
            this.gpd1ProtocolSetting.Controls.Add(this.lblpMN);
            this.gpd1ProtocolSetting.Controls.Add(this.txtMaxNode);
            this.gpd1ProtocolSetting.Controls.Add(this.lblpSI);
            this.gpd1ProtocolSetting.Controls.Add(this.txtSlaveID);
            this.gpd1ProtocolSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpd1ProtocolSetting.Location = new System.Drawing.Point(0, 0);
            this.gpd1ProtocolSetting.Name = "gpd1ProtocolSetting";
            this.gpd1ProtocolSetting.Size = new System.Drawing.Size(464, 445);
            this.gpd1ProtocolSetting.TabIndex = 0;
            this.gpd1ProtocolSetting.TabStop = false;
            this.gpd1ProtocolSetting.Tag = "Protocol Settings";
            this.gpd1ProtocolSetting.Text = "Protocol Settings";
            // 
            // lblPS1
            // 
            this.lblPS1.AutoSize = true;
            this.lblPS1.Location = new System.Drawing.Point(15, 25);
            this.lblPS1.Name = "lblPS1";
            this.lblPS1.Tag = "Configure Protocol Settings";
            this.lblPS1.Text = "Configure Protocol Settings";
            // 
            // lblpd1
            // 
            this.lblpd1.AutoSize = true;
            this.lblpd1.Location = new System.Drawing.Point(15, 55);
            this.lblpd1.Name = "lblpd1";
            this.lblpd1.Tag = "Driver Name";
            this.lblpd1.Text = "Driver Name";
            // 
            // lblpDriverName1
            // 
            this.lblpDriverName1.AutoSize = true;
            this.lblpDriverName1.Location = new System.Drawing.Point(160, 55);
            this.lblpDriverName1.Name = "lblpDriverName1";
            // 
            // lblpv1
            // 
            this.lblpv1.AutoSize = true;
            this.lblpv1.Location = new System.Drawing.Point(15, 85);
            this.lblpv1.Name = "lblpv1";
            this.lblpv1.Tag = "Version";
            this.lblpv1.Text = "Version";
            // 
            // lblpVersion1
            // 
            this.lblpVersion1.AutoSize = true;
            this.lblpVersion1.Location = new System.Drawing.Point(160, 85);
            this.lblpVersion1.Name = "lblpVersion1";
            // 
            // lblpRT
            // 
            this.lblpRT.AutoSize = true;
            this.lblpRT.Location = new System.Drawing.Point(15, 118);
            this.lblpRT.Name = "lblpRT";
            this.lblpRT.Tag = "Response Timeout";
            this.lblpRT.Text = "Response Timeout";
            // 
            // txtTimeout
            // 
            this.txtTimeout.Location = new System.Drawing.Point(160, 115);
            this.txtTimeout.MaxLength = 5;
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Size = new System.Drawing.Size(100, 20);
            this.txtTimeout.TabIndex = 0;
            this.txtTimeout.TextChanged += new System.EventHandler(this.txtTimeout_TextChanged);
            this.txtTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllTextBox_KeyPress);
            this.txtTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.txtTimeout_Validating);
            // 
            // lblpms
            // 
            this.lblpms.AutoSize = true;
            this.lblpms.Location = new System.Drawing.Point(266, 118);
            this.lblpms.Name = "lblpms";
            this.lblpms.Tag = "ms";
            this.lblpms.Text = "ms";
            // 
            // lblpDBPs
            // 
            this.lblpDBPs.AutoSize = true;
            this.lblpDBPs.Location = new System.Drawing.Point(15, 148);
            this.lblpDBPs.Name = "lblpDBPs";
            this.lblpDBPs.Tag = "Delay Between Polls";
            this.lblpDBPs.Text = "Delay Between Polls";
            // 
            // txtDelay
            // 
            this.txtDelay.Location = new System.Drawing.Point(160, 145);
            this.txtDelay.MaxLength = 5;
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Size = new System.Drawing.Size(100, 20);
            this.txtDelay.TabIndex = 1;
            this.txtDelay.TextChanged += new System.EventHandler(this.txtDelay_TextChanged);
            this.txtDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllTextBox_KeyPress);
            this.txtDelay.Validating += new System.ComponentModel.CancelEventHandler(this.txtDelay_Validating);
            // 
            // lblpms1
            // 
            this.lblpms1.AutoSize = true;
            this.lblpms1.Location = new System.Drawing.Point(266, 148);
            this.lblpms1.Name = "lblpms1";
            this.lblpms1.Tag = "ms";
            this.lblpms1.Text = "ms";
            // 
            // lblpRC
            // 
            this.lblpRC.AutoSize = true;
            this.lblpRC.Location = new System.Drawing.Point(15, 178);
            this.lblpRC.Name = "lblpRC";
            this.lblpRC.Tag = "Retry Count";
            this.lblpRC.Text = "Retry Count";
            // 
            // txtRetryCount
            // 
            this.txtRetryCount.Location = new System.Drawing.Point(160, 175);
            this.txtRetryCount.MaxLength = 5;
            this.txtRetryCount.Name = "txtRetryCount";
            this.txtRetryCount.Size = new System.Drawing.Size(100, 20);
            this.txtRetryCount.TabIndex = 2;
            this.txtRetryCount.TextChanged += new System.EventHandler(this.txtRetryCount_TextChanged);
            this.txtRetryCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllTextBox_KeyPress);
            this.txtRetryCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtRetryCount_Validating);
            // 
            // lblpMN
            // 
            this.lblpMN.AutoSize = true;
            this.lblpMN.Location = new System.Drawing.Point(15, 208);
            this.lblpMN.Name = "lblpMN";
            this.lblpMN.Tag = "Max Node";
            this.lblpMN.Text = "Max Node";
            // 
            // txtMaxNode
            // 
            this.txtMaxNode.Location = new System.Drawing.Point(160, 205);
            this.txtMaxNode.MaxLength = 5;
            this.txtMaxNode.Name = "txtMaxNode";
            this.txtMaxNode.Size = new System.Drawing.Size(100, 20);
            this.txtMaxNode.TabIndex = 3;
            this.txtMaxNode.TextChanged += new System.EventHandler(this.txtMaxNode_TextChanged);
            this.txtMaxNode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllTextBox_KeyPress);
            this.txtMaxNode.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaxNode_Validating);
            // 
            // lblpSI
            // 
            this.lblpSI.AutoSize = true;
            this.lblpSI.Location = new System.Drawing.Point(15, 238);
            this.lblpSI.Name = "lblpSI";
            this.lblpSI.Tag = "Slave ID";
            this.lblpSI.Text = "Slave ID";
            // 
            // txtSlaveID
            // 
            this.txtSlaveID.Location = new System.Drawing.Point(160, 235);
            this.txtSlaveID.MaxLength = 5;
            this.txtSlaveID.Name = "txtSlaveID";
            this.txtSlaveID.Size = new System.Drawing.Size(100, 20);
            this.txtSlaveID.TabIndex = 4;
            this.txtSlaveID.TextChanged += new System.EventHandler(this.txtSlaveID_TextChanged);
            this.txtSlaveID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllTextBox_KeyPress);
            this.txtSlaveID.Validating += new System.ComponentModel.CancelEventHandler(this.txtSlaveID_Validating);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.gpd2IPAddressSetting);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gpd2IPProtocolSetting);
            this.splitContainer2.Size = new System.Drawing.Size(936, 445);
            this.splitContainer2.SplitterDistance = 468;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // gpd2IPAddressSetting
            // 
            this.gpd2IPAddressSetting.Controls.Add(this.lblCIAS);
            this.gpd2IPAddressSetting.Controls.Add(this.lblid2);
            this.gpd2IPAddressSetting.Controls.Add(this.lbliDriverName2);
            this.gpd2IPAddressSetting.Controls.Add(this.lbliv2);
            this.gpd2IPAddressSetting.Controls.Add(this.lbliVersion2);
            this.gpd2IPAddressSetting.Controls.Add(this.lblIPM);
            this.gpd2IPAddressSetting.Controls.Add(this.cboIpMode);
            this.gpd2IPAddressSetting.Controls.Add(this.lblIPA);
            this.gpd2IPAddressSetting.Controls.Add(this.txtIPAdd1);
            this.gpd2IPAddressSetting.Controls.Add(this.txtIPAdd2);
            this.gpd2IPAddressSetting.Controls.Add(this.txtIPAdd3);
            this.gpd2IPAddressSetting.Controls.Add(this.txtIPAdd4);
            this.gpd2IPAddressSetting.Controls.Add(this.lblSM);
            this.gpd2IPAddressSetting.Controls.Add(this.txtSubnetMask1);
            this.gpd2IPAddressSetting.Controls.Add(this.txtSubnetMask2);
            this.gpd2IPAddressSetting.Controls.Add(this.txtSubnetMask3);
            this.gpd2IPAddressSetting.Controls.Add(this.txtSubnetMask4);
            this.gpd2IPAddressSetting.Controls.Add(this.lblDG);
            this.gpd2IPAddressSetting.Controls.Add(this.txtDefault1);
            this.gpd2IPAddressSetting.Controls.Add(this.txtDefault2);
            this.gpd2IPAddressSetting.Controls.Add(this.txtDefault3);
            this.gpd2IPAddressSetting.Controls.Add(this.txtDefault4);
            this.gpd2IPAddressSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpd2IPAddressSetting.Location = new System.Drawing.Point(0, 0);
            this.gpd2IPAddressSetting.Name = "gpd2IPAddressSetting";
            this.gpd2IPAddressSetting.Size = new System.Drawing.Size(468, 445);
            this.gpd2IPAddressSetting.TabIndex = 0;
            this.gpd2IPAddressSetting.TabStop = false;
            this.gpd2IPAddressSetting.Tag = "IP Address Settings";
            this.gpd2IPAddressSetting.Text = "IP Address Settings";
            // 
            // lblCIAS
            // 
            this.lblCIAS.AutoSize = true;
            this.lblCIAS.Location = new System.Drawing.Point(15, 25);
            this.lblCIAS.Name = "lblCIAS";
            this.lblCIAS.Tag = "Configure IP Address Settings";
            this.lblCIAS.Text = "Configure IP Address Settings";
            // 
            // lblid2
            // 
            this.lblid2.AutoSize = true;
            this.lblid2.Location = new System.Drawing.Point(15, 55);
            this.lblid2.Name = "lblid2";
            this.lblid2.Tag = "Driver Name";
            this.lblid2.Text = "Driver Name";
            // 
            // lbliDriverName2
            // 
            this.lbliDriverName2.AutoSize = true;
            this.lbliDriverName2.Location = new System.Drawing.Point(160, 55);
            this.lbliDriverName2.Name = "lbliDriverName2";
            // 
            // lbliv2
            // 
            this.lbliv2.AutoSize = true;
            this.lbliv2.Location = new System.Drawing.Point(15, 85);
            this.lbliv2.Name = "lbliv2";
            this.lbliv2.Tag = "Version";
            this.lbliv2.Text = "Version";
            // 
            // lbliVersion2
            // 
            this.lbliVersion2.AutoSize = true;
            this.lbliVersion2.Location = new System.Drawing.Point(160, 85);
            this.lbliVersion2.Name = "lbliVersion2";
            // 
            // lblIPM
            // 
            this.lblIPM.AutoSize = true;
            this.lblIPM.Location = new System.Drawing.Point(15, 118);
            this.lblIPM.Name = "lblIPM";
            this.lblIPM.Tag = "IP Mode";
            this.lblIPM.Text = "IP Mode";
            // 
            // cboIpMode
            // 
            this.cboIpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIpMode.FormattingEnabled = true;
            this.cboIpMode.Location = new System.Drawing.Point(160, 115);
            this.cboIpMode.Name = "cboIpMode";
            this.cboIpMode.Size = new System.Drawing.Size(150, 21);
            this.cboIpMode.TabIndex = 0;
            this.cboIpMode.SelectedIndexChanged += new System.EventHandler(this.cboIpMode_SelectedIndexChanged);
            // 
            // lblIPA
            // 
            this.lblIPA.AutoSize = true;
            this.lblIPA.Location = new System.Drawing.Point(15, 148);
            this.lblIPA.Name = "lblIPA";
            this.lblIPA.Tag = "IP Address";
            this.lblIPA.Text = "IP Address";
            // 
            // txtIPAdd1
            // 
            this.txtIPAdd1.Location = new System.Drawing.Point(160, 145);
            this.txtIPAdd1.MaxLength = 3;
            this.txtIPAdd1.Name = "txtIPAdd1";
            this.txtIPAdd1.Size = new System.Drawing.Size(35, 20);
            this.txtIPAdd1.TabIndex = 1;
            this.txtIPAdd1.TextChanged += new System.EventHandler(this.txtIPAdd1_TextChanged);
            this.txtIPAdd1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAdd_KeyPress);
            this.txtIPAdd1.Leave += new System.EventHandler(this.txtIPAdd_Leave);
            // 
            // txtIPAdd2
            // 
            this.txtIPAdd2.Location = new System.Drawing.Point(200, 145);
            this.txtIPAdd2.MaxLength = 3;
            this.txtIPAdd2.Name = "txtIPAdd2";
            this.txtIPAdd2.Size = new System.Drawing.Size(35, 20);
            this.txtIPAdd2.TabIndex = 2;
            this.txtIPAdd2.TextChanged += new System.EventHandler(this.txtIP234Add_TextChanged);
            this.txtIPAdd2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAdd_KeyPress);
            // 
            // txtIPAdd3
            // 
            this.txtIPAdd3.Location = new System.Drawing.Point(240, 145);
            this.txtIPAdd3.MaxLength = 3;
            this.txtIPAdd3.Name = "txtIPAdd3";
            this.txtIPAdd3.Size = new System.Drawing.Size(35, 20);
            this.txtIPAdd3.TabIndex = 3;
            this.txtIPAdd3.TextChanged += new System.EventHandler(this.txtIP234Add_TextChanged);
            this.txtIPAdd3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAdd_KeyPress);
            // 
            // txtIPAdd4
            // 
            this.txtIPAdd4.Location = new System.Drawing.Point(280, 145);
            this.txtIPAdd4.MaxLength = 3;
            this.txtIPAdd4.Name = "txtIPAdd4";
            this.txtIPAdd4.Size = new System.Drawing.Size(35, 20);
            this.txtIPAdd4.TabIndex = 4;
            this.txtIPAdd4.TextChanged += new System.EventHandler(this.txtIPAdd4_TextChanged);
            this.txtIPAdd4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAdd_KeyPress);
            this.txtIPAdd4.Leave += new System.EventHandler(this.txtIPAdd_Leave);
            // 
            // lblSM
            // 
            this.lblSM.AutoSize = true;
            this.lblSM.Location = new System.Drawing.Point(15, 178);
            this.lblSM.Name = "lblSM";
            this.lblSM.Tag = "Subnet Mask";
            this.lblSM.Text = "Subnet Mask";
            // 
            // txtSubnetMask1
            // 
            this.txtSubnetMask1.Location = new System.Drawing.Point(160, 175);
            this.txtSubnetMask1.MaxLength = 3;
            this.txtSubnetMask1.Name = "txtSubnetMask1";
            this.txtSubnetMask1.Size = new System.Drawing.Size(35, 20);
            this.txtSubnetMask1.TabIndex = 5;
            this.txtSubnetMask1.TextChanged += new System.EventHandler(this.txtSubnetMask1_TextChanged);
            this.txtSubnetMask1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubnetMask_KeyPress);
            // 
            // txtSubnetMask2
            // 
            this.txtSubnetMask2.Location = new System.Drawing.Point(200, 175);
            this.txtSubnetMask2.MaxLength = 3;
            this.txtSubnetMask2.Name = "txtSubnetMask2";
            this.txtSubnetMask2.Size = new System.Drawing.Size(35, 20);
            this.txtSubnetMask2.TabIndex = 6;
            this.txtSubnetMask2.TextChanged += new System.EventHandler(this.txtIP234Add_TextChanged);
            this.txtSubnetMask2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubnetMask_KeyPress);
            // 
            // txtSubnetMask3
            // 
            this.txtSubnetMask3.Location = new System.Drawing.Point(240, 175);
            this.txtSubnetMask3.MaxLength = 3;
            this.txtSubnetMask3.Name = "txtSubnetMask3";
            this.txtSubnetMask3.Size = new System.Drawing.Size(35, 20);
            this.txtSubnetMask3.TabIndex = 7;
            this.txtSubnetMask3.TextChanged += new System.EventHandler(this.txtIP234Add_TextChanged);
            this.txtSubnetMask3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubnetMask_KeyPress);
            // 
            // txtSubnetMask4
            // 
            this.txtSubnetMask4.Location = new System.Drawing.Point(280, 175);
            this.txtSubnetMask4.MaxLength = 3;
            this.txtSubnetMask4.Name = "txtSubnetMask4";
            this.txtSubnetMask4.Size = new System.Drawing.Size(35, 20);
            this.txtSubnetMask4.TabIndex = 8;
            this.txtSubnetMask4.TextChanged += new System.EventHandler(this.txtIP234Add_TextChanged);
            this.txtSubnetMask4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubnetMask_KeyPress);
            // 
            // lblDG
            // 
            this.lblDG.AutoSize = true;
            this.lblDG.Location = new System.Drawing.Point(15, 208);
            this.lblDG.Name = "lblDG";
            this.lblDG.Tag = "Default Gateway";
            this.lblDG.Text = "Default Gateway";
            // 
            // txtDefault1
            // 
            this.txtDefault1.Location = new System.Drawing.Point(160, 205);
            this.txtDefault1.MaxLength = 3;
            this.txtDefault1.Name = "txtDefault1";
            this.txtDefault1.Size = new System.Drawing.Size(35, 20);
            this.txtDefault1.TabIndex = 9;
            this.txtDefault1.TextChanged += new System.EventHandler(this.txtIPAdd1_TextChanged);
            this.txtDefault1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefault_KeyPress);
            this.txtDefault1.Leave += new System.EventHandler(this.txtIPAdd_Leave);
            // 
            // txtDefault2
            // 
            this.txtDefault2.Location = new System.Drawing.Point(200, 205);
            this.txtDefault2.MaxLength = 3;
            this.txtDefault2.Name = "txtDefault2";
            this.txtDefault2.Size = new System.Drawing.Size(35, 20);
            this.txtDefault2.TabIndex = 10;
            this.txtDefault2.TextChanged += new System.EventHandler(this.txtIP234Add_TextChanged);
            this.txtDefault2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefault_KeyPress);
            // 
            // txtDefault3
            // 
            this.txtDefault3.Location = new System.Drawing.Point(240, 205);
            this.txtDefault3.MaxLength = 3;
            this.txtDefault3.Name = "txtDefault3";
            this.txtDefault3.Size = new System.Drawing.Size(35, 20);
            this.txtDefault3.TabIndex = 11;
            this.txtDefault3.TextChanged += new System.EventHandler(this.txtIP234Add_TextChanged);
            this.txtDefault3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefault_KeyPress);
            // 
            // txtDefault4
            // 
            this.txtDefault4.Location = new System.Drawing.Point(280, 205);
            this.txtDefault4.MaxLength = 3;
            this.txtDefault4.Name = "txtDefault4";
            this.txtDefault4.Size = new System.Drawing.Size(35, 20);
            this.txtDefault4.TabIndex = 12;
            this.txtDefault4.TextChanged += new System.EventHandler(this.txtIP234Add_TextChanged);
            this.txtDefault4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefault_KeyPress);
            this.txtDefault4.Leave += new System.EventHandler(this.txtIPAdd_Leave);
            // 
            // gpd2IPProtocolSetting
            // 
            this.gpd2IPProtocolSetting.Controls.Add(this.lbld2CPS);
            this.gpd2IPProtocolSetting.Controls.Add(this.lblpd2);
            this.gpd2IPProtocolSetting.Controls.Add(this.lblpDriverName2);
            this.gpd2IPProtocolSetting.Controls.Add(this.lblpv2);
            this.gpd2IPProtocolSetting.Controls.Add(this.lblpVersion2);
            this.gpd2IPProtocolSetting.Controls.Add(this.lblPort2);
            this.gpd2IPProtocolSetting.Controls.Add(this.txtPort);
            this.gpd2IPProtocolSetting.Controls.Add(this.lblTCPT);
            this.gpd2IPProtocolSetting.Controls.Add(this.txtTcpTimeout);
            this.gpd2IPProtocolSetting.Controls.Add(this.lbld2ms3);
            this.gpd2IPProtocolSetting.Controls.Add(this.lblRIPA);
            this.gpd2IPProtocolSetting.Controls.Add(this.txtRemoteIP1);
            this.gpd2IPProtocolSetting.Controls.Add(this.txtRemoteIP2);
            this.gpd2IPProtocolSetting.Controls.Add(this.txtRemoteIP3);
            this.gpd2IPProtocolSetting.Controls.Add(this.txtRemoteIP4);
            this.gpd2IPProtocolSetting.Controls.Add(this.lblRT2);
            this.gpd2IPProtocolSetting.Controls.Add(this.txtRespTimeout);
            this.gpd2IPProtocolSetting.Controls.Add(this.lbld2ms1);
            this.gpd2IPProtocolSetting.Controls.Add(this.lblDBPs2);
            this.gpd2IPProtocolSetting.Controls.Add(this.txtDelayBetweenPoll);
            this.gpd2IPProtocolSetting.Controls.Add(this.lbld2ms2);
            this.gpd2IPProtocolSetting.Controls.Add(this.lblRC2);
            this.gpd2IPProtocolSetting.Controls.Add(this.txtRetry);
            this.gpd2IPProtocolSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpd2IPProtocolSetting.Location = new System.Drawing.Point(0, 0);
            this.gpd2IPProtocolSetting.Name = "gpd2IPProtocolSetting";
            this.gpd2IPProtocolSetting.Size = new System.Drawing.Size(464, 445);
            this.gpd2IPProtocolSetting.TabIndex = 0;
            this.gpd2IPProtocolSetting.TabStop = false;
            this.gpd2IPProtocolSetting.Tag = "Protocol Settings";
            this.gpd2IPProtocolSetting.Text = "Protocol Settings";
            // 
            // lbld2CPS
            // 
            this.lbld2CPS.AutoSize = true;
            this.lbld2CPS.Location = new System.Drawing.Point(15, 25);
            this.lbld2CPS.Name = "lbld2CPS";
            this.lbld2CPS.Tag = "Configure Protocol Settings";
            this.lbld2CPS.Text = "Configure Protocol Settings";
            // 
            // lblpd2
            // 
            this.lblpd2.AutoSize = true;
            this.lblpd2.Location = new System.Drawing.Point(15, 55);
            this.lblpd2.Name = "lblpd2";
            this.lblpd2.Tag = "Driver Name";
            this.lblpd2.Text = "Driver Name";
            // 
            // lblpDriverName2
            // 
            this.lblpDriverName2.AutoSize = true;
            this.lblpDriverName2.Location = new System.Drawing.Point(160, 55);
            this.lblpDriverName2.Name = "lblpDriverName2";
            // 
            // lblpv2
            // 
            this.lblpv2.AutoSize = true;
            this.lblpv2.Location = new System.Drawing.Point(15, 85);
            this.lblpv2.Name = "lblpv2";
            this.lblpv2.Tag = "Version";
            this.lblpv2.Text = "Version";
            // 
            // lblpVersion2
            // 
            this.lblpVersion2.AutoSize = true;
            this.lblpVersion2.Location = new System.Drawing.Point(160, 85);
            this.lblpVersion2.Name = "lblpVersion2";
            // 
            // lblPort2
            // 
            this.lblPort2.AutoSize = true;
            this.lblPort2.Location = new System.Drawing.Point(15, 118);
            this.lblPort2.Name = "lblPort2";
            this.lblPort2.Tag = "Port";
            this.lblPort2.Text = "Port";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(160, 115);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(100, 20);
            this.txtPort.TabIndex = 0;
            this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllTextBox_KeyPress);
            this.txtPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtPort_Validating);
            // 
            // lblTCPT
            // 
            this.lblTCPT.AutoSize = true;
            this.lblTCPT.Location = new System.Drawing.Point(15, 148);
            this.lblTCPT.Name = "lblTCPT";
            this.lblTCPT.Tag = "TCP Timeout";
            this.lblTCPT.Text = "TCP Timeout";
            // 
            // txtTcpTimeout
            // 
            this.txtTcpTimeout.Location = new System.Drawing.Point(160, 145);
            this.txtTcpTimeout.MaxLength = 5;
            this.txtTcpTimeout.Name = "txtTcpTimeout";
            this.txtTcpTimeout.Size = new System.Drawing.Size(100, 20);
            this.txtTcpTimeout.TabIndex = 1;
            this.txtTcpTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllTextBox_KeyPress);
            this.txtTcpTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.txtTcpTimeout_Validating);
            // 
            // lbld2ms3
            // 
            this.lbld2ms3.AutoSize = true;
            this.lbld2ms3.Location = new System.Drawing.Point(266, 148);
            this.lbld2ms3.Name = "lbld2ms3";
            this.lbld2ms3.Tag = "sec";
            this.lbld2ms3.Text = "sec";
            // 
            // lblRIPA
            // 
            this.lblRIPA.AutoSize = true;
            this.lblRIPA.Location = new System.Drawing.Point(15, 178);
            this.lblRIPA.Name = "lblRIPA";
            this.lblRIPA.Tag = "Remote IP Address";
            this.lblRIPA.Text = "Remote IP Address";
            // 
            // txtRemoteIP1
            // 
            this.txtRemoteIP1.Location = new System.Drawing.Point(160, 175);
            this.txtRemoteIP1.MaxLength = 3;
            this.txtRemoteIP1.Name = "txtRemoteIP1";
            this.txtRemoteIP1.Size = new System.Drawing.Size(35, 20);
            this.txtRemoteIP1.TabIndex = 2;
            this.txtRemoteIP1.TextChanged += new System.EventHandler(this.txtIPAdd1_TextChanged);
            this.txtRemoteIP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAdd_KeyPress);
            this.txtRemoteIP1.Leave += new System.EventHandler(this.txtIPAdd_Leave);
            // 
            // txtRemoteIP2
            // 
            this.txtRemoteIP2.Location = new System.Drawing.Point(200, 175);
            this.txtRemoteIP2.MaxLength = 3;
            this.txtRemoteIP2.Name = "txtRemoteIP2";
            this.txtRemoteIP2.Size = new System.Drawing.Size(35, 20);
            this.txtRemoteIP2.TabIndex = 3;
            this.txtRemoteIP2.TextChanged += new System.EventHandler(this.txtIP234Add_TextChanged);
            this.txtRemoteIP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAdd_KeyPress);
            // 
            // txtRemoteIP3
            // 
            this.txtRemoteIP3.Location = new System.Drawing.Point(240, 175);
            this.txtRemoteIP3.MaxLength = 3;
            this.txtRemoteIP3.Name = "txtRemoteIP3";
            this.txtRemoteIP3.Size = new System.Drawing.Size(35, 20);
            this.txtRemoteIP3.TabIndex = 4;
            this.txtRemoteIP3.TextChanged += new System.EventHandler(this.txtIP234Add_TextChanged);
            this.txtRemoteIP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAdd_KeyPress);
            // 
            // txtRemoteIP4
            // 
            this.txtRemoteIP4.Location = new System.Drawing.Point(280, 175);
            this.txtRemoteIP4.MaxLength = 3;
            this.txtRemoteIP4.Name = "txtRemoteIP4";
            this.txtRemoteIP4.Size = new System.Drawing.Size(35, 20);
            this.txtRemoteIP4.TabIndex = 5;
            this.txtRemoteIP4.TextChanged += new System.EventHandler(this.txtIPAdd4_TextChanged);
            this.txtRemoteIP4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAdd_KeyPress);
            this.txtRemoteIP4.Leave += new System.EventHandler(this.txtIPAdd_Leave);
            // 
            // lblRT2
            // 
            this.lblRT2.AutoSize = true;
            this.lblRT2.Location = new System.Drawing.Point(15, 208);
            this.lblRT2.Name = "lblRT2";
            this.lblRT2.Tag = "Response Timeout";
            this.lblRT2.Text = "Response Timeout";
            // 
            // txtRespTimeout
            // 
            this.txtRespTimeout.Location = new System.Drawing.Point(160, 205);
            this.txtRespTimeout.MaxLength = 5;
            this.txtRespTimeout.Name = "txtRespTimeout";
            this.txtRespTimeout.Size = new System.Drawing.Size(100, 20);
            this.txtRespTimeout.TabIndex = 6;
            this.txtRespTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllTextBox_KeyPress);
            this.txtRespTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.txtRespTimeout_Validating);
            // 
            // lbld2ms1
            // 
            this.lbld2ms1.AutoSize = true;
            this.lbld2ms1.Location = new System.Drawing.Point(266, 208);
            this.lbld2ms1.Name = "lbld2ms1";
            this.lbld2ms1.Tag = "ms";
            this.lbld2ms1.Text = "ms";
            // 
            // lblDBPs2
            // 
            this.lblDBPs2.AutoSize = true;
            this.lblDBPs2.Location = new System.Drawing.Point(15, 238);
            this.lblDBPs2.Name = "lblDBPs2";
            this.lblDBPs2.Tag = "Delay Between Polls";
            this.lblDBPs2.Text = "Delay Between Polls";
            // 
            // txtDelayBetweenPoll
            // 
            this.txtDelayBetweenPoll.Location = new System.Drawing.Point(160, 235);
            this.txtDelayBetweenPoll.MaxLength = 5;
            this.txtDelayBetweenPoll.Name = "txtDelayBetweenPoll";
            this.txtDelayBetweenPoll.Size = new System.Drawing.Size(100, 20);
            this.txtDelayBetweenPoll.TabIndex = 7;
            this.txtDelayBetweenPoll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllTextBox_KeyPress);
            this.txtDelayBetweenPoll.Validating += new System.ComponentModel.CancelEventHandler(this.txtDelayBetweenPoll_Validating);
            // 
            // lbld2ms2
            // 
            this.lbld2ms2.AutoSize = true;
            this.lbld2ms2.Location = new System.Drawing.Point(266, 238);
            this.lbld2ms2.Name = "lbld2ms2";
            this.lbld2ms2.Tag = "ms";
            this.lbld2ms2.Text = "ms";
            // 
            // lblRC2
            // 
            this.lblRC2.AutoSize = true;
            this.lblRC2.Location = new System.Drawing.Point(15, 268);
            this.lblRC2.Name = "lblRC2";
            this.lblRC2.Tag = "Retry Count";
            this.lblRC2.Text = "Retry Count";
            // 
            // txtRetry
            // 
            this.txtRetry.Location = new System.Drawing.Point(160, 265);
            this.txtRetry.MaxLength = 5;
            this.txtRetry.Name = "txtRetry";
            this.txtRetry.Size = new System.Drawing.Size(100, 20);
            this.txtRetry.TabIndex = 8;
            this.txtRetry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllTextBox_KeyPress);
            this.txtRetry.Validating += new System.ComponentModel.CancelEventHandler(this.txtRetry_Validating);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtModuleName);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Location = new System.Drawing.Point(15, 15);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(450, 85);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "Module";
            this.groupBox3.Text = "Module";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 30);
            this.label3.Name = "label3";
            this.label3.Tag = "Module Name";
            this.label3.Text = "Module Name";
            // 
            // txtModuleName
            // 
            this.txtModuleName.Location = new System.Drawing.Point(160, 27);
            this.txtModuleName.MaxLength = 40;
            this.txtModuleName.Name = "txtModuleName";
            this.txtModuleName.Size = new System.Drawing.Size(270, 20);
            this.txtModuleName.TabIndex = 0;
            this.txtModuleName.TextChanged += new System.EventHandler(this.txtModuleName_TextChanged);
            this.txtModuleName.Enter += new System.EventHandler(this.txtModuleName_Enter);
            this.txtModuleName.Validating += new System.ComponentModel.CancelEventHandler(this.txtModuleName_Validating);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(160, 55);
            this.label8.Name = "label8";
            this.label8.Tag = "Maximum 40 characters";
            this.label8.Text = "Maximum 40 characters";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblNewPassword);
            this.groupBox4.Controls.Add(this.txtNewPassword);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.txtConfirmNewPassword);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Location = new System.Drawing.Point(15, 110);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(450, 115);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "Password";
            this.groupBox4.Text = "Password";
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Location = new System.Drawing.Point(15, 30);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Tag = "New Password";
            this.lblNewPassword.Text = "New Password";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(160, 27);
            this.txtNewPassword.MaxLength = 10;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(150, 20);
            this.txtNewPassword.TabIndex = 0;
            this.txtNewPassword.Leave += new System.EventHandler(this.txtNewPassword_Leave);
            this.txtNewPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewPassword_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 60);
            this.label5.Name = "label5";
            this.label5.Tag = "Confirm New Password";
            this.label5.Text = "Confirm New Password";
            // 
            // txtConfirmNewPassword
            // 
            this.txtConfirmNewPassword.Location = new System.Drawing.Point(160, 57);
            this.txtConfirmNewPassword.MaxLength = 10;
            this.txtConfirmNewPassword.Name = "txtConfirmNewPassword";
            this.txtConfirmNewPassword.PasswordChar = '*';
            this.txtConfirmNewPassword.Size = new System.Drawing.Size(150, 20);
            this.txtConfirmNewPassword.TabIndex = 1;
            this.txtConfirmNewPassword.Leave += new System.EventHandler(this.txtNewPassword_Leave);
            this.txtConfirmNewPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewPassword_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(160, 85);
            this.label9.Name = "label9";
            this.label9.Tag = "4 to 10 characters: A-Z, a-z, 0-9 or _";
            this.label9.Text = "4 to 10 characters: A-Z, a-z, 0-9 or _";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnRestoreDefault);
            this.groupBox2.Location = new System.Drawing.Point(15, 235);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(450, 60);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "Default Settings";
            this.groupBox2.Text = "Default Settings";
            // 
            // btnRestoreDefault
            // 
            this.btnRestoreDefault.Location = new System.Drawing.Point(15, 23);
            this.btnRestoreDefault.Name = "btnRestoreDefault";
            this.btnRestoreDefault.Size = new System.Drawing.Size(150, 23);
            this.btnRestoreDefault.TabIndex = 0;
            this.btnRestoreDefault.Tag = "Restore To Default";
            this.btnRestoreDefault.Text = "Restore To Default";
            this.btnRestoreDefault.UseVisualStyleBackColor = true;
            this.btnRestoreDefault.Click += new System.EventHandler(this.btnRestoreDefault_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.splitContainer3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(936, 270);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "Device Locator";
            this.groupBox1.Text = "Device Locator";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(3, 16);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.dgLocator);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.lblNote);
            this.splitContainer3.Panel2.Controls.Add(this.btnRefresh);
            this.splitContainer3.Size = new System.Drawing.Size(930, 251);
            this.splitContainer3.SplitterDistance = 212;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer3.TabStop = false;
            // 
            // dgLocator
            // 
            this.dgLocator.AllowUserToAddRows = false;
            this.dgLocator.AllowUserToDeleteRows = false;
            this.dgLocator.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgLocator.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgLocator.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgLocator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgLocator.Location = new System.Drawing.Point(0, 0);
            this.dgLocator.MultiSelect = false;
            this.dgLocator.Name = "dgLocator";
            this.dgLocator.ReadOnly = true;
            this.dgLocator.RowHeadersVisible = false;
            this.dgLocator.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgLocator.Size = new System.Drawing.Size(930, 212);
            this.dgLocator.TabIndex = 0;
            this.dgLocator.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLocator_CellClick);
            this.dgLocator.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLocator_CellEnter);
            this.dgLocator.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgLocator_DataError);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(3, 11);
            this.lblNote.Name = "lblNote";
            this.lblNote.Tag = "Note: Click a device in the list to use its MAC and IP address.";
            this.lblNote.Text = "Note: Click a device in the list to use its MAC and IP address.";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(852, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Tag = "Refresh";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // gpIPMACBox
            // 
            this.gpIPMACBox.Controls.Add(this.gpMAC_IP);
            this.gpIPMACBox.Controls.Add(this.grbNetwork);
            this.gpIPMACBox.Controls.Add(this.label11);
            this.gpIPMACBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gpIPMACBox.Location = new System.Drawing.Point(3, 273);
            this.gpIPMACBox.Name = "gpIPMACBox";
            this.gpIPMACBox.Size = new System.Drawing.Size(936, 135);
            this.gpIPMACBox.TabIndex = 1;
            this.gpIPMACBox.TabStop = false;
            this.gpIPMACBox.Tag = "Device Configuration";
            this.gpIPMACBox.Text = "Device Configuration";
            // 
            // gpMAC_IP
            // 
            this.gpMAC_IP.Controls.Add(this.pnlMACIP);
            this.gpMAC_IP.Location = new System.Drawing.Point(10, 20);
            this.gpMAC_IP.Name = "gpMAC_IP";
            this.gpMAC_IP.Size = new System.Drawing.Size(420, 80);
            this.gpMAC_IP.TabIndex = 0;
            this.gpMAC_IP.TabStop = false;
            this.gpMAC_IP.Tag = "Device Address";
            this.gpMAC_IP.Text = "Device Address";
            // 
            // pnlMACIP
            // 
            this.pnlMACIP.Controls.Add(this.label1);
            this.pnlMACIP.Controls.Add(this.txtMacAddChar1);
            this.pnlMACIP.Controls.Add(this.txtMacAddChar2);
            this.pnlMACIP.Controls.Add(this.txtMacAddChar3);
            this.pnlMACIP.Controls.Add(this.txtMacAddChar4);
            this.pnlMACIP.Controls.Add(this.txtMacAddChar5);
            this.pnlMACIP.Controls.Add(this.txtMacAddChar6);
            this.pnlMACIP.Controls.Add(this.label2);
            this.pnlMACIP.Controls.Add(this.txtIPAddChar1);
            this.pnlMACIP.Controls.Add(this.label4);
            this.pnlMACIP.Controls.Add(this.txtIPAddChar2);
            this.pnlMACIP.Controls.Add(this.label6);
            this.pnlMACIP.Controls.Add(this.txtIPAddChar3);
            this.pnlMACIP.Controls.Add(this.label7);
            this.pnlMACIP.Controls.Add(this.txtIPAddChar4);
            this.pnlMACIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMACIP.Location = new System.Drawing.Point(3, 16);
            this.pnlMACIP.Name = "pnlMACIP";
            this.pnlMACIP.Size = new System.Drawing.Size(414, 61);
            this.pnlMACIP.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Tag = "MAC Address";
            this.label1.Text = "MAC Address";
            // 
            // txtMacAddChar1
            // 
            this.txtMacAddChar1.Location = new System.Drawing.Point(110, 6);
            this.txtMacAddChar1.MaxLength = 2;
            this.txtMacAddChar1.Name = "txtMacAddChar1";
            this.txtMacAddChar1.Size = new System.Drawing.Size(30, 20);
            this.txtMacAddChar1.TabIndex = 0;
            this.txtMacAddChar1.TextChanged += new System.EventHandler(this.txtMacAddChar_TextChanged);
            this.txtMacAddChar1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMacAddChar_KeyPress);
            this.txtMacAddChar1.ModifiedChanged += new System.EventHandler(this.txtMacAddChar1_ModifiedChanged);
            // 
            // txtMacAddChar2
            // 
            this.txtMacAddChar2.Location = new System.Drawing.Point(145, 6);
            this.txtMacAddChar2.MaxLength = 2;
            this.txtMacAddChar2.Name = "txtMacAddChar2";
            this.txtMacAddChar2.Size = new System.Drawing.Size(30, 20);
            this.txtMacAddChar2.TabIndex = 1;
            this.txtMacAddChar2.TextChanged += new System.EventHandler(this.txtMacAddChar_TextChanged);
            this.txtMacAddChar2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMacAddChar_KeyPress);
            this.txtMacAddChar2.ModifiedChanged += new System.EventHandler(this.txtMacAddChar1_ModifiedChanged);
            // 
            // txtMacAddChar3
            // 
            this.txtMacAddChar3.Location = new System.Drawing.Point(180, 6);
            this.txtMacAddChar3.MaxLength = 2;
            this.txtMacAddChar3.Name = "txtMacAddChar3";
            this.txtMacAddChar3.Size = new System.Drawing.Size(30, 20);
            this.txtMacAddChar3.TabIndex = 2;
            this.txtMacAddChar3.TextChanged += new System.EventHandler(this.txtMacAddChar_TextChanged);
            this.txtMacAddChar3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMacAddChar_KeyPress);
            this.txtMacAddChar3.ModifiedChanged += new System.EventHandler(this.txtMacAddChar1_ModifiedChanged);
            // 
            // txtMacAddChar4
            // 
            this.txtMacAddChar4.Location = new System.Drawing.Point(215, 6);
            this.txtMacAddChar4.MaxLength = 2;
            this.txtMacAddChar4.Name = "txtMacAddChar4";
            this.txtMacAddChar4.Size = new System.Drawing.Size(30, 20);
            this.txtMacAddChar4.TabIndex = 3;
            this.txtMacAddChar4.TextChanged += new System.EventHandler(this.txtMacAddChar_TextChanged);
            this.txtMacAddChar4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMacAddChar_KeyPress);
            this.txtMacAddChar4.ModifiedChanged += new System.EventHandler(this.txtMacAddChar1_ModifiedChanged);
            // 
            // txtMacAddChar5
            // 
            this.txtMacAddChar5.Location = new System.Drawing.Point(250, 6);
            this.txtMacAddChar5.MaxLength = 2;
            this.txtMacAddChar5.Name = "txtMacAddChar5";
            this.txtMacAddChar5.Size = new System.Drawing.Size(30, 20);
            this.txtMacAddChar5.TabIndex = 4;
            this.txtMacAddChar5.TextChanged += new System.EventHandler(this.txtMacAddChar_TextChanged);
            this.txtMacAddChar5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMacAddChar_KeyPress);
            this.txtMacAddChar5.ModifiedChanged += new System.EventHandler(this.txtMacAddChar1_ModifiedChanged);
            // 
            // txtMacAddChar6
            // 
            this.txtMacAddChar6.Location = new System.Drawing.Point(285, 6);
            this.txtMacAddChar6.MaxLength = 2;
            this.txtMacAddChar6.Name = "txtMacAddChar6";
            this.txtMacAddChar6.Size = new System.Drawing.Size(30, 20);
            this.txtMacAddChar6.TabIndex = 5;
            this.txtMacAddChar6.TextChanged += new System.EventHandler(this.txtMacAddChar_TextChanged);
            this.txtMacAddChar6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMacAddChar_KeyPress);
            this.txtMacAddChar6.ModifiedChanged += new System.EventHandler(this.txtMacAddChar1_ModifiedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 36);
            this.label2.Name = "label2";
            this.label2.Tag = "IP Address";
            this.label2.Text = "IP Address";
            // 
            // txtIPAddChar1
            // 
            this.txtIPAddChar1.Location = new System.Drawing.Point(110, 33);
            this.txtIPAddChar1.MaxLength = 3;
            this.txtIPAddChar1.Name = "txtIPAddChar1";
            this.txtIPAddChar1.Size = new System.Drawing.Size(35, 20);
            this.txtIPAddChar1.TabIndex = 6;
            this.txtIPAddChar1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddChar_KeyPress);
            this.txtIPAddChar1.ModifiedChanged += new System.EventHandler(this.txtIPAddChar1_ModifiedChanged);
            this.txtIPAddChar1.Validating += new System.ComponentModel.CancelEventHandler(this.txtIPAddChar1_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(146, 36);
            this.label4.Name = "label4";
            this.label4.Text = ".";
            // 
            // txtIPAddChar2
            // 
            this.txtIPAddChar2.Location = new System.Drawing.Point(155, 33);
            this.txtIPAddChar2.MaxLength = 3;
            this.txtIPAddChar2.Name = "txtIPAddChar2";
            this.txtIPAddChar2.Size = new System.Drawing.Size(35, 20);
            this.txtIPAddChar2.TabIndex = 7;
            this.txtIPAddChar2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddChar_KeyPress);
            this.txtIPAddChar2.ModifiedChanged += new System.EventHandler(this.txtIPAddChar1_ModifiedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(191, 36);
            this.label6.Name = "label6";
            this.label6.Text = ".";
            // 
            // txtIPAddChar3
            // 
            this.txtIPAddChar3.Location = new System.Drawing.Point(200, 33);
            this.txtIPAddChar3.MaxLength = 3;
            this.txtIPAddChar3.Name = "txtIPAddChar3";
            this.txtIPAddChar3.Size = new System.Drawing.Size(35, 20);
            this.txtIPAddChar3.TabIndex = 8;
            this.txtIPAddChar3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddChar_KeyPress);
            this.txtIPAddChar3.ModifiedChanged += new System.EventHandler(this.txtIPAddChar1_ModifiedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(236, 36);
            this.label7.Name = "label7";
            this.label7.Text = ".";
            // 
            // txtIPAddChar4
            // 
            this.txtIPAddChar4.Location = new System.Drawing.Point(245, 33);
            this.txtIPAddChar4.MaxLength = 3;
            this.txtIPAddChar4.Name = "txtIPAddChar4";
            this.txtIPAddChar4.Size = new System.Drawing.Size(35, 20);
            this.txtIPAddChar4.TabIndex = 9;
            this.txtIPAddChar4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddChar_KeyPress);
            this.txtIPAddChar4.ModifiedChanged += new System.EventHandler(this.txtIPAddChar1_ModifiedChanged);
            // 
            // grbNetwork
            // 
            this.grbNetwork.Controls.Add(this.panel2);
            this.grbNetwork.Location = new System.Drawing.Point(440, 20);
            this.grbNetwork.Name = "grbNetwork";
            this.grbNetwork.Size = new System.Drawing.Size(250, 80);
            this.grbNetwork.TabIndex = 1;
            this.grbNetwork.TabStop = false;
            this.grbNetwork.Tag = "Network";
            this.grbNetwork.Text = "Network";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbtLocal);
            this.panel2.Controls.Add(this.rbtGlobal);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(244, 61);
            this.panel2.TabIndex = 0;
            // 
            // rbtLocal
            // 
            this.rbtLocal.AutoSize = true;
            this.rbtLocal.Checked = true;
            this.rbtLocal.Location = new System.Drawing.Point(10, 8);
            this.rbtLocal.Name = "rbtLocal";
            this.rbtLocal.TabIndex = 0;
            this.rbtLocal.TabStop = true;
            this.rbtLocal.Tag = "Local";
            this.rbtLocal.Text = "Local";
            this.rbtLocal.UseVisualStyleBackColor = true;
            // 
            // rbtGlobal
            // 
            this.rbtGlobal.AutoSize = true;
            this.rbtGlobal.Location = new System.Drawing.Point(10, 33);
            this.rbtGlobal.Name = "rbtGlobal";
            this.rbtGlobal.TabIndex = 1;
            this.rbtGlobal.Tag = "Global";
            this.rbtGlobal.Text = "Global";
            this.rbtGlobal.UseVisualStyleBackColor = true;
            this.rbtGlobal.CheckedChanged += new System.EventHandler(this.rbtGlobal_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 110);
            this.label11.Name = "label11";
            this.label11.Tag = "This should be the IP address of device which is on the local network.";
            this.label11.Text = "This should be the IP address of device which is on the local network.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnConfigure);
            this.panel1.Controls.Add(this.btnAbort);
            this.panel1.Controls.Add(this.pbImage);
            this.panel1.Controls.Add(this.lblDownload);
            this.panel1.Controls.Add(this.pbDownload);
            this.panel1.Controls.Add(this.lblProgress);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 408);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(936, 40);
            this.panel1.TabIndex = 2;
            // 
            // btnConfigure
            // 
            this.btnConfigure.Location = new System.Drawing.Point(3, 8);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(100, 23);
            this.btnConfigure.TabIndex = 0;
            this.btnConfigure.Tag = "Configure";
            this.btnConfigure.Text = "Configure";
            this.btnConfigure.UseVisualStyleBackColor = true;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // btnAbort
            // 
            this.btnAbort.Enabled = false;
            this.btnAbort.Location = new System.Drawing.Point(109, 8);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(75, 23);
            this.btnAbort.TabIndex = 1;
            this.btnAbort.Tag = "Abort";
            this.btnAbort.Text = "Abort";
            this.btnAbort.UseVisualStyleBackColor = true;
            // 
            // pbImage
            // 
            this.pbImage.Image = global::ProjGateway.Properties.Resources.ajax_loader6;
            this.pbImage.Location = new System.Drawing.Point(190, 6);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(28, 28);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbImage.TabIndex = 2;
            this.pbImage.TabStop = false;
            this.pbImage.Visible = false;
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.Location = new System.Drawing.Point(224, 13);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Visible = false;
            // 
            // pbDownload
            // 
            this.pbDownload.Location = new System.Drawing.Point(360, 9);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new System.Drawing.Size(300, 21);
            this.pbDownload.TabIndex = 3;
            this.pbDownload.Visible = false;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(666, 13);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnBack);
            this.flowLayoutPanel1.Controls.Add(this.plnEdit);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 517);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(950, 45);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(867, 8);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 1;
            this.btnBack.Tag = "Back";
            this.btnBack.Text = "<< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // plnEdit
            // 
            this.plnEdit.Controls.Add(this.lblNotApplicable);
            this.plnEdit.Controls.Add(this.btnUpadate);
            this.plnEdit.Controls.Add(this.btnOK);
            this.plnEdit.Controls.Add(this.btnCancel);
            this.plnEdit.Location = new System.Drawing.Point(521, 8);
            this.plnEdit.Name = "plnEdit";
            this.plnEdit.Size = new System.Drawing.Size(340, 29);
            this.plnEdit.TabIndex = 0;
            // 
            // lblNotApplicable
            // 
            this.lblNotApplicable.AutoSize = true;
            this.lblNotApplicable.Location = new System.Drawing.Point(3, 8);
            this.lblNotApplicable.Name = "lblNotApplicable";
            this.lblNotApplicable.Tag = "Not Applicable";
            this.lblNotApplicable.Text = "Not Applicable";
            this.lblNotApplicable.Visible = false;
            // 
            // btnUpadate
            // 
            this.btnUpadate.Location = new System.Drawing.Point(100, 3);
            this.btnUpadate.Name = "btnUpadate";
            this.btnUpadate.Size = new System.Drawing.Size(75, 23);
            this.btnUpadate.TabIndex = 0;
            this.btnUpadate.Tag = "Update";
            this.btnUpadate.Text = "Update";
            this.btnUpadate.UseVisualStyleBackColor = true;
            this.btnUpadate.Click += new System.EventHandler(this.btnUpadate_Click);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(181, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "OK";
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(262, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "Cancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 572);
            this.ControlBox = false;
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDownload";
            this.Padding = new System.Windows.Forms.Padding(10, 40, 10, 10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "BlankSpace";
            this.Load += new System.EventHandler(this.frmDownload_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDownload_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDownload_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDownload_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmDownload_KeyPress);
            this.tabMain.ResumeLayout(false);
            this.tabpageDriver1.ResumeLayout(false);
            this.tabpageDriver2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tbConfiguration.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.gpd1SerialPortSetting.ResumeLayout(false);
            this.gpd1SerialPortSetting.PerformLayout();
            this.gpd1ProtocolSetting.ResumeLayout(false);
            this.gpd1ProtocolSetting.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.gpd2IPAddressSetting.ResumeLayout(false);
            this.gpd2IPAddressSetting.PerformLayout();
            this.gpd2IPProtocolSetting.ResumeLayout(false);
            this.gpd2IPProtocolSetting.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.gpIPMACBox.ResumeLayout(false);
            this.gpIPMACBox.PerformLayout();
            this.gpMAC_IP.ResumeLayout(false);
            this.pnlMACIP.ResumeLayout(false);
            this.pnlMACIP.PerformLayout();
            this.grbNetwork.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.plnEdit.ResumeLayout(false);
            this.plnEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgLocator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
