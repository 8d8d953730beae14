/*
 * Lets the user pick a product and firmware version for the current project and records the choice
 * in clsGlobalVariables.ogAppdata.omProductInfo. Load builds a one-root tree from the product
 * count in the configuration INI, localizes it through ResrcF and reselects the stored product. It
 * locks the selection while mapping blocks exist outside transparent mode or while the project
 * file is read-only. Selecting a product node points strgProductInfoINI at that product's Info.INI
 * and fills the version list from it, and GetProductInfo later reads both, so a product must be
 * selected first. Next then calls ShowProtocolWindow for index 0, or runs the locator under a
 * one-shot timeout and calls ShowDownloadWindow for index 1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace ProjGateway
{
    public partial class frmProductSelection : Form
    {
        /// <summary>
        /// Lookups that give no explicit culture use the thread's CurrentUICulture, which Load sets
        /// to en-US.
        /// </summary>
        private System.Resources.ResourceManager ResrcF = new System.Resources.ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);
        clsUpdateLanguage UpdateLanguage = new clsUpdateLanguage();
   
        #region " CONSTRUCTOR "
        public frmProductSelection()
        {
            InitializeComponent();
            // Created with no due time, so the timer stays idle until EnableTimeOut arms it; its
            // callback runs on a thread-pool thread.
            tmrTimeOut = new System.Threading.Timer(TimeOutIntr);
        }
        #endregion

        #region " EVENTS "

        //'' <summary>
        //'' List of Events:
        //'' 1. frmProductSelection_FormClosing
        //'' 2. frmProductSelection_Load      
        //'' </summary>
        //'' <remarks></remarks>

        private void frmProductSelection_Load(object sender, EventArgs e)
        {
            try
            {
                // The flag is read before the load steps and written back after them, so any change
                // they make to it is undone and opening the form alone never marks the project as
                // changed.
                bool blnSaveFlag = clsGlobalVariables.blnSaveFlage;
                Program.frmMain.UpdateRecentFileMenu();
                //Default MDI Parent                 
                this.MdiParent = Program.frmMain;
                // Set before the tree is built, so the ResrcF lookups made afterwards, such as the
                // node text, resolve against en-US.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                UpdateLanguage.LoadResStrings(this);
                BuildProductTree();
                treProductSelection.Nodes[0].Expand();
                clsGeneralFunction.MainMenuEnable(true);
                //'Display Product Info
                SetProductInfo();
                Program.frmMain.Text = ResrcF.GetString("Lynx Gateway") + " -" + "[" + clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + "(" + clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath + ")" + "]";
                // Selection is locked while mapping blocks exist and transparent mode is 0. For
                // example, 3 blocks with mode 0 disable the group and show the link that clears
                // the mapping, while 0 blocks or mode 1 leave the group enabled and the link
                // hidden.
                if ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count > 0 & clsGlobalVariables.btgTransparentMode == 0))
                {
                    gpProductSelection.Enabled = false;
                }
                else
                {
                    gpProductSelection.Enabled = true;
                }
                if ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count > 0 & clsGlobalVariables.btgTransparentMode == 0))
                {
                    lklblClickhere.Visible = true;
                }
                else
                {
                    lklblClickhere.Visible = false;
                }
                clsGlobalVariables.blnSaveFlage = blnSaveFlag;
                // Runs after the lock checks, so a read-only project file disables both the group
                // and the link whatever the block state.
                if (System.IO.File.Exists(System.IO.Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION)))
                {
                    if ((System.IO.File.GetAttributes(System.IO.Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION)) & System.IO.FileAttributes.ReadOnly) > 0)
                    {
                        gpProductSelection.Enabled = false;
                        lklblClickhere.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The root node has no parent, so this also rejects a selection of the root; only
            // product nodes get past this check.
            if ((treProductSelection.SelectedNode == null) || (treProductSelection.SelectedNode.Parent == null))
            {
                System.Windows.Forms.MessageBox.Show("Please Select Product");
                return;
            }

            this.GetProductInfo();
            // ProductIndex is the 0-based child index, so 0 is the node tagged Product1 and 1 is
            // Product2; any other index leaves the form open and does nothing more.
            if (clsGlobalVariables.ogAppdata.omProductInfo.ProductIndex == 0)
            {
                clsGlobalVariables.strgFirmwareCode = UpdateLanguage.INIRead(clsGlobalVariables.strgConfigFile, "Firmware Code", "ITEM1", "");
                clsGlobalVariables.blngWithProtocol = true;
                if (Program.frmMain.frmProtocolSelection == null)
                {
                    Program.frmMain.frmProtocolSelection = new frmProtocolSelection();
                }
                clsGeneralFunction.ShowProtocolWindow();
                this.Close();
            }

            else if (clsGlobalVariables.ogAppdata.omProductInfo.ProductIndex == 1)
            {
                clsGlobalVariables.strgFirmwareCode = UpdateLanguage.INIRead(clsGlobalVariables.strgConfigFile, "Firmware Code", "ITEM2", "");
                clsGlobalVariables.blngWithProtocol = false;
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1FilePath = "";
                clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2FilePath = "";
                if (Program.frmMain.frmDownload == null)
                {
                    Program.frmMain.frmDownload = new frmDownload();
                }
                Program.frmMain.EnableProgressStatus(Convert.ToByte(0));
                Program.frmMain.UpdateProgressStatus(-1, 0, 0);
                btnNext.Enabled = false;

                // Any earlier countdown is cancelled, then a one-shot countdown of
                // MODBUS_QUERY_TIMEOUT ms is armed and blnmTimeOutFlg cleared. The flag can
                // therefore turn true only if Locator has not returned before the interval
                // elapses, because the timer is disarmed again once it returns.
                DisableTimeOut();
                EnableTimeOut(frmProtocolSelection.MODBUS_QUERY_TIMEOUT);

                clsGlobalVariables.ogAppdata.omLocatorInfo.Locator();
                DisableTimeOut();
                Program.frmMain.EnableProgressStatus(Convert.ToByte(1));
                clsGeneralFunction.ShowDownloadWindow();
                Program.frmMain.toolStripButton3.Enabled = true;
                this.Close();
            }
        }
        public System.Threading.Timer tmrTimeOut;
        public bool blnmTimeOutFlg = false;

        private void treProductSelection_AfterSelect(object sender, TreeViewEventArgs e)
        {
            clsGeneralFunction.SetBackColorOfNode(treProductSelection);
            // Only product nodes set the INI path and the version list; selecting the root leaves
            // both as they were.
            if ((treProductSelection.SelectedNode.Parent != null))
            {
                // For example, a node tagged Product2 gives
                // StartupPath\DeviceType\Product2\Info.INI; GetProductInfo reads this same file.
                clsGlobalVariables.strgProductInfoINI = System.IO.Path.Combine(Application.StartupPath, clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType + "\\" + treProductSelection.SelectedNode.Tag.ToString() + "\\" + "Info.INI");
                rtxSelectedproduct.Text = treProductSelection.SelectedNode.Text;
                // The description resource key is the tag plus Desc, such as Product2Desc.
                rtxProductDesc.Text = ResrcF.GetString((treProductSelection.SelectedNode.Tag.ToString() + "Desc"));
                treProductSelection.SelectedNode.NodeFont = new Font("Microsoft Sans Serif", (float)8.25, FontStyle.Italic | FontStyle.Underline);
                string sData = UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "FIRWARE", "ITEM", "");
                clsGeneralFunction.FillVersionInfo(sData, cboFirwVersion);
                // Any selection, including the programmatic one SetProductInfo makes during Load,
                // marks the project as changed and enables toolStripButton3.
                clsGlobalVariables.blnSaveFlage = true;
                Program.frmMain.toolStripButton3.Enabled = true;
            }
        }

        private void cboFirwVersion_SelectionChangeCommitted(object sender, EventArgs e)
        {
            clsGlobalVariables.blnSaveFlage = true;
            Program.frmMain.toolStripButton3.Enabled = true;
            GetProductInfo();
        }

        private void lklblClickhere_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (MessageBox.Show(ResrcF.GetString("MsgAllBlockCreated"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // Clears the mapping and both driver block collections and resets the background,
                // download and BPD modes, leaving the project with no mapping.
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
                // Transparent mode was just set to 1, so this test is always false here: the group
                // is enabled and the link hidden.
                if ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count > 0 & clsGlobalVariables.btgTransparentMode == 0))
                {
                    gpProductSelection.Enabled = false;
                }
                else
                {
                    gpProductSelection.Enabled = true;
                }
                if ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count > 0 & clsGlobalVariables.btgTransparentMode == 0))
                {
                    lklblClickhere.Visible = true;
                }
                else
                {
                    lklblClickhere.Visible = false;
                }
                clsGlobalVariables.blnSaveFlage = true;
                Program.frmMain.toolStripButton3.Enabled = true;
            }
        }
        private void frmProductSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The main form's reference is cleared first; when there are unsaved changes, the
            // final tree and version selection is then copied into omProductInfo.
            Program.frmMain.frmProductSelection = null;
            if (clsGlobalVariables.blnSaveFlage == true)
            {
                GetProductInfo();
            }
        }

        private void treProductSelection_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Marks the project as changed on any node click, even one that does not change the
            // selection.
            clsGlobalVariables.blnSaveFlage = true;
            Program.frmMain.toolStripButton3.Enabled = true;
        }

        #endregion

        #region " USER DEFINED METHODS "

        public void BuildProductTree()
        {
            try
            {
                byte btProductCount = 0;
                clsUpdateLanguage UpdateLanguage = new clsUpdateLanguage();
                // Convert.ToByte throws on an empty or non-numeric count or one above 255; the
                // catch below reports it and the tree is left without nodes.
                btProductCount = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgConfigFile, "PRODUCTCOUNT", "Count", ""));
                //Product Selection
                TreeNode ProductNode = new TreeNode("", 0, 0);
                ProductNode.Tag = "Product Selection";
                // Children are numbered from 1 and use image index i; a count of 3 gives Product1
                // to Product3 under one root.
                for (byte i = 1; i <= btProductCount; i++)
                {
                    TreeNode FirmwareNode = new TreeNode("", i, i);
                    FirmwareNode.Name = FirmwareNode + i.ToString();
                    FirmwareNode.Tag = "Product" + i;
                    ProductNode.Nodes.Add(FirmwareNode);
                }
                treProductSelection.Nodes.AddRange(new TreeNode[] { ProductNode });
                // Node text comes from resource keys equal to the tags, so each tag needs a
                // matching string in ProjGateway.Strings.
                foreach (TreeNode trNode in treProductSelection.Nodes)
                {
                    foreach (TreeNode child in trNode.Nodes)
                    {
                        child.Text = ResrcF.GetString(child.Tag.ToString());
                    }
                    trNode.Text = ResrcF.GetString(trNode.Tag.ToString());
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Overriden WndProc method
        /// </summary>
        /// <param name="m"></param>
        /// <remarks></remarks>
        /// 
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Two specific window messages are dropped here without reaching the base handler;
            // every other message is processed normally.
            if (m.Msg == 0x0112 & m.WParam.ToInt32() == 0xF010)
            {
                return;
            }
            if (m.Msg == 0xA1 & m.WParam.ToInt32() == 2)
            {
                return;
            }
            base.WndProc(ref m);
        }

        public void GetProductInfo()
        {
            clsGlobalVariables.ogAppdata.omProductInfo.ProductName = (treProductSelection.SelectedNode.Text).Trim();
            clsGlobalVariables.ogAppdata.omProductInfo.ProductTag = treProductSelection.SelectedNode.Tag.ToString().Trim();
            clsGlobalVariables.ogAppdata.omProductInfo.ProductIndex =(byte) treProductSelection.SelectedNode.Index;
            String sOut = UpdateLanguage.INIRead(clsGlobalVariables.strgProductInfoINI, "FIRWARE", "ITEM", "");
            // FirmwareName and FirmwareTag both take the same value, separated from the INI entry
            // by SeprateTagFrmString.
            clsGlobalVariables.ogAppdata.omProductInfo.FirmwareName = clsGeneralFunction.SeprateTagFrmString(sOut).Trim();
            clsGlobalVariables.ogAppdata.omProductInfo.FirmwareTag = clsGeneralFunction.SeprateTagFrmString(sOut).Trim();
            clsGlobalVariables.ogAppdata.omProductInfo.BrandingCode = ResrcF.GetString("Brand_Code");
            // Product tag Product2 and version 1.2 give
            // StartupPath\DeviceType\Product2\FirmwareTag-BrandingCode-1.2.bin, built from the
            // values just stored above.
            clsGlobalVariables.ogAppdata.omProductInfo.FirmwareFilePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType + "\\" + clsGlobalVariables.ogAppdata.omProductInfo.ProductTag + "\\" + clsGlobalVariables.ogAppdata.omProductInfo.FirmwareTag + "-" + clsGlobalVariables.ogAppdata.omProductInfo.BrandingCode + "-" + cboFirwVersion.Text.Trim() + ".bin").Trim();
			clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion = cboFirwVersion.Text.Trim();
        }
        public void SetProductInfo()
        {
            // ProductIndex picks a child of the single root, so 0 selects the first product.
            // Assigning SelectedNode raises AfterSelect, which fills the version list before the
            // stored version is applied below; a DropDownList combo accepts the Text only when a
            // matching item exists.
            treProductSelection.SelectedNode = treProductSelection.Nodes[0].Nodes[clsGlobalVariables.ogAppdata.omProductInfo.ProductIndex];
            if ((clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion != null))
            {
                cboFirwVersion.Text = (clsGlobalVariables.ogAppdata.omProductInfo.FirwareVersion).Trim();
            }
        }

        public void ShowProtocolForm()
        {
            // Each call creates a new protocol form, shown as an MDI child of the main form and
            // filling its client area.
            Program.frmMain.frmProtocolSelection = new frmProtocolSelection();
            Program.frmMain.frmProtocolSelection.MdiParent = Program.frmMain;
            Program.frmMain.frmProtocolSelection.Dock = DockStyle.Fill;
            Program.frmMain.frmProtocolSelection.Show();
        }

        #endregion


        public void TimeOutIntr(object stateInfo)
        {
            // Runs once the interval set by EnableTimeOut elapses, unless DisableTimeOut stops the
            // timer first.
            blnmTimeOutFlg = true;
        }

        public void DisableTimeOut()
		{
            // An infinite due time and period stop the timer without disposing it, so it can be
            // armed again.
            tmrTimeOut.Change(-1, -1);
		}

        public void EnableTimeOut(long Interval)
        {
            // A period of -1 makes the countdown fire at most once per arming, after Interval
            // milliseconds.
            tmrTimeOut.Change(Interval, -1);
			blnmTimeOutFlg = false;
        }
    }
}
