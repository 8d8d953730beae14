/*
 * Runs the final download step of the gateway setup wizard. On load it pulls the current
 * configuration from clsGlobalVariables.ogAppdata into the driver tabs, fills the MAC/IP and
 * module name fields, and makes the tabs read-only when the project file is read-only. Configure
 * checks the addresses, asks for confirmation, validates the firmware and driver files, and then
 * sends firmware, optional mapping data and settings through a new clsDownloadOpration per stage.
 * The key-press, text-changed and validating handlers filter input, move focus between the address
 * octet boxes, and clamp numeric fields into range. Back returns to an earlier wizard window
 * chosen from the global protocol and mode flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ProjGateway
{
    public partial class frmDownload : Form
    {
        #region //Global Declarations


        #region ipModeConstants
        //For IP Mode 
        public const int STATIC_IP = 0;
        /// <summary>
        /// These values match the item indexes of cboIpMode, which cboIpMode_SelectedIndexChanged
        /// compares against SelectedIndex.
        /// </summary>
        public const int DSCP_AUTO_IP = 1;
        public const int AUTO_IP = 2;
        #endregion

        #region messageList

        /// <summary>
        /// Digit strings joined to build defaults in the validating handlers, so MSG_ONE + MSG_ZERO
        /// + MSG_ZERO gives "100".
        /// </summary>
        private const string MSG_ONE = "1";
        private const string MSG_ZERO = "0";
        private const string MSG_MAX_255 = "255";
        private const string MSG_MAX_254 = "254";
        private const string MSG_MAX_223 = "223";
        #endregion

        /// <summary>
        /// Created in the constructor right after InitializeComponent.
        /// </summary>
        System.Timers.Timer tmrTimeOutForRefresh;
        #endregion
        #region Form controll
        //Form controll
        public bool blnEditMode;
        #endregion

        #region Controls
        /// <summary>
        /// Designer-built controls, created and laid out by InitializeComponent in the constructor.
        /// </summary>
        internal Button btnBack;
        private GroupBox gpIPMACBox;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label8;
        private Label label9;
        private Button btnOK;
        private Button btnCancel;
        private Button btnUpadate;
        private GroupBox gpMAC_IP;
        private Label label1;
        private TextBox txtMacAddChar1;
        private TextBox txtMacAddChar2;
        private TextBox txtMacAddChar3;
        private TextBox txtMacAddChar4;
        private TextBox txtMacAddChar5;
        private TextBox txtMacAddChar6;
        private Label label2;
        private TextBox txtIPAddChar1;
        private Label label4;
        private TextBox txtIPAddChar2;
        private Label label6;
        private TextBox txtIPAddChar3;
        private Label label7;
        private TextBox txtIPAddChar4;
        private SplitContainer splitContainer1;
        private GroupBox gpd1SerialPortSetting;
        private ComboBox cboParityValue;
        private ComboBox cboPortValue;
        private Label lblCSPS1;
        private Label lblbits;
        private Label lblbitschar;
        private Label lblbitssec;
        private ComboBox cboParity;
        private ComboBox cboStopBit;
        private ComboBox cboDataSize;
        private ComboBox cboBoudRate;
        private ComboBox cboPort;
        private Label lblPort1;
        private Label lblBaud1;
        private Label lblData1;
        private Label lblParity1;
        private Label lblStop1;
        private Label lblsVersion1;
        private Label lblsDriverName1;
        private Label lblsv1;
        private Label lblsd1;
        private GroupBox gpd1ProtocolSetting;
        private TextBox txtTimeout;
        private TextBox txtDelay;
        private TextBox txtRetryCount;
        private TextBox txtMaxNode;
        private TextBox txtSlaveID;
        private Label lblPS1;
        private Label lblpMN;
        private Label lblpDBPs;
        private Label lblpVersion1;
        private Label lblpDriverName1;
        private Label lblpms1;
        private Label lblpms;
        private Label lblpSI;
        private Label lblpRC;
        private Label lblpRT;
        private Label lblpv1;
        private Label lblpd1;
        private SplitContainer splitContainer2;
        private GroupBox gpd2IPProtocolSetting;
        private TextBox txtRemoteIP4;
        private TextBox txtRemoteIP3;
        private TextBox txtRemoteIP2;
        private TextBox txtRemoteIP1;
        private Label lbld2ms3;
        private TextBox txtTcpTimeout;
        private TextBox txtDelayBetweenPoll;
        private TextBox txtRetry;
        private TextBox txtRespTimeout;
        private TextBox txtPort;
        private Label lblPort2;
        private Label lbld2CPS;
        private Label lblRC2;
        private Label lblRT2;
        private Label lblpVersion2;
        private Label lblpDriverName2;
        private Label lbld2ms2;
        private Label lbld2ms1;
        private Label lblRIPA;
        private Label lblDBPs2;
        private Label lblTCPT;
        private Label lblpv2;
        private Label lblpd2;
        private GroupBox gpd2IPAddressSetting;
        private TextBox txtDefault4;
        private TextBox txtDefault3;
        private TextBox txtDefault2;
        private TextBox txtDefault1;
        private TextBox txtSubnetMask4;
        private TextBox txtSubnetMask3;
        private TextBox txtSubnetMask2;
        private TextBox txtSubnetMask1;
        private TextBox txtIPAdd4;
        private TextBox txtIPAdd3;
        private TextBox txtIPAdd2;
        private Label lblCIAS;
        private TextBox txtIPAdd1;
        private Label lbliVersion2;
        private Label lbliDriverName2;
        private Label lbliv2;
        private Label lblid2;
        /// <summary>
        /// The selected index is read as one of the IP mode constants above.
        /// </summary>
        private ComboBox cboIpMode;
        private Label lblIPM;
        private Label lblIPA;
        private Label lblDG;
        private Label lblSM;
        private GroupBox groupBox4;
        private Label lblNewPassword;
        private GroupBox groupBox3;
        private TextBox txtModuleName;
        private Label label3;
        private Panel pnlMACIP;
        private Panel panel1;
        public Label lblProgress;
        public ProgressBar pbDownload;
        private Label lblDownload;
        private GroupBox groupBox1;
        public DataGridView dgLocator;
        private Button btnRefresh;
        private Label lblNote;
        private GroupBox groupBox2;
        private Button btnRestoreDefault;
        private TextBox txtConfirmNewPassword;
        private TextBox txtNewPassword;
        private Label label5;
        private TabPage tbConfiguration;
        private SplitContainer splitContainer3;
        private Panel plnEdit;
        private Label lblNotApplicable;
        internal Button btnAbort;
        internal Button btnConfigure;
        private Label label11;
        public PictureBox pbImage;
        public TabControl tabMain;
        public TabPage tabpageDriver1;
        public TabPage tabpageDriver2;
        public TabPage tabPage1;
        private Panel panel2;
        private RadioButton rbtGlobal;
        private RadioButton rbtLocal;
        private GroupBox grbNetwork;
        #endregion

        /// <summary>
        /// Looks up localized text by key from the ProjGateway.Strings resources in the assembly
        /// that contains frmMain.
        /// </summary>
        private System.Resources.ResourceManager ResrcF = new System.Resources.ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);
        private clsUpdateLanguage UpdateLanguage = new clsUpdateLanguage();
        internal bool blnStartPassword = false;
        internal string strmPassword = "";
        private string strmModuleName = "";
        private System.ComponentModel.IContainer components = null;

        public frmDownload()
        {
            InitializeComponent();
            tmrTimeOutForRefresh = new System.Timers.Timer();
        }

        /// <summary>
        /// Reads the MAC/IP fields back first, so this happens on every route out. It then opens
        /// the previous wizard window. With a protocol and transparent mode not 1, the background
        /// block window opens when background mode is 1, and otherwise the mappings window. With
        /// transparent mode 1 it opens protocol selection, and without a protocol it opens product
        /// selection. Each target form is created on Program.frmMain only if null, so an existing
        /// instance is reused.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            GetMAC_IP_AddressInfo();

            if (clsGlobalVariables.blngWithProtocol)
            {
                if(clsGlobalVariables.btgTransparentMode != 1 )
                {
                    if (clsGlobalVariables.btgBackgroundMode == 1)
                    {
                        if (Program.frmMain.frmBackGroundBlock == null)
                        {
                            Program.frmMain.frmBackGroundBlock = new frmBackgroundBlock();
                        }
                        clsGeneralFunction.ShowBackgroundBlockWindow();
                        this.Close();
                    }
                    else
                    {
                        if (Program.frmMain.frmMappings == null)
                        {
                            Program.frmMain.frmMappings = new frmMappings();
                        }
                        clsGeneralFunction.ShowMappingWindow();
                        this.Close();
                    }
                }
                else
                {
                    if (Program.frmMain.frmProtocolSelection == null)
                    {
                        Program.frmMain.frmProtocolSelection = new frmProtocolSelection();
                    }
                    clsGeneralFunction.ShowProtocolWindow();
                    this.Close();
                }
            }
            else
            {

                if (Program.frmMain.frmProductSelection == null)
                {
                    Program.frmMain.frmProductSelection = new frmProductSelection();
                }
                clsGeneralFunction.ShowProductWindow();
                this.Close();
            }
        }

        /// <summary>
        /// Loads the form in order: fixed UI culture and resource text, address fields, global
        /// transparent mode copied into the config block, data binding for the device grid, then
        /// driver tabs for product 0 only, and last the read-only check on the project file.
        /// </summary>
        private void frmDownload_Load(object sender, EventArgs e)
        {
            //Keep the save flag unchanged while loading
            bool blnSaveFlage = clsGlobalVariables.blnSaveFlage;

            dgLocator.Focus();

            // Forcing en-US before LoadResStrings makes the resource text load in English whatever
            // the machine culture is.
            string szCurrentCulture = "en-US";

            System.Threading.Thread.CurrentThread.CurrentUICulture =

            new System.Globalization.CultureInfo(szCurrentCulture);


            //Update language
            UpdateLanguage.LoadResStrings(this);

            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than the one that created it.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            SetMAC_IPAddressInfo();
            clsGeneralFunction.MainMenuEnable(true);

            /* Copiying data into application blocks */
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omFWGenSettings.btmTransparentMode = clsGlobalVariables.btgTransparentMode;
            /* Enable All Controls Of Setting Form */
            EnableControls(true);

            // Binds dgLocator to the locator's device list so the grid reflects discovered
            // devices.
            clsGlobalVariables.ogAppdata.omLocatorInfo.SetDevicePropertiesBinding(dgLocator);

            // Only product index 0 has driver settings. Any other product loses the three driver
            // tabs and the Update, OK and Cancel buttons.
            if (clsGlobalVariables.ogAppdata.omProductInfo.ProductIndex == 0)
            {
                this.tabMain.Enabled = true;

                /* Driver 1 Settings */
                Driver1AssignValueToControl();
                lblsDriverName1.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
                lblpDriverName1.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
                Driver1SetData();
                /* Driver 2 Settings */
                Driver2AssignValueToControl();
                lbliDriverName2.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
                lblpDriverName2.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
                Driver2SetData();

                txtModuleName.Text = "";

                // Builds the module name one byte at a time, each byte taken as a character code.
                // For example, bytes 65 and 66 give "AB". An empty array leaves the box empty.
                for (UInt16 i = 0; i <= clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName.Length - 1; i++)
                {
                    txtModuleName.Text = txtModuleName.Text + Convert.ToChar(clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName[i]);
                }

                /* Miscelleneous Setting */
                MiscelleniousSetData();

                // Starts with the IP address fields disabled, as in the auto IP modes.
                // EnableAllDriverControls(false) below then keeps every driver setting read-only
                // on this form.
                EnableControlAccordingToMode(false);

                //disabling all the driver controls of the setting form
                EnableAllDriverControls(false);
            }
            else
            {
                // Removing the pages, not just hiding them, takes them off the tab strip entirely.
                tabMain.TabPages.Remove(this.tabpageDriver1);
                tabMain.TabPages.Remove(this.tabpageDriver2);
                tabMain.TabPages.Remove(this.tabPage1);
                btnUpadate.Visible = false;
                btnOK.Visible = false;
                btnCancel.Visible = false;
            }
            //Protecting for Read only
            if (System.IO.File.Exists(System.IO.Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION)))
            {

                // The path is the project folder plus project name plus the project file
                // extension, the same one checked just above.
                System.IO.FileAttributes enmFileAttributes = (System.IO.File.GetAttributes(System.IO.Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION)));

                // A bitwise AND isolates the ReadOnly flag, and any nonzero result means the flag
                // is set whatever other attributes are present.
                if ((enmFileAttributes & System.IO.FileAttributes.ReadOnly) > 0)
                {
                    // cannot modify                     
                    EnableAllDriverControls(false);
                    // Disabling the panel disables every control inside it as well.
                    plnEdit.Enabled = false;
                }
            }


            //Restore the save flag
            clsGlobalVariables.blnSaveFlage = blnSaveFlage;
        }


        /// <summary>
        /// Runs the full write to the device. Each failure returns after re-enabling the controls,
        /// so the form never stays locked. Product 0 sends firmware "01", then mapping data when
        /// transparent mode is 0, then settings "00". Other products send firmware "00" only and
        /// finish there.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {

            if (clsGlobalVariables.ogAppdata.omProductInfo.ProductIndex == 0)
            {
                // Remote IP boxes must be filled when driver 1 is in slave or server mode. If it
                // isn't, they must be filled when driver 2 is in neither mode. They may be left
                // empty only when driver 1 is not slave/server and driver 2 is. The
                // non-short-circuit | still gives the plain OR result here.
                if ((clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode == clsGlobalVariables.strgSlaveProtocolMode |
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode == clsGlobalVariables.strgServerProtocolMode))
                {
                    // Any single empty octet box is enough to stop before the download starts.
                    if (txtRemoteIP1.Text == "" | txtRemoteIP2.Text == "" | txtRemoteIP3.Text == "" | txtRemoteIP4.Text == "")
                    {
                        MessageBox.Show(ResrcF.GetString("MsgPlsEnterRemoteIp") + " in Driver 2 Setting", ResrcF.GetString("Lynx Gateway"),
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (!(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode == clsGlobalVariables.strgSlaveProtocolMode |
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode == clsGlobalVariables.strgServerProtocolMode))
                {
                    if (txtRemoteIP1.Text == "" | txtRemoteIP2.Text == "" | txtRemoteIP3.Text == "" | txtRemoteIP4.Text == "")
                    {
                        MessageBox.Show(ResrcF.GetString("MsgPlsEnterRemoteIp") + " in Driver 2 Setting", ResrcF.GetString("Lynx Gateway"),
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            // Address validation runs only after the remote IP check, and a failure just returns;
            // any message is left to CheckForValidAddress.
            if (CheckForValidAddress() != true)
            {
                return;
            }


            GetMAC_IP_AddressInfo();

            // Button2 as the default makes No the default answer, so pressing Enter does not start
            // a download by mistake.
            DialogResult = MessageBox.Show(ResrcF.GetString("Please Ckeck Address"),
                     ResrcF.GetString("Lynx Gateway"),
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (DialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                // Resets the progress bar and both labels before EnableControls(false) locks the
                // form for the download.
                pbDownload.Visible = true;
                pbDownload.Value = 0;
                lblProgress.Text = "";
                lblDownload.Text = "";

                EnableControls(false);
                /* Download merged firmware to device */
                clsDownloadOpration objDwn = null;

                lblDownload.Text = "Downloading Firmware -";
                objDwn = new clsDownloadOpration(this);

                // The device type display name picks which merge check runs on the firmware and
                // the two driver file paths. Both failures show the same message and undo the
                // lock.
                if (clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType == ResrcF.GetString("TivaHWDisplayName"))
                {
                    if (clsGeneralFunction.ValidateFilesBeforeMergingForLynxPlus(clsGlobalVariables.ogAppdata.omProductInfo.FirmwareFilePath,
                        clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1FilePath,
                        clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2FilePath) == false)
                    {
                        MessageBox.Show(ResrcF.GetString("HW_Address_Not_Found"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        objDwn = null;
                        EnableControls(true);
                        return;
                    }
                }
                else
                {
                    if (clsGeneralFunction.ValidateFilesBeforeMergingForLynx(clsGlobalVariables.ogAppdata.omProductInfo.FirmwareFilePath,
                        clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1FilePath,
                        clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2FilePath) == false)
                    {
                        MessageBox.Show(ResrcF.GetString("HW_Address_Not_Found"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        objDwn = null;
                        EnableControls(true);
                        return;
                    }
                }

                if (clsGlobalVariables.ogAppdata.omProductInfo.ProductIndex == 0)
                {

                    // The second argument passes whether the Global radio button is selected, and
                    // the same value goes to every stage of this download.
                    if (objDwn.DownloadFirmware("01", rbtGlobal.Checked) == false)
                    {
                        objDwn = null;
                        EnableControls(true);
                        return;
                    }
                }
                else
                {
                    // Any other product finishes after the firmware stage. It shows the success
                    // message and refreshes the locator list here, so the mapping and settings
                    // stages below never run for it.
                    if (objDwn.DownloadFirmware("00", rbtGlobal.Checked) == false)
                    {
                        objDwn = null;
                        EnableControls(true);
                        return;
                    }
                    EnableControls(true);
                    MessageBox.Show(ResrcF.GetString("MsgConfigurationSuccessfully"),
                              ResrcF.GetString("Lynx Gateway"),
                              MessageBoxButtons.OK, MessageBoxIcon.Information);//"Configuration settings write successfully.\r\nReset device for changes to take effect."
                    RefreshLocator();
                    return;
               }
                /* Download Mapping only if Specifed */
               if(clsGlobalVariables.btgTransparentMode == 0)
               {
                    lblDownload.Text = "Downloading Firmware -";
                    objDwn = new clsDownloadOpration(this);
                    List<byte> lsMappingData = new List<byte>();
                    // The payload is built by concatenation: the mapping block group first, then
                    // driver 1's background block data, then driver 2's, each added only when that
                    // driver has background communication enabled. Reordering these would change
                    // the byte layout sent.
                    lsMappingData.AddRange(clsGlobalVariables.ogAppdata.omMPBlockGroup.GetData());

                    if (clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1GParameters.btmDrv1BckGndComm == (byte)clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_ENABLE)
                    {
                        lsMappingData.AddRange(clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.GetData());
                    }
                    if (clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2GParameters.btmDrv2BckGndComm == (byte)clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_ENABLE)
                    {
                        lsMappingData.AddRange(clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.GetData());
                    }

                    if (objDwn.DownloadMapping(lsMappingData, "01", rbtGlobal.Checked) == false)
                    {
                        objDwn = null;
                        EnableControls(true);
                        return;
                    }
               }

                lblDownload.Text = "Downloading Firmware -";
                objDwn = new clsDownloadOpration(this);
                // Settings are sent last, after firmware and any mapping data have succeeded.
                if (objDwn.DownloadSettings("00", rbtGlobal.Checked) == false)
                {
                    objDwn = null;
                    EnableControls(true);
                    return;
                }

                EnableControls(true);
                MessageBox.Show(ResrcF.GetString("MsgConfigurationSuccessfully"),
                              ResrcF.GetString("Lynx Gateway"),
                              MessageBoxButtons.OK, MessageBoxIcon.Information);//"Configuration settings write successfully.\r\nReset device for changes to take effect."
                 // Refreshing the locator after success updates the device grid bound in
                 // frmDownload_Load.
                 RefreshLocator();
            }


        }

        /// <summary>
        /// Shared by the six MAC byte boxes. The entered text is trimmed and passed through
        /// UnicodeValidation. An emptied box moves focus back, except the first box, which has
        /// nothing before it. A box that reaches two characters moves focus forward within
        /// pnlMACIP, so typing a full MAC flows across all six boxes.
        /// </summary>
        private void txtMacAddChar_TextChanged(object sender, EventArgs e)
        {
            ((System.Windows.Forms.TextBox)sender).Text = clsGeneralFunction.UnicodeValidation(((System.Windows.Forms.TextBox)sender).Text.Trim());
            if (((System.Windows.Forms.TextBox)sender).Text.Length == 0)
            {
                if (((TextBox)sender).Name != "txtMacAddChar1")
                {
                    // The arguments mean backward, tab stops only, nested controls included, and
                    // wrap at the ends, limited to pnlMACIP's children.
                    this.pnlMACIP.SelectNextControl((Control)sender, false, true, true, true);
                }
            }
            if (((System.Windows.Forms.TextBox)sender).Text.Length == 2)
            {
                //Finding next control and getting focus
                this.pnlMACIP.SelectNextControl((Control)sender, true, true, true, true);
            }
        }
        /// <summary>
        /// Rejects keys that IsValidMACAddress does not accept. Key code 8 is Backspace: pressed in
        /// an empty box other than the first, it moves focus to the previous box, so the user can
        /// delete back across the MAC boxes.
        /// </summary>
        private void txtMacAddChar_KeyPress(object sender, KeyPressEventArgs e)
        {
            //if passed value from allow function
            if (clsGeneralFunction.IsValidMACAddress(e) != true)
            {
                //Return without appending 
                e.Handled = true;
            }
            if (((TextBox)sender).Name != "txtMacAddChar1")
            {
                if (((System.Windows.Forms.TextBox)sender).Text.Length == 0)
                {
                    if (e.KeyChar == 8)
                    {
                        this.pnlMACIP.SelectNextControl((Control)sender, false, true, true, true);
                    }
                }
            }
        }
        /// <summary>
        /// Marking the event handled drops the key, so it never reaches the text box.
        /// </summary>
        private void txtIPAddChar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (clsGeneralFunction.IsNumaricData(e) != true)
            {
                //Return without appending 
                e.Handled = true;
            }
        }

        /// <summary>
        /// While Abort is enabled the close is cancelled, which keeps the form open during a
        /// download.
        /// </summary>
        private void frmDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Preventing closing of window while downloader abort button is enabled
            if (btnAbort.Enabled == true)
            {
                // Setting Cancel stops the close, but the save step below still runs in the same
                // call.
                e.Cancel = true;
            }

            //Save MAC and IP settings when required
            if (clsGlobalVariables.blnSaveFlage == true)
            {
                // The address fields are read back only when the global save flag is set.
                GetMAC_IP_AddressInfo();
            }
        }

        private void frmDownload_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the shared reference makes the next open create a new frmDownload instead
            // of touching a disposed one.
            Program.frmMain.frmDownload = null;
        }


        private void cboPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // cboPortValue mirrors cboPort by index, so both lists must hold matching items in the
            // same order. An index beyond cboPortValue's items would throw.
            cboPortValue.SelectedIndex = cboPort.SelectedIndex;
        }

        private void cboParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same index mirroring as the port lists, here for parity.
            cboParityValue.SelectedIndex = cboParity.SelectedIndex;
        }

        /// <summary>
        /// Empty text becomes 100 and values are clamped to 100..10000. For example, 50 becomes
        /// 100, 20000 becomes 10000, and 2500 is kept.
        /// </summary>
        private void txtTimeout_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtTimeout.Text == "")
                txtTimeout.Text = MSG_ONE + MSG_ZERO + MSG_ZERO;
            if (Convert.ToInt64(txtTimeout.Text) < 100)
                txtTimeout.Text = MSG_ONE + MSG_ZERO + MSG_ZERO;
            if (Convert.ToInt64(txtTimeout.Text) > 10000)
                txtTimeout.Text = "10000";
        }

        /// <summary>
        /// Same rule as the timeout box: empty or below 100 becomes 100, and above 10000 becomes
        /// 10000.
        /// </summary>
        private void txtDelay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtDelay.Text == "")
                txtDelay.Text = MSG_ONE + MSG_ZERO + MSG_ZERO;
            if (Convert.ToInt64(txtDelay.Text) < 100)
                txtDelay.Text = MSG_ONE + MSG_ZERO + MSG_ZERO;
            if (Convert.ToInt64(txtDelay.Text) > 10000)
                txtDelay.Text = "10000";
        }

        /// <summary>
        /// Keeps the retry count in 1..5, with empty or 0 set to 1 and, for example, 9 set to 5.
        /// </summary>
        private void txtRetryCount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtRetryCount.Text == "")
                txtRetryCount.Text = MSG_ONE;
            if (Convert.ToInt64(txtRetryCount.Text) < 1)
                txtRetryCount.Text = MSG_ONE;
            if (Convert.ToInt64(txtRetryCount.Text) > 5)
                txtRetryCount.Text = "5";
        }

        /// <summary>
        /// Keeps the slave ID in 1..247, with empty or 0 set to 1 and, for example, 300 set to 247.
        /// </summary>
        private void txtSlaveID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtSlaveID.Text == "")
                txtSlaveID.Text = MSG_ONE;
            if (Convert.ToInt64(txtSlaveID.Text) < 1)
                txtSlaveID.Text = MSG_ONE;
            if (Convert.ToInt64(txtSlaveID.Text) > 247)
                txtSlaveID.Text = "247";
        }

        /// <summary>
        /// Shared digits-only key filter for numeric setting boxes.
        /// </summary>
        private void AllTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (clsGeneralFunction.IsNumaricData(e) != true)
            {
                //Return without appending 
                e.Handled = true;
            }
        }

        /// <summary>
        /// Zero is allowed and kept. Empty becomes 0, 1 or 2 become 3, and anything above 60
        /// becomes 60, so valid values are 0 or 3..60.
        /// </summary>
        private void txtTcpTimeout_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtTcpTimeout.Text == "")
                txtTcpTimeout.Text = MSG_ZERO;
            if ((Convert.ToInt64(txtTcpTimeout.Text) < 3) & (Convert.ToInt64(txtTcpTimeout.Text) != 0))
                txtTcpTimeout.Text = "3";
            if (Convert.ToInt64(txtTcpTimeout.Text) > 60)
                txtTcpTimeout.Text = "60";
        }

        /// <summary>
        /// Empty, 0, above 65535, or exactly 2010 or 6432 all reset to 502. Any other value from 1
        /// to 65535 is kept, for example 503.
        /// </summary>
        private void txtPort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (txtPort.Text == "")
                txtPort.Text = "502";
            if (Convert.ToInt64(txtPort.Text) < 1)
                txtPort.Text = "502";
            if (Convert.ToInt64(txtPort.Text) == 2010)
                txtPort.Text = "502";
            if (Convert.ToInt64(txtPort.Text) == 6432)
                txtPort.Text = "502";

            if (Convert.ToInt64(txtPort.Text) > 65535)
                txtPort.Text = "502";
        }

        /// <summary>
        /// Used by the default gateway octet boxes. After the digit filter, '.' in a box that
        /// already has text jumps to the next control on the form. Backspace in an empty box other
        /// than the first moves back one control.
        /// </summary>
        private void txtDefault_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (clsGeneralFunction.IsNumaricData(e) != true)
            {
                //Return without appending 
                e.Handled = true;
            }

            if (((TextBox)sender).Text.Length != 0)
            {
                if (e.KeyChar == '.')
                {
                    // SelectNextControl here works on the whole form in tab order, so the tab
                    // order must run through the octet boxes in sequence.
                    this.SelectNextControl((Control)sender, true, true, true, true);
                }
            }
            if (((TextBox)sender).Name != "txtDefault1")
            {
                if (((TextBox)sender).Text.Length == 0)
                {
                    if (e.KeyChar == 8)
                    {
                        this.SelectNextControl((Control)sender, false, true, true, true);
                    }
                }
            }

        }

        /// <summary>
        /// Shared by the IP address, remote IP and device IP octet boxes. The first box of each
        /// group is named in the check below so that Backspace there never moves focus out of the
        /// group.
        /// </summary>
        private void txtIPAdd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (clsGeneralFunction.IsValidIPAddress(e) != true)
            {
                //Return without appending 
                e.Handled = true;
            }

            if (((TextBox)sender).Text.Length != 0)
            {
                if (e.KeyChar == '.')
                {
                    this.SelectNextControl((Control)sender, true, true, true, true);
                }
            }

            // The non-short-circuit & still gives the plain AND result, so all three first-box
            // names are excluded.
            if (((TextBox)sender).Name != "txtIPAdd1" & ((TextBox)sender).Name != "txtRemoteIP1" & ((TextBox)sender).Name != "txtIPAddChar1")
            {
                if (((TextBox)sender).Text.Length == 0)
                {
                    if (e.KeyChar == 8)
                    {
                        this.SelectNextControl((Control)sender, false, true, true, true);
                    }
                }
            }

        }

        /// <summary>
        /// Same focus movement as the other octet handlers, for the subnet mask boxes, with
        /// txtSubnetMask1 as the first box.
        /// </summary>
        private void txtSubnetMask_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (clsGeneralFunction.IsValidIPAddress(e) != true)
            {
                //Return without appending 
                e.Handled = true;
            }

            if (((TextBox)sender).Text.Length != 0)
            {
                if (e.KeyChar == '.')
                {
                    this.SelectNextControl((Control)sender, true, true, true, true);
                }
            }

            if (((TextBox)sender).Name != "txtSubnetMask1")
            {
                if (((TextBox)sender).Text.Length == 0)
                {
                    if (e.KeyChar == 8)
                    {
                        this.SelectNextControl((Control)sender, false, true, true, true);
                    }
                }
            }
        }

        private void txtRetry_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (txtRetryCount.Text == "")
                txtRetryCount.Text = MSG_ONE;
            if (Convert.ToInt64(txtRetryCount.Text) < 1)
                txtRetryCount.Text = MSG_ONE;
            if (Convert.ToInt64(txtRetryCount.Text) > 5)
                txtRetryCount.Text = "5";

            // Keeps the TCP retry box in 1..5, with empty or 0 set to 1 and 8 set to 5.
            if (txtRetry.Text == "")
                txtRetry.Text = MSG_ONE;
            if (Convert.ToInt64(txtRetry.Text) < 1)
                txtRetry.Text = MSG_ONE;
            if (Convert.ToInt64(txtRetry.Text) > 5)
                txtRetry.Text = "5";

        }

        private void txtRespTimeout_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtTimeout.Text == "")
                txtTimeout.Text = MSG_ONE + MSG_ZERO + MSG_ZERO + MSG_ZERO;
            if (Convert.ToInt64(txtTimeout.Text) < 100)
                txtTimeout.Text = MSG_ONE + MSG_ZERO + MSG_ZERO;
            if (Convert.ToInt64(txtTimeout.Text) > 10000)
                txtTimeout.Text = "10000";

            // Keeps the response timeout in 100..10000. Empty becomes 1000, not 100, and, for
            // example, 40 becomes 100.
            if (txtRespTimeout.Text == "")
                txtRespTimeout.Text = MSG_ONE + MSG_ZERO + MSG_ZERO + MSG_ZERO;
            if (Convert.ToInt64(txtRespTimeout.Text) < 100)
                txtRespTimeout.Text = MSG_ONE + MSG_ZERO + MSG_ZERO;
            if (Convert.ToInt64(txtRespTimeout.Text) > 10000)
                txtRespTimeout.Text = "10000";
        }

        private void txtDelayBetweenPoll_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtDelay.Text == "")
                txtDelay.Text = "500";
            if (Convert.ToInt64(txtDelay.Text) < 100)
                txtDelay.Text = MSG_ONE + MSG_ZERO + MSG_ZERO;
            if (Convert.ToInt64(txtDelay.Text) > 10000)
                txtDelay.Text = "10000";

            // Empty becomes 500, below 100 becomes 100, and above 10000 becomes 10000. For
            // example, 50 becomes 100.
            if (txtDelayBetweenPoll.Text == "")
                txtDelayBetweenPoll.Text = "500";
            if (Convert.ToInt64(txtDelayBetweenPoll.Text) < 100)
                txtDelayBetweenPoll.Text = MSG_ONE + MSG_ZERO + MSG_ZERO;
            if (Convert.ToInt64(txtDelayBetweenPoll.Text) > 10000)
                txtDelayBetweenPoll.Text = "10000";
        }

        /// <summary>
        /// Only static IP enables the address, mask and gateway fields. Both automatic modes
        /// disable them. Any other index, such as -1 when nothing is selected, leaves them
        /// unchanged.
        /// </summary>
        private void cboIpMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboIpMode.SelectedIndex == STATIC_IP)
            {
                EnableControlAccordingToMode(true);
            }
            else if (cboIpMode.SelectedIndex == DSCP_AUTO_IP)
            {
                EnableControlAccordingToMode(false);
            }
            else if (cboIpMode.SelectedIndex == AUTO_IP)
            {
                EnableControlAccordingToMode(false);
            }
        }
    }
}
