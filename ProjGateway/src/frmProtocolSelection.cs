/*
 * Runs the protocol-selection step. Two tree views are built from the product INI, one per driver,
 * and holding Driver1 and Driver2 protocols. Picking a leaf fills that driver's read-only name and
 * description boxes and its version list, and marks the project as changed. GetProtocolInfo copies
 * the current selections into the shared clsGlobalVariables.ogAppdata.omProtocolInfo. On Next,
 * once both selections are valid leaves, the form builds the driver INI paths and runs the locator
 * under a one-shot timeout. It then compares the two drivers' protocol modes and codes to choose
 * between the mapping window and the download window, and closes itself. Load must build both
 * trees before SetProtocolInfo indexes into them, and it restores the save flag afterwards so that
 * the selections made while loading do not count as user changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ProjGateway
{
    public partial class frmProtocolSelection : Form
    {
        public frmProtocolSelection()
        {
            InitializeComponent();
            // The timer is created with only a callback, so it has no due time or period and stays
            // idle until EnableTimeOut calls Change.
            tmrTimeOut = new System.Threading.Timer(new
            TimerCallback(TimeOutIntr));
        }
        #region Object Declaration
        /// <summary>
        /// Used for two jobs: translating the form's controls and reading keys from the product INI
        /// file during tree building and version lookup.
        /// </summary>
        clsUpdateLanguage UpdateLanguage = new clsUpdateLanguage();
        /// <summary>
        /// Timeout in milliseconds that btnNext_Click arms around the locator call. It is static
        /// and public, so any code that changes it affects every later Next click.
        /// </summary>
        public static ushort MODBUS_QUERY_TIMEOUT = 1000;
        /// <summary>
        /// The resource keys looked up here are tags, INI names or English phrases. A node or
        /// control's Tag is passed straight in as the key.
        /// </summary>
        private System.Resources.ResourceManager ResrcF = new System.Resources.ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);
        /// <summary>
        /// The callback only sets blnmTimeOutFlg, and it runs on a thread-pool thread rather than
        /// the UI thread.
        /// </summary>
        public System.Threading.Timer tmrTimeOut;//TimeOut clock
        public bool blnmTimeOutFlg;//TimeOut flag
        #endregion
        #region EventHandler
        #region Button
        /// <summary>
        /// Stores the current selections in the shared protocol info before leaving, so coming back
        /// to this form can restore them through SetProtocolInfo.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            GetProtocolInfo();
            // The product form is created again only if the main form no longer holds one, and
            // then ShowProductWindow brings it up.
            if (Program.frmMain.frmProductSelection == null)
            {
                Program.frmMain.frmProductSelection = new frmProductSelection();
            }
            clsGeneralFunction.ShowProductWindow();
            this.Close();
        }
        /// <summary>
        /// The steps run in this order: validate both selections, copy them into protocol info,
        /// build the INI paths, run the locator under the timeout, check the restore state, and
        /// then branch on the protocol modes.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (IsDriverSelValid())
            {
                // Must run before the paths below are built, because those paths read the tags and
                // versions that this call writes.
                GetProtocolInfo();

                // The path is DeviceType\ProductTag\Tag-Version.INI. For example, device type X,
                // product tag P, driver tag T and version 2 give X\P\T-2.INI, which is then rooted
                // at the application startup folder.
                string tfimTempFileNameOne = Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType, Path.Combine(clsGlobalVariables.ogAppdata.omProductInfo.ProductTag, (clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Tag + "-" + clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Version + ".INI")));
                string tfimTempFileNameTwo = Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType, Path.Combine(clsGlobalVariables.ogAppdata.omProductInfo.ProductTag, (clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Tag + "-" + clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Version + ".INI")));
                clsGlobalVariables.strgDriver1INI = Path.Combine(Application.StartupPath, tfimTempFileNameOne);
                clsGlobalVariables.strgDriver2INI = Path.Combine(Application.StartupPath, tfimTempFileNameTwo);

                // The progress-status calls enclose the locator call, and the Next button stays
                // disabled until one of the branches below finishes.
                Program.frmMain.EnableProgressStatus(0);
                Program.frmMain.UpdateProgressStatus(-1, 0, 0);
                btnNext.Enabled = false;
                // The timer is stopped, then armed once for MODBUS_QUERY_TIMEOUT milliseconds,
                // which also clears blnmTimeOutFlg. It is stopped again after Locator returns, so
                // the flag can turn true only while the locator is running.
                DisableTimeOut();
                EnableTimeOut(MODBUS_QUERY_TIMEOUT);
                clsGlobalVariables.ogAppdata.omLocatorInfo.Locator();
                DisableTimeOut();
                Program.frmMain.EnableProgressStatus(1);
                // GetProtocolInfo has already set the protocol info names equal to the tree texts,
                // so this check resets the configuration only when the names kept from the
                // previous Next differ from the current selection.
                CheckRestoreValidation();

                // Both drivers in the same communication mode
                if ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 1) == (Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode) & 1))
                {
                    // Add mapping for both drivers as a master
                    btnEnableMapping.Enabled = false;
                    // This branch runs when bit 0 of both protocol modes is the same. For example,
                    // modes "03" and "01" both convert to odd numbers and land here, as do "02"
                    // and "04".
                    string[] strSrcMapNames = null;
                    string[] strDstMapNames = null;
                    // Both stored names are cleared before the checks. On the rejection path below
                    // they stay null, so SaveValidation and CheckRestoreValidation skip their
                    // comparisons until a later Next sets the names again.
                    clsGlobalVariables.strgDriver1Name = null;
                    clsGlobalVariables.strgDriver2Name = null;
                    // Bit 0 is clear on both drivers, for example with "02" and "04". The message
                    // stored under msgSlvSlvntSupported is shown, Next is enabled again, and the
                    // form stays open.
                    if (((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 1) == 0) & ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode) & 1) == 0))
                    {
                        System.Windows.Forms.MessageBox.Show(ResrcF.GetString("msgSlvSlvntSupported"), ResrcF.GetString("Lynx Gateway"));
                        btnNext.Enabled = true;
                        return;
                    }
                    // In this branch both drivers are listed as both source and destination, in
                    // the same order, so the mapping window can map in either direction.
                    clsGlobalVariables.btgTransparentMode = 0;
                    strSrcMapNames = new string[2];
                    strSrcMapNames[0] = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
                    strSrcMapNames[1] = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
                    clsGlobalVariables.sagDriver1MapNames = strSrcMapNames;
                    strDstMapNames = new string[2];
                    strDstMapNames[0] = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
                    strDstMapNames[1] = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
                    clsGlobalVariables.sagDriver2MapNames = strDstMapNames;
                    // The column headers become the Source and Destination resource strings,
                    // instead of Slave and Master as in the mixed-mode branch.
                    clsGlobalVariables.strgSlvSrcHeaderName = ResrcF.GetString("Source");
                    clsGlobalVariables.strgMtrDstHeaderName = ResrcF.GetString("Destination");
                    clsGeneralFunction.ShowMappingWindow();
                    clsGlobalVariables.strgDriver1Name = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
                    clsGlobalVariables.strgDriver2Name = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
                }
                else
                {
                    // Add mapping for one slave and one master
                    if (clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolCode == clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolCode)
                    {
                        // The protocol codes match and bit 0 of the modes differs. A Driver1 mode
                        // of "02" or "04" puts Driver1 in the source (Slave) column and Driver2 in
                        // the destination (Master) column. Any other mode puts them the other way
                        // round.
                        if ((clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode == "02") || (clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode == "04"))
                        {
                            string[] strSrcMapNames = new string[1];
                            strSrcMapNames[0] = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
                            clsGlobalVariables.sagDriver1MapNames = strSrcMapNames;
                            string[] strDstMapNames = new string[1];
                            strDstMapNames[0] = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
                            clsGlobalVariables.sagDriver2MapNames = strDstMapNames;
                        }
                        else
                        {
                            // This is the mirror case: Driver2 goes in the source column and
                            // Driver1 goes in the destination column.
                            string[] strSrcMapNames = new string[1];
                            strSrcMapNames[0] = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
                            clsGlobalVariables.sagDriver1MapNames = strSrcMapNames;
                            string[] strDstMapNames = new string[1];
                            strDstMapNames[0] = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
                            clsGlobalVariables.sagDriver2MapNames = strDstMapNames;
                        }
                        // The headers match the layout chosen above: the source column is the
                        // Slave and the destination column is the Master.
                        clsGlobalVariables.strgSlvSrcHeaderName = ResrcF.GetString("Slave");
                        clsGlobalVariables.strgMtrDstHeaderName = ResrcF.GetString("Master");
                        // If no mapping blocks exist yet, the user may skip mapping. If some
                        // already exist, the mapping window always opens in non-transparent mode.
                        if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count == 0)
                        {
                            // SaveValidation is true only in download mode 1 with stored names
                            // that still match the selection. In that case the download window
                            // opens directly in transparent mode and no prompt is shown.
                            if (SaveValidation() && clsGlobalVariables.ogAppdata.omProtocolInfo.DownloadMode == 1)
                            {
                                clsGlobalVariables.btgTransparentMode = 1;
                                clsGeneralFunction.ShowDownloadWindow();
                            }
                            else
                            {
                                btnEnableMapping.Enabled = false;
                                // The default button is the second one (No), so pressing Enter
                                // skips mapping and goes on to transparent download.
                                if (System.Windows.Forms.MessageBox.Show(ResrcF.GetString("Do you want to configure mapping"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    clsGlobalVariables.btgTransparentMode = 0;
                                    clsGeneralFunction.ShowMappingWindow();
                                }
                                else
                                {
                                    // Choosing No switches download mode to 1 before opening the
                                    // download window, so on a later Next SaveValidation can
                                    // succeed and skip this prompt.
                                    clsGlobalVariables.ogAppdata.omProtocolInfo.DownloadMode = 1;
                                    clsGlobalVariables.btgTransparentMode = 1;
                                    clsGeneralFunction.ShowDownloadWindow();
                                }
                            }

                        }
                        else
                        {
                            // Existing mapping blocks are kept, and the mapping window opens so
                            // they can be edited.
                            clsGlobalVariables.btgTransparentMode = 0;
                            clsGeneralFunction.ShowMappingWindow();
                        }
                    }
                    else
                    {
                        // When the protocol codes differ, no mapping is set up and the download
                        // window opens in transparent mode.
                        clsGlobalVariables.btgTransparentMode = 1;

                        clsGeneralFunction.ShowDownloadWindow();
                    }
                    // Recording the names here gives SaveValidation and CheckRestoreValidation
                    // their reference point for detecting a later change of protocol.
                    clsGlobalVariables.strgDriver1Name = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
                    clsGlobalVariables.strgDriver2Name = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
                }
                // The form closes after the chosen window has been opened, and FormClosing copies
                // the selections once more if the save flag is set.
                btnNext.Enabled = true;
                Program.frmMain.toolStripButton3.Enabled = true;
                this.Close();
            }
        }
        #endregion
        /// <summary>
        /// Sets the form as an MDI child, translates it, builds both trees, selects the stored
        /// protocols, and then sets which controls are enabled from the mapping state and the
        /// project file's read-only attribute.
        /// </summary>
        private void frmProtocolSelection_Load(object sender, EventArgs e)
        {
            #region Save Flag
            //Saveflag calculation

            bool tblSavedFlag = clsGlobalVariables.blnSaveFlage;
            #endregion
            // load as child window of MDI
            this.MdiParent = Program.frmMain;

            // The UI culture is fixed to en-US before LoadResStrings runs, so the resource lookups
            // on this form resolve against that culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            // update language of the form
            UpdateLanguage.LoadResStrings(this);

            // update Protocol tree and product tree
            BuildDriver1Tree();
            // SetProtocolInfo, called next, selects nodes, which fires AfterSelect and sets
            // blnSaveFlage to true. The flag captured above is written back further down to undo
            // that.
            BuildDriver2Tree();

            // Select Driver protocol as per selected product
            SetProtocolInfo();

            // expand network tree
            treDriver1Treeview.Nodes[0].Expand();
            // Nodes[0] is the root node added by each build method. If a build fails inside its
            // catch, no root is added.
            treDriver2Treeview.Nodes[0].Expand();

            //Enable Main Menu
            clsGeneralFunction.MainMenuEnable(true);

            // Disable panel if "Enable Mapping" is present and can't continue in transparent mode
            gpProtocolSelection.Enabled = ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count <= 0) || (clsGlobalVariables.btgTransparentMode != 0));
            // These two expressions are exact opposites. The link shows, and the panel is locked,
            // only when mapping blocks exist and transparent mode is 0. For example, with 3 blocks
            // and mode 0 the link shows and the panel is disabled.
            lklblClickhere.Visible = ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count > 0) && (clsGlobalVariables.btgTransparentMode == 0));
            if (lklblClickhere.Visible)
            {
                btnEnableMapping.Enabled = false;
            }
            #region Save Panel to false
            //Saveflag will be false when protocol select then we show window.
            clsGlobalVariables.blnSaveFlage = tblSavedFlag;
            #endregion
            #region ReadOnly property check

            // If the project file on disk is read-only, the panel, the link and the mapping button
            // are all disabled, whatever the mapping state is.
            if (File.Exists(Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION)))
            {
                if ((File.GetAttributes(Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION)) & FileAttributes.ReadOnly) > 0)
                {
                    gpProtocolSelection.Enabled = false;
                    lklblClickhere.Enabled = false;
                    btnEnableMapping.Enabled = false;
                }
            }
            
            #endregion
        }


        /// <summary>
        /// Reacts only when a leaf protocol node is selected. Selecting the root or a base node
        /// just clears the boxes and the version list.
        /// </summary>
        private void treDriver1Treeview_AfterSelect(object sender,TreeViewEventArgs e)
        {
            rtxDir1Proto.Text = "";
            rtxDir1ProtoDesc.Text = "";

            cboDriver1Ver.Items.Clear();

            //for highlighting node with color
            clsGeneralFunction.SetBackColorOfNode(treDriver1Treeview);
            // The root has no parent and a base node has children, so only a child protocol node
            // gets past both checks.
            if (treDriver1Treeview.SelectedNode.Parent != null)
            {
                if (treDriver1Treeview.SelectedNode.Nodes.Count < 1)
                {
                    // The tag is stored right away, but Driver1Name is not updated until
                    // GetProtocolInfo runs. That gap lets SaveValidation below see that the
                    // selection differs from the stored name.
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Tag = treDriver1Treeview.SelectedNode.Tag.ToString();
                    rtxDir1Proto.Text = treDriver1Treeview.SelectedNode.Text;
                    treDriver1Treeview.SelectedNode.BackColor = Control.DefaultBackColor;
                    treDriver1Treeview.SelectedNode.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline)));

                    // change the tag name in inverted comma to Protocol Version  
                    rtxDir1ProtoDesc.Text = ResrcF.GetString(treDriver1Treeview.SelectedNode.Tag + "Desc");
                    #region Driver 1 Version
                    // It reads the same INI key the tree build used for this child, because child
                    // number N is node Index N-1. For example, Index 0 reads ITEM1 from section
                    // D1_TYPE_ followed by the firmware version.
                    string tstrTypeRaw = UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "D1_TYPE_" + clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion, "ITEM" + (treDriver1Treeview.SelectedNode.Index + 1), "");
                    clsGeneralFunction.FillVersionInfo(tstrTypeRaw, cboDriver1Ver);

                    // FillVersionInfo fills the list first, and then the product's firmware
                    // version is used as the version text.
                    cboDriver1Ver.Text = clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion;
                    #endregion
                    #region  Protocol Changed flag is true
                    // Any leaf selection marks the project as changed and enables the main form's
                    // toolbar button, including the selections made by SetProtocolInfo while
                    // loading.
                    clsGlobalVariables.blnSaveFlage = true;
                    Program.frmMain.toolStripButton3.Enabled = true;
                    
                    #endregion

                    // If SaveValidation fails here because the selected name differs from the
                    // stored one, it also resets all configuration parameters to their defaults.
                    if (SaveValidation())
                    {
                        btnEnableMapping.Enabled = true;
                    }
                    else
                    {
                        btnEnableMapping.Enabled = false;
                    }

                }
            }
        }



        /// <summary>
        /// Does the same as the Driver1 handler but for Driver2: its own text boxes, version list,
        /// Driver2Tag and the D2_TYPE_ INI section.
        /// </summary>
        private void treDriver2Treeview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            rtxDir2Proto.Text = "";
            rtxDir2ProtoDesc.Text = "";
            cboDriver2Ver.Items.Clear();

            //for highlighting node with color
            clsGeneralFunction.SetBackColorOfNode(treDriver2Treeview);
            if (treDriver2Treeview.SelectedNode.Parent != null)
            {
                if (treDriver2Treeview.SelectedNode.Nodes.Count < 1)
                {
                    clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Tag = treDriver2Treeview.SelectedNode.Tag.ToString();
                    rtxDir2Proto.Text = treDriver2Treeview.SelectedNode.Text;

                    treDriver2Treeview.SelectedNode.BackColor = Control.DefaultBackColor;
                    treDriver2Treeview.SelectedNode.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline)));
                    // change the tag name in inverted comma to Protocol Version  
                    rtxDir2ProtoDesc.Text = ResrcF.GetString(treDriver2Treeview.SelectedNode.Tag + "Desc");
                    #region Driver 2 Version
                    // Index + 1 gives the ITEM key that the tree build read for this child, taken
                    // from the Driver2 section for the current firmware.
                    string tstrTypeRaw = UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "D2_TYPE_" + clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion, "ITEM" + (treDriver2Treeview.SelectedNode.Index + 1), "");
                    clsGeneralFunction.FillVersionInfo(tstrTypeRaw, cboDriver2Ver);

                    cboDriver2Ver.Text = clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion;
                    #endregion

                    #region  Protocol Changed flag is true
                    clsGlobalVariables.blnSaveFlage = true;
                    Program.frmMain.toolStripButton3.Enabled = true;
                    #endregion

                    if (SaveValidation())
                    {
                        btnEnableMapping.Enabled = true;
                    }
                    else
                    {
                        btnEnableMapping.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// The selections are copied into protocol info only when the save flag is set, so closing
        /// without changes leaves the stored protocol info as it was.
        /// </summary>
        private void frmProtocolSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (clsGlobalVariables.blnSaveFlage)
            {
                GetProtocolInfo();
            }
            // Clears the main form's reference, so it no longer points at this closed form.
            Program.frmMain.frmProtocolSelection = null;
        }

        // Clear existing mapping and continue in transparent mode
        private void lklblClickhere_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link clears all mapping and goes back to transparent mode, but only after the
            // user confirms the MsgAllBlockCreated prompt.
            if (MessageBox.Show(ResrcF.GetString("MsgAllBlockCreated"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // Empties the mapping blocks and both drivers' BPD block collections, turns off
                // background communication for both drivers, and resets download mode, BPD mode,
                // check mode and background mode to 0.
                clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Clear();
                clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Clear();
                clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Clear();
                clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1GParameters.btmDrv1BckGndComm = 0;
                clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2GParameters.btmDrv2BckGndComm = 0;
                clsGlobalVariables.btgTransparentMode = 1;
                clsGlobalVariables.ogAppdata.omProtocolInfo.DownloadMode = 0;
                clsGlobalVariables.ogAppdata.omProtocolInfo.BPDMode = 0;
                clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = 0;
                clsGlobalVariables.btgBackgroundMode = 0;
                // With the block count now 0, the same expressions as in Load enable the panel and
                // hide the link.
                gpProtocolSelection.Enabled = ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count <= 0) || (clsGlobalVariables.btgTransparentMode != 0));
                lklblClickhere.Visible = ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count > 0) && (clsGlobalVariables.btgTransparentMode == 0));
            }
        }

        /// <summary>
        /// Marks the project as changed on any node click. That includes the root, base nodes and
        /// clicking the node that is already selected, where AfterSelect does not fire.
        /// </summary>
        private void treDriver1Treeview_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            clsGlobalVariables.blnSaveFlage = true;
            Program.frmMain.toolStripButton3.Enabled = true;
        }

        /// <summary>
        /// This is the Driver2 counterpart of the click handler above and sets the same save flag
        /// and toolbar button.
        /// </summary>
        private void treDriver2Treeview_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            clsGlobalVariables.blnSaveFlage = true;
            Program.frmMain.toolStripButton3.Enabled = true;
        }
        #endregion

        #region Methods
        //Build Driver 1Tree
        private void BuildDriver1Tree()
        {
            #region Declaration
            byte tbyBaseLoopCtrl = 0;
            byte tbyChildLoopCtrl = 0;
            string tstrFuLNode = "";
            #endregion

            try
            {
                // The base count comes from the BASE_Type_COUNT section. If the value is empty,
                // not a number or above 255, Convert.ToByte throws, the catch shows the exception
                // text, and the tree gets no root node.
                tbyBaseLoopCtrl = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "BASE_Type_COUNT", "D1TotalProtocolCount", ""));
                TreeNode tDriver1Treenode;
                TreeNode tDriver1SubTreenode;
                // The root node has an empty text until UpdateLanguageOfTree replaces it with the
                // resource string for its tag.
                TreeNode tDriver1FuLTreenode = new TreeNode("", 0, 0);
                tDriver1FuLTreenode.Tag = "Driver1 Protocol";
                for (byte tbyBaseNo = 1; tbyBaseNo <= tbyBaseLoopCtrl; tbyBaseNo++)
                {
                    //inserting node
                    tDriver1Treenode = new TreeNode("", tbyBaseNo, tbyBaseNo);
                    // The name is the node's string form followed by the base number. The image
                    // index of each node is its base or child number.
                    tDriver1Treenode.Name = "" + tDriver1Treenode + tbyBaseNo;
                    tDriver1Treenode.Tag = UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "Driver1_BASE_NAME", "BASE" + tbyBaseNo, "");

                    // The child count and items are read from the firmware-specific section, not a
                    // per-base one, so every base node gets the same list of protocol children.
                    tbyChildLoopCtrl = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "D1_TYPE_" + clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion, "Count", ""));
                    for (byte tbyChildNo = 1; tbyChildNo <= tbyChildLoopCtrl; tbyChildNo++)
                    {

                        //inserting node
                        tDriver1SubTreenode = new TreeNode("", tbyChildNo, tbyChildNo);
                        tDriver1SubTreenode.Name = "" + tDriver1SubTreenode + tbyBaseNo;

                        // get the node name from ini top level node
                        tstrFuLNode = UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "D1_TYPE_" + clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion, "ITEM" + tbyChildNo, "");

                        //Formate Like ABC:Acc
                        tDriver1SubTreenode.Tag = SeprateTagFrmString(tstrFuLNode);

                        //Inserting child node
                        tDriver1Treenode.Nodes.Add(tDriver1SubTreenode);
                    }

                    // check if ChildIndex is out of total items
                    if (clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ChildIndex > tDriver1Treenode.LastNode.Index)
                    {
                        // Clamps the stored child index to the last child. For example, with 3
                        // children (indices 0 to 2) a stored index of 5 becomes 2, so
                        // SetProtocolInfo can index the node. With zero children LastNode is null
                        // and the catch handles the exception.
                        clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ChildIndex = tDriver1Treenode.LastNode.Index;
                    }

                    //inserting child node
                    tDriver1FuLTreenode.Nodes.Add(tDriver1Treenode);
                }

                //inserting network tree in Root Node
                treDriver1Treeview.Nodes.AddRange(new TreeNode[] { tDriver1FuLTreenode });

                // update string as per current language
                UpdateLanguageOfTree(treDriver1Treeview);


            }
            catch (Exception e)
            {
                // Any failure during the build ends up here as a message box, and it does not stop
                // the form from continuing to load.
                MessageBox.Show(e.ToString());
            }

        }


        //Build Driver 2Tree
        private void BuildDriver2Tree()
        {
            #region Declaration
            byte tbyBaseLoopCtrl = 0;
            byte tbyChildLoopCtrl = 0;
            string tstrFuLNode = "";
            #endregion

            try
            {
                // Builds the same structure as BuildDriver1Tree, but from the D2TotalProtocolCount
                // key, the Driver2_BASE_NAME section and the D2_TYPE_ firmware section, clamping
                // Driver2ChildIndex.
                tbyBaseLoopCtrl = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "BASE_Type_COUNT", "D2TotalProtocolCount", ""));
                TreeNode tDriver2Treenode;
                TreeNode tDriver2SubTreenode;
                TreeNode tDriver2FuLTreenode = new TreeNode("", 0, 0);
                tDriver2FuLTreenode.Tag = "Driver2 Protocol";
                for (byte tbyBaseNo = 1; tbyBaseNo <= tbyBaseLoopCtrl; tbyBaseNo++)
                {
                    //inserting node
                    tDriver2Treenode = new TreeNode("", tbyBaseNo, tbyBaseNo);
                    tDriver2Treenode.Name = "" + tDriver2Treenode + tbyBaseNo;
                    tDriver2Treenode.Tag = UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "Driver2_BASE_NAME", "BASE" + tbyBaseNo, "");

                    tbyChildLoopCtrl = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "D2_TYPE_" + clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion, "Count", ""));
                    for (byte tbyChildNo = 1; tbyChildNo <= tbyChildLoopCtrl; tbyChildNo++)
                    {

                        //inserting node
                        tDriver2SubTreenode = new TreeNode("", tbyChildNo, tbyChildNo);
                        tDriver2SubTreenode.Name = "" + tDriver2SubTreenode + tbyBaseNo;

                        // get the node name from ini top level node
                        tstrFuLNode = UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "D2_TYPE_" + clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion, "ITEM" + tbyChildNo, "");

                        //Formate Like ABC:Acc
                        tDriver2SubTreenode.Tag = SeprateTagFrmString(tstrFuLNode);

                        //Inserting child node
                        tDriver2Treenode.Nodes.Add(tDriver2SubTreenode);
                    }

                    // check if ChildIndex is out of total items
                    if (clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ChildIndex > tDriver2Treenode.LastNode.Index)
                    {
                        clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ChildIndex = tDriver2Treenode.LastNode.Index;
                    }

                    //inserting child node
                    tDriver2FuLTreenode.Nodes.Add(tDriver2Treenode);
                }


                //inserting network tree in Root Node
                treDriver2Treeview.Nodes.AddRange(new TreeNode[] { tDriver2FuLTreenode });

                // update string as per current language
                UpdateLanguageOfTree(treDriver2Treeview);


            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

        }

        //to seprate tags from string...mainly in Protocol Build status bar
        private string SeprateTagFrmString(string strvFullString)
        {
            #region Decalaration
            // Returns the text before the first colon. For example, "ABC:Acc" gives "ABC".
            int tiCharLoc = 0;
            string tstrTag = "";
            #endregion
            // to find : char
            tiCharLoc = strvFullString.IndexOf(":");
            // A colon at position 0 counts as no colon, so ":x" comes back whole rather than as an
            // empty tag.
            if (tiCharLoc > 0)
            {
                // to find substring before :
                tstrTag = strvFullString.Substring(0, tiCharLoc);
            }
            else
            {
                tstrTag = strvFullString;
            }
            return tstrTag;
        }


        //To Check Validation for driver are selected or not
        private bool IsDriverSelValid()
        {
            // Rejects no selection and the root. A base node, one with any child, is also
            // rejected, so only a driver leaf passes.
            if ((treDriver1Treeview.SelectedNode == null) || (treDriver1Treeview.SelectedNode.Parent == null) || (treDriver1Treeview.SelectedNode.Nodes.Count > 0))
            {
                MessageBox.Show(ResrcF.GetString("Please Select Driver1"));
                return false;
            }

            // Driver2 is checked only after Driver1 passes, so one click shows at most one
            // message.
            if ((treDriver2Treeview.SelectedNode == null) || (treDriver2Treeview.SelectedNode.Parent == null) || (treDriver2Treeview.SelectedNode.Nodes.Count > 0))
            {
                MessageBox.Show(ResrcF.GetString("Please Select Driver2"));
                return false;
            }
            return true;
        }

        //To disable Maximize,Minimize,control Box
        protected override void WndProc(ref Message m)
        {

            // Ignores the system close command, so the system menu and keyboard close shortcuts do
            // not close the form. It closes only through code such as the Back and Next buttons.
            if ((m.Msg == 0x112 /*WM_SYSCOMMAND*/) && (m.WParam.ToInt32() == 0xF060 /*SC_CLOSE*/))
            {
                //for to disable control box
                return;
            }
            // In Win32, 0xA1 is WM_NCLBUTTONDOWN and 2 is the caption hit-test. Dropping this
            // message stops the user from dragging the form.
            if (m.Msg == 0xA1 && m.WParam.ToInt32() == 2)     //used for to not form movable... 
            {
                //for not to move form
                return;
            }
            // All other messages go through normal handling.
            base.WndProc(ref m);
        }

        // Getting Driver Info from the window
        public void GetProtocolInfo()
        {
            // Needs a selected node that has a parent. A base node also passes, and then its
            // parent is the root, so the base index saved below is 0.
            if ((treDriver1Treeview.SelectedNode != null) && (treDriver1Treeview.SelectedNode.Parent != null))
            {
                // get and set Driver1 Protocol Name
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name = treDriver1Treeview.SelectedNode.Text.Trim();

                // get and set Driver1 Protocol Tag
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Tag = treDriver1Treeview.SelectedNode.Tag.ToString().Trim();

                // get and set Driver1 Protocol FilePath
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1FilePath = Path.Combine(Application.StartupPath, clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType + @"\" + clsGlobalVariables.ogAppdata.omProductInfo.ProductTag + @"\" + clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Tag + "-" + cboDriver1Ver.Text.Trim() + ".bin").Trim();

                // get and set Protocol base and childIndex
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1BaseIndex = treDriver1Treeview.SelectedNode.Parent.Index;
                // The indices saved here are what SetProtocolInfo and the build methods' clamp use
                // the next time the form loads.
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ChildIndex = treDriver1Treeview.SelectedNode.Index;
                // The version comes from the list's current text and is also part of the .bin path
                // above, as Tag-Version.bin under DeviceType\ProductTag.
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Version = cboDriver1Ver.Text.Trim();
                

            }
            // Does the same as the block above but for Driver2: its name, tag, .bin path, indices
            // and version.
            if ((treDriver2Treeview.SelectedNode != null) && (treDriver2Treeview.SelectedNode.Parent != null))
            {
                // get and set Driver2 Protocol Name
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name = treDriver2Treeview.SelectedNode.Text.Trim();

                // get and set Driver2 Protocol Tag
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Tag = treDriver2Treeview.SelectedNode.Tag.ToString().Trim();

                // get and set Driver2 Protocol FilePath
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2FilePath = Path.Combine(Application.StartupPath, clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType + @"\" + clsGlobalVariables.ogAppdata.omProductInfo.ProductTag + @"\" + clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Tag + "-" + cboDriver2Ver.Text.Trim() + ".bin").Trim();

                // get and set Protocol base and childIndex
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2BaseIndex = treDriver2Treeview.SelectedNode.Parent.Index;
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ChildIndex = treDriver2Treeview.SelectedNode.Index;
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Version = cboDriver2Ver.Text.Trim();
            }
        }

        // Select the stored protocols in both trees
        public void SetProtocolInfo()
        {
            // Walks from the root to the stored base and then to the stored child. An index
            // outside the tree throws here, and this method does not catch it. Setting
            // SelectedNode fires AfterSelect.
            treDriver1Treeview.SelectedNode = treDriver1Treeview.Nodes[0].Nodes[clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1BaseIndex].Nodes[clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ChildIndex];
            treDriver2Treeview.SelectedNode = treDriver2Treeview.Nodes[0].Nodes[clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2BaseIndex].Nodes[clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ChildIndex];

            // Runs after the selection so that the firmware version replaces whatever the
            // AfterSelect handlers left in the version lists.
            cboDriver1Ver.Text = clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion;
            cboDriver2Ver.Text = clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion;
        }
        // Update  Language String for the given Tree
        private void UpdateLanguageOfTree(TreeView BaseTree)
        {
            // Goes down four levels: root, base, child and one more. Each node's text becomes the
            // resource string for its Tag, and a node's children are updated before the node
            // itself.
            foreach (TreeNode tBaseNode in BaseTree.Nodes)
            {
                foreach (TreeNode tProtocol in tBaseNode.Nodes)
                {
                    foreach (TreeNode tDriver in tProtocol.Nodes)
                    {
                        foreach (TreeNode tType in tDriver.Nodes)
                        {
                            // Trees built by the methods above have no nodes at this fourth level,
                            // so this inner loop does not run for them.
                            tType.Text = ResrcF.GetString(tType.Tag.ToString());

                        }
                        tDriver.Text = ResrcF.GetString(tDriver.Tag.ToString());
                    }
                    
                    tProtocol.Text = ResrcF.GetString(tProtocol.Tag.ToString());
                }
                
                // The root's text is set last, from its Tag such as Driver1 Protocol.
                tBaseNode.Text = ResrcF.GetString(tBaseNode.Tag.ToString());
            }
        }

        //To check Validation in case of SaveFile
        public bool SaveValidation()
        {
            // Returns true only in download mode 1 when the stored names are not null and match
            // both protocol info and the current tree selection texts.
            try
            {
                //if SaveAlgorithm
                if (clsGlobalVariables.ogAppdata.omProtocolInfo.DownloadMode == 1)
                {
                    // If either stored name is null, for example before the first completed Next,
                    // this check is skipped and the method returns false without resetting
                    // anything.
                    if (clsGlobalVariables.strgDriver1Name != null && clsGlobalVariables.strgDriver2Name != null && treDriver1Treeview.SelectedNode.Text != null && treDriver2Treeview.SelectedNode.Text != null)
                    {
                        // All four comparisons must match. For example, stored names A and B with
                        // tree texts A and C fail on the second driver.
                        if (clsGlobalVariables.strgDriver1Name == clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name && clsGlobalVariables.strgDriver2Name == clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name && clsGlobalVariables.strgDriver1Name == treDriver1Treeview.SelectedNode.Text && clsGlobalVariables.strgDriver2Name == treDriver2Treeview.SelectedNode.Text)
                        {
                            return true;
                        }
                        else
                        {
                            // On a mismatch the configuration parameters are reset to defaults
                            // before returning false. Callers therefore discard settings whenever
                            // this fails in download mode 1.
                            clsGlobalVariables.ogAppdata.omAllConfigParameters.DefaultSettings();
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            // This return covers download modes other than 1 and the case where a stored name is
            // null. Neither path resets anything.
            return false;
        }

        // to Check Validation in case of Restore
        public void CheckRestoreValidation()
        {
            // Runs the same four-way name comparison as SaveValidation without the download-mode
            // condition. It resets to defaults on a mismatch and ignores any exception.
            try
            {
                // Null stored names skip the check. This happens on the first Next and after a
                // slave-slave rejection.
                if (clsGlobalVariables.strgDriver1Name != null && clsGlobalVariables.strgDriver2Name != null && treDriver1Treeview.SelectedNode.Text != null && treDriver2Treeview.SelectedNode.Text != null)
                {
                    if (clsGlobalVariables.strgDriver1Name == clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name && clsGlobalVariables.strgDriver2Name == clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name && clsGlobalVariables.strgDriver1Name == treDriver1Treeview.SelectedNode.Text && clsGlobalVariables.strgDriver2Name == treDriver2Treeview.SelectedNode.Text)
                    {
                        return;
                    }
                    else
                    {
                        // The reset happens here whatever the download mode is, and nothing is
                        // reported to the caller.
                        clsGlobalVariables.ogAppdata.omAllConfigParameters.DefaultSettings();
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses the same slave/master layout as the mixed-mode part of btnNext_Click, but opens the
        /// mapping window only when no blocks exist. If the protocol codes differ or blocks exist,
        /// the click does nothing.
        /// </summary>
        private void btnEnableMapping_Click(object sender, EventArgs e)
        {

            // The protocol modes are not checked here. The direction depends only on whether
            // Driver1's mode is "02" or "04".
            if (clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolCode == clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolCode)
            {
                if (clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode == "02" || clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode == "04")
                {
                    string[] strSrcMapNames = new string[1];
                    strSrcMapNames[0] = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
                    clsGlobalVariables.sagDriver1MapNames = strSrcMapNames;
                    string[] strDstMapNames = new string[1];
                    strDstMapNames[0] = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
                    clsGlobalVariables.sagDriver2MapNames = strDstMapNames;
                }
                else
                {
                    string[] strSrcMapNames = new string[1];
                    strSrcMapNames[0] = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
                    clsGlobalVariables.sagDriver1MapNames = strSrcMapNames;
                    string[] strDstMapNames = new string[1];
                    strDstMapNames[0] = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
                    clsGlobalVariables.sagDriver2MapNames = strDstMapNames;
                }
                clsGlobalVariables.strgSlvSrcHeaderName = ResrcF.GetString("Slave");
                clsGlobalVariables.strgMtrDstHeaderName = ResrcF.GetString("Master");
                // Existing blocks are left as they are, and no window opens in that case.
                if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count == 0)
                {
                    clsGlobalVariables.btgTransparentMode = 0;
                    // Add mapping for one slave and one master when previous mapping is empty
                    clsGeneralFunction.ShowMappingWindow();

                }
            }

        }

        #region Timer
        /// <summary>
        /// Timer callback. It runs once per EnableTimeOut because the period is -1, and it only
        /// raises the flag, so no controls are touched from the timer thread.
        /// </summary>
        public void TimeOutIntr(object stateInfo)
        {
            blnmTimeOutFlg = true;
        }

        /// <summary>
        /// Disable the Time out
        /// </summary>
        public void DisableTimeOut()
        {
            // A due time and period of -1 stop the timer without disposing it, so EnableTimeOut
            // can arm it again.
            tmrTimeOut.Change(-1, -1);
        }

        /// <summary>
        /// Enable the Time out for the given interval followed by resetting the
        /// respond flag
        /// </summary>
        /// <param name="Interval">
        /// Enable the time out timer for time "Interval"
        /// </param>
        public void EnableTimeOut(long Interval)
        {
            // Arms a single expiry after Interval milliseconds with no repeat. The flag is cleared
            // next so that a value left from an earlier run is discarded.
            tmrTimeOut.Change(Interval, -1);
            blnmTimeOutFlg = false;
        }
        #endregion
        #endregion
    }
}
