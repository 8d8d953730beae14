#region "header comment"

// *********************************************************************
// File									: frmDownload.cs
// Release version						: 16.0
// *********************************************************************
#endregion
// *********************************************************************
//  This file contains all downloading related methods 
// *********************************************************************

#region "Using Statement"

using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;



#endregion

namespace ProjGateway
{
    public partial class frmDownload : Form
    {
        /// <summary>												
        /// Function to check valid data
        /// </summary>												
        /// <returns>True or False</returns>						
        private bool ValidateData2()
        {
            // Under static IP, when driver 2 is neither in slave nor server protocol mode, four
            // address groups are checked in this order: IP, subnet mask, default gateway, remote
            // IP. The first group with any empty octet shows its warning and returns false, so the
            // user sees one message at a time.
            if (cboIpMode.SelectedIndex == STATIC_IP && !(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode == clsGlobalVariables.strgSlaveProtocolMode || clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode == clsGlobalVariables.strgServerProtocolMode))
            {
                if ((txtIPAdd1.Text == "") || (txtIPAdd2.Text == "") || (txtIPAdd3.Text == "") || (txtIPAdd4.Text == ""))
                {
                    MessageBox.Show(ResrcF.GetString("MsgPlsEnterIpAddress"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if ((txtSubnetMask1.Text == "") || (txtSubnetMask2.Text == "") || (txtSubnetMask3.Text == "") || (txtSubnetMask4.Text == ""))
                {
                    MessageBox.Show(ResrcF.GetString("MsgPlsEnterSubnetMask"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if ((txtDefault1.Text == "") || (txtDefault2.Text == "") || (txtDefault3.Text == "") || (txtDefault4.Text == ""))
                {
                    MessageBox.Show(ResrcF.GetString("MsgPlsEnterDefaultGateway"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if ((txtRemoteIP1.Text == "") || (txtRemoteIP2.Text == "") || (txtRemoteIP3.Text == "") || (txtRemoteIP4.Text == ""))
                {
                    MessageBox.Show(ResrcF.GetString("MsgPlsEnterRemoteIp"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                // This branch covers static IP in slave or server mode, and also any other IP
                // mode. Only static IP needs the local IP, subnet and gateway here. The remote IP
                // is not checked in this branch; the later protocol-mode check handles it.
                if (cboIpMode.SelectedIndex == STATIC_IP)
                {
                    if ((txtIPAdd1.Text == "") || (txtIPAdd2.Text == "") || (txtIPAdd3.Text == "") || (txtIPAdd4.Text == ""))
                    {
                        MessageBox.Show(ResrcF.GetString("MsgPlsEnterIpAddress"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    else if ((txtSubnetMask1.Text == "") || (txtSubnetMask2.Text == "") || (txtSubnetMask3.Text == "") || (txtSubnetMask4.Text == ""))
                    {
                        MessageBox.Show(ResrcF.GetString("MsgPlsEnterSubnetMask"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    else if ((txtDefault1.Text == "") || (txtDefault2.Text == "") || (txtDefault3.Text == "") || (txtDefault4.Text == ""))
                    {
                        MessageBox.Show(ResrcF.GetString("MsgPlsEnterDefaultGateway"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }

            // Guards against the local IP and the remote IP being the same. Each octet goes
            // through Convert.ToInt32 first, so leading zeros do not matter: "010" and "10" give
            // the same text. The octets are joined with dots, so 1.23.x and 12.3.x differ. A
            // non-numeric field throws here.
            if (cboIpMode.SelectedIndex == STATIC_IP)
            {
                // An empty string means that address was not fully entered. The comparison below
                // runs only when both addresses were built.
                string sIp = "";
                string sRIp = "";

                // check IP and RIP can't same
                if ((txtIPAdd1.Text != "") && (txtIPAdd2.Text != "") && (txtIPAdd3.Text != "") && (txtIPAdd4.Text != ""))
                    sIp = Convert.ToInt32(txtIPAdd1.Text).ToString() + "." + Convert.ToInt32(txtIPAdd2.Text).ToString() + "." + Convert.ToInt32(txtIPAdd3.Text).ToString() + "." + Convert.ToInt32(txtIPAdd4.Text).ToString();


                if ((txtRemoteIP1.Text != "") && (txtRemoteIP2.Text != "") && (txtRemoteIP3.Text != "") && (txtRemoteIP4.Text != ""))
                    sRIp = Convert.ToInt32(txtRemoteIP1.Text).ToString() + "." + Convert.ToInt32(txtRemoteIP2.Text).ToString() + "." + Convert.ToInt32(txtRemoteIP3.Text).ToString() + "." + Convert.ToInt32(txtRemoteIP4.Text).ToString();

                if (sIp != "" && sRIp != "")
                {
                    if (string.Equals(sIp, sRIp))
                    {
                        MessageBox.Show(ResrcF.GetString("msgIPandRIPcantSame"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // Both labels turn red to point at the two fields that clash. The later
                        // branches reset them to black.
                        lblIPA.ForeColor = Color.Red;
                        lblRIPA.ForeColor = Color.Red;

                        return false;
                    }
                    else
                    {
                        // The colours are reset only when a previous check left them red, so
                        // labels in their normal state are not touched.
                        if (lblRIPA.ForeColor == Color.Red)
                        {
                            lblIPA.ForeColor = Color.Black;
                            lblRIPA.ForeColor = Color.Black;
                        }
                    }
                }
            }
            else
            {
                // The clash check applies only to static IP. In any other mode, red left over from
                // an earlier failed check is cleared.
                if (lblRIPA.ForeColor == Color.Red)
                {
                    lblIPA.ForeColor = Color.Black;
                    lblRIPA.ForeColor = Color.Black;
                }
            }


            // The remote IP is required for every protocol mode other than slave and server,
            // whatever the IP mode. Under static IP this repeats the earlier check. In any other
            // IP mode it is the only place the remote IP is required.
            if (!(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode == clsGlobalVariables.strgSlaveProtocolMode || clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode == clsGlobalVariables.strgServerProtocolMode))
            {
                if ((txtRemoteIP1.Text == "") || (txtRemoteIP2.Text == "") || (txtRemoteIP3.Text == "") || (txtRemoteIP4.Text == ""))
                {
                    MessageBox.Show(ResrcF.GetString("MsgPlsEnterRemoteIp"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }


            // These five fields are required in every mode and are checked in this order: port,
            // TCP timeout, response timeout, delay between polls, retry count. Only emptiness is
            // tested here, not range.
            if (txtPort.Text == "")
            {
                MessageBox.Show(ResrcF.GetString("MsgPlsEnterPortValue"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (txtTcpTimeout.Text == "")
            {
                MessageBox.Show(ResrcF.GetString("MsgPlsEnterTimeout"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (txtRespTimeout.Text == "")
            {
                MessageBox.Show(ResrcF.GetString("MsgPlsEnterRespTimeout"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (txtDelayBetweenPoll.Text == "")
            {
                MessageBox.Show(ResrcF.GetString("MsgPlsEnterDalay"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (txtRetry.Text == "")
            {
                MessageBox.Show(ResrcF.GetString("MsgPlsEnterRetryCnt"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Reached only when every field required for the current modes is filled in and, under
            // static IP, the local and remote addresses differ.
            return true;
        }

        /// <summary>														
        /// Function to Enable/Disable Controls
        /// </summary>														
        /// <param name="blnmEnable">boolean value</param>					
        /// <returns>None</returns>											
        public void EnableControlAccordingToMode(bool blnmEnable)
        {
            // Only the local IP, subnet mask and default gateway boxes are switched. The remote
            // IP, port and timeout boxes keep their current state.
            txtIPAdd1.Enabled = blnmEnable;
            txtIPAdd2.Enabled = blnmEnable;
            txtIPAdd3.Enabled = blnmEnable;
            txtIPAdd4.Enabled = blnmEnable;
            txtSubnetMask1.Enabled = blnmEnable;
            txtSubnetMask2.Enabled = blnmEnable;
            txtSubnetMask3.Enabled = blnmEnable;
            txtSubnetMask4.Enabled = blnmEnable;
            txtDefault1.Enabled = blnmEnable;
            txtDefault2.Enabled = blnmEnable;
            txtDefault3.Enabled = blnmEnable;
            txtDefault4.Enabled = blnmEnable;
        }

        public void SlaveDisableControls()
        {
            // These controls are only disabled here. EnableAllDriverControls(true) is the method
            // in this file that turns them back on.
            txtRespTimeout.Enabled = false;
            txtDelayBetweenPoll.Enabled = false;
            txtRetry.Enabled = false;
            txtRemoteIP1.Enabled = false;
            txtRemoteIP2.Enabled = false;
            txtRemoteIP3.Enabled = false;
            txtRemoteIP4.Enabled = false;
        }

        public void MasterSlaveEnableControls(bool blnmEnable)
        {
            // The slave ID box always gets the opposite state of the other three. With true,
            // timeout, delay and retry count become editable and slave ID is locked. With false it
            // is the reverse.
            txtTimeout.Enabled = blnmEnable;
            txtDelay.Enabled = blnmEnable;
            txtRetryCount.Enabled = blnmEnable;
            txtSlaveID.Enabled = !blnmEnable;
        }

        public void EnableAllDriverControls(bool blnmEnable)
        {
            // Every listed control gets the same state, including the slave ID, the module name,
            // both password boxes and the restore-default button. This differs from
            // MasterSlaveEnableControls, where the slave ID is inverted.
            txtTimeout.Enabled = blnmEnable;
            txtDelay.Enabled = blnmEnable;
            txtRetryCount.Enabled = blnmEnable;
            txtSlaveID.Enabled = blnmEnable;
            txtMaxNode.Enabled = blnmEnable;

            cboPort.Enabled = blnmEnable;
            cboParity.Enabled = blnmEnable;
            cboDataSize.Enabled = blnmEnable;
            cboBoudRate.Enabled = blnmEnable;
            cboStopBit.Enabled = blnmEnable;

            cboIpMode.Enabled = blnmEnable;
            txtTcpTimeout.Enabled = blnmEnable;
            txtPort.Enabled = blnmEnable;
            txtRespTimeout.Enabled = blnmEnable;
            txtDelayBetweenPoll.Enabled = blnmEnable;
            txtRetry.Enabled = blnmEnable;
            txtRemoteIP1.Enabled = blnmEnable;
            txtRemoteIP2.Enabled = blnmEnable;
            txtRemoteIP3.Enabled = blnmEnable;
            txtRemoteIP4.Enabled = blnmEnable;

            txtIPAdd1.Enabled = blnmEnable;
            txtIPAdd2.Enabled = blnmEnable;
            txtIPAdd3.Enabled = blnmEnable;
            txtIPAdd4.Enabled = blnmEnable;

            txtSubnetMask1.Enabled = blnmEnable;
            txtSubnetMask2.Enabled = blnmEnable;
            txtSubnetMask3.Enabled = blnmEnable;
            txtSubnetMask4.Enabled = blnmEnable;

            txtDefault1.Enabled = blnmEnable;
            txtDefault2.Enabled = blnmEnable;
            txtDefault3.Enabled = blnmEnable;
            txtDefault4.Enabled = blnmEnable;
            txtModuleName.Enabled = blnmEnable;
            txtNewPassword.Enabled = blnmEnable;
            txtConfirmNewPassword.Enabled = blnmEnable;
            btnRestoreDefault.Enabled = blnmEnable;
        }

        /// <summary>														
        /// Function to check software address is valid
        /// </summary>														
        /// <param name="None">None</param>									
        /// <returns>True or False</returns>								
        private bool CheckForValidAddress()
        {
            // The MAC parts are checked first, then the IP parts. Each set must be complete and
            // must not parse to all zeros. The first failure shows a warning and returns false.
            if ((txtMacAddChar1.Text == "") || (txtMacAddChar2.Text == "") || (txtMacAddChar3.Text == "") || (txtMacAddChar4.Text == "") || (txtMacAddChar5.Text == "") || (txtMacAddChar6.Text == ""))
            {
                MessageBox.Show(ResrcF.GetString("Enter MAC Address"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (Convert.ToInt64(txtMacAddChar1.Text, 16) + Convert.ToInt64(txtMacAddChar2.Text, 16) + Convert.ToInt64(txtMacAddChar3.Text, 16) + Convert.ToInt64(txtMacAddChar4.Text, 16) + Convert.ToInt64(txtMacAddChar5.Text, 16) + Convert.ToInt64(txtMacAddChar6.Text, 16) == 0)
            {
                // Reached when all six MAC parts parse as hexadecimal and add up to zero, for
                // example 00:00:00:00:00:00. A part that is not valid hex makes Convert.ToInt64
                // throw before this point.
                MessageBox.Show("Enter Valid MAC Address", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                // The IP parts are checked only after the MAC passed. Parsing them in base 16
                // gives zero exactly when a decimal reading would, for digit-only text such as
                // "000".
                if (txtIPAddChar1.Text == "" || txtIPAddChar2.Text == "" || txtIPAddChar3.Text == "" || txtIPAddChar4.Text == "")
                {
                    MessageBox.Show(ResrcF.GetString("MsgPlsEnterIpAddress"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    if (Convert.ToInt64(txtIPAddChar1.Text, 16) + Convert.ToInt64(txtIPAddChar2.Text, 16) + Convert.ToInt64(txtIPAddChar3.Text, 16) + Convert.ToInt64(txtIPAddChar4.Text, 16) == 0)
                    {
                        MessageBox.Show("Enter Valid IP Address", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }
            // True once the MAC is complete and not all zero, and the IP is complete and not all
            // zero.
            return true;
        }

        /// <summary>														
        /// Event Handler for CellEnter Event of Locator GridView
        /// </summary>													
        /// <param name="sender">Object</param>				
        /// <param name="e">Event Arguments</param>			
        /// <returns>None</returns>									
        private void dgLocator_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index comes from a header cell. Only data rows update
            // imSelectedRowIndex.
            if (e.RowIndex >= 0)
            {
                imSelectedRowIndex = e.RowIndex;
            }
        }

        /// <summary>														
        /// Event Handler for CellClick Event of Locator GridView
        /// </summary>													
        /// <param name="sender">Object</param>							
        /// <param name="e">EventArguments</param>						
        /// <returns>None</returns>										
        private void dgLocator_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // first check whether its valid row click then process the request 
            if (e.RowIndex >= 0)
            {
                // Column 4 holds the device's hardware name. Under a Tiva project, only rows
                // showing the Stellaris name are refused. Under any other project device type,
                // only rows showing the Tiva name are refused. A refused row returns before the
                // firmware-status check.
                if (clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType == ResrcF.GetString("TivaHWDisplayName"))
                {
                    if (dgLocator.Rows[e.RowIndex].Cells[4].Value.ToString() == ResrcF.GetString("StellarisHWDisplayName"))
                    {
                        MessageBox.Show(ResrcF.GetString("msgChangeDeviceType"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    if (dgLocator.Rows[e.RowIndex].Cells[4].Value.ToString() == ResrcF.GetString("TivaHWDisplayName"))
                    {
                        MessageBox.Show(ResrcF.GetString("msgChangeDeviceType"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // Column 5 is compared with entry 1 of strArrFirmwareDownloadStatus. A matching
                // row cannot be configured and gets an information message instead of the
                // confirmation.
                if (dgLocator.Rows[e.RowIndex].Cells[5].Value.ToString() != clsGlobalVariables.ogAppdata.omLocatorInfo.strArrFirmwareDownloadStatus[1])
                {
                    // The prompt shows column 3, then the MAC from column 1 and the IP from column
                    // 0. Convert.ToString turns a null name into an empty string.
                    if (MessageBox.Show("Do you want to configure '" + Convert.ToString(dgLocator.Rows[e.RowIndex].Cells[3].Value) + "'?" + Environment.NewLine + "MAC Address : " + dgLocator.Rows[e.RowIndex].Cells[1].Value.ToString() + Environment.NewLine + "IP Address       : " + dgLocator.Rows[e.RowIndex].Cells[0].Value.ToString(), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // On Yes, the row's IP and MAC are copied into the address boxes.
                        // Answering No returns without changing anything.
                        SetValues(dgLocator.Rows[e.RowIndex].Cells[0].Value.ToString(), dgLocator.Rows[e.RowIndex].Cells[1].Value.ToString());
                    }
                    else
                        return;
                }
                else
                {
                    MessageBox.Show(ResrcF.GetString("FirmwareDisabledMessage"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>														
        /// Function to set data on form
        /// </summary>														
        /// <param name="strIPAddress">Ip Address</param>					
        /// <param name="strMacAdddress">MAC Address</param>				
        /// <returns>None</returns>											
        public void SetValues(string strIPAddress, string strMacAdddress)
        {
            string[] sAddrIP;
            string[] sAddrMac;

            // The IP must have at least four dot-separated parts and the MAC at least six
            // colon-separated parts, or the indexing below throws. Any extra parts are ignored.
            sAddrIP = strIPAddress.Split('.');
            sAddrMac = strMacAdddress.Split(':');

            txtIPAddChar1.Text = sAddrIP[0].PadLeft(3, '0');
            txtIPAddChar2.Text = sAddrIP[1].PadLeft(3, '0');
            txtIPAddChar3.Text = sAddrIP[2].PadLeft(3, '0');
            txtIPAddChar4.Text = sAddrIP[3].PadLeft(3, '0');

            // MAC parts are copied as they are, without padding. For example, "00:1A:2B:3C:4D:5E"
            // gives "00", "1A", "2B" and so on.
            txtMacAddChar1.Text = sAddrMac[0];
            txtMacAddChar2.Text = sAddrMac[1];
            txtMacAddChar3.Text = sAddrMac[2];
            txtMacAddChar4.Text = sAddrMac[3];
            txtMacAddChar5.Text = sAddrMac[4];
            txtMacAddChar6.Text = sAddrMac[5];

        }
        /// <summary>												
        /// Event Handler for Click Event of buttonRefresh
        /// </summary>												
        /// <param name="sender">Object</param>			
        /// <param name="e">Event Arguments</param>		
        /// <returns>None</returns>								
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The button stays disabled while Locator() runs on this thread, which blocks repeat
            // clicks. The grid is recoloured after the call so the rows present afterwards get the
            // hardware-type colours.
            btnRefresh.Enabled = false;

            clsGlobalVariables.ogAppdata.omLocatorInfo.Locator();
            btnRefresh.Enabled = true;
            ChangeColorOfGridAccordingToHWType();
        }

        private void txtNewPassword_Leave(object sender, EventArgs e)
        {
            // An empty password is accepted as left blank. One to three characters are rejected:
            // the text is cleared and focus returns to the box so a longer value can be typed.
            if (((TextBox)sender).Text == "")
            {

            }
            else if (((TextBox)sender).Text.Length < 4)
            {
                MessageBox.Show("Minimum character should be 4", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                ((TextBox)sender).Text = "";
                ((TextBox)sender).Focus();
            }
        }

        private void txtNewPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is checked by IsValidPassword. Setting Handled to true drops a
            // refused character, so it never reaches the box.
            if (!clsGeneralFunction.IsValidPassword(e))
            {
                MessageBox.Show(ResrcF.GetString("msgValidPassword"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                ((TextBox)sender).Focus();
                e.Handled = true;
            }
        }

        /// <summary>												
        /// Event Handler for TextChanged Event of ipValues
        /// </summary>												
        /// <param name="sender">Object</param>			
        /// <param name="e">Event Arguments</param>		
        /// <returns>None</returns>								
        private void txtIPAdd1_TextChanged(object sender, EventArgs e)
        {
                ((TextBox)sender).Text = clsGeneralFunction.UnicodeValidation(((TextBox)sender).Text.Trim());
                ((TextBox)sender).Text = clsGeneralFunction.allowNumberOnly(((TextBox)sender).Text.Trim());

                // The text is first reduced to digits, then matched against 0–223, allowing up to
                // three digits with leading zeros. A value out of range is replaced with
                // MSG_MAX_223, and a value not above zero is replaced with "1". Assigning Text
                // inside this handler raises TextChanged again, so the replacement passes through
                // these checks once more.
                if (((TextBox)sender).Text != "" && !System.Text.RegularExpressions.Regex.IsMatch(((TextBox)sender).Text.Trim(), "^(?:22[0-3]|2[01][0-9]|[01]?[0-9][0-9]?)$"))
                {
                    if (((TextBox)sender).Text == "")
                        return;
                    else if (Convert.ToInt32(((TextBox)sender).Text) <= 0)
                        ((TextBox)sender).Text = "1";
                    else
                        ((TextBox)sender).Text = MSG_MAX_223;
                    MessageBox.Show(ResrcF.GetString("msgIpAdd"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                {
                    // Once three digits pass, focus moves forward to the next tab stop, wrapping
                    // at the end. An entry of 127 is replaced with "1" and warned about instead.
                    if (((TextBox)sender).Text.Length == 3)
                    {
                        if (Convert.ToInt32(((TextBox)sender).Text) != 127)
                            this.SelectNextControl((Control)sender, true, true, true, true);
                        else
                        {
                            ((TextBox)sender).Text = "1";
                            MessageBox.Show("Please select IP address other than loop back address", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                // Every accepted edit sets the global blnSaveFlage and enables toolStripButton3 on
                // the main form. The out-of-range path returns before reaching this.
                clsGlobalVariables.blnSaveFlage = true;
                Program.frmMain.toolStripButton3.Enabled = true;
        }

        /// <summary>												
        /// Event Handler for Selected Index Change Event TabPage
        /// </summary>												
        /// <param name="sender">Object</param>			
        /// <param name="e">EventArguments</param>		
        /// <returns>None</returns>								
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The page at index 3 hides the Update, OK and Cancel buttons and recolours the
            // locator grid. Every other page shows the three buttons again.
            tabMain.TabPages[tabMain.SelectedIndex].Focus();
            tabMain.TabPages[tabMain.SelectedIndex].CausesValidation = true;

            if (tabMain.SelectedIndex == 3)
            {
                btnUpadate.Visible = false;
                btnOK.Visible = false;
                btnCancel.Visible = false;
                ChangeColorOfGridAccordingToHWType();
            }
            else
            {
                btnUpadate.Visible = true;
                btnOK.Visible = true;
                btnCancel.Visible = true;
            }
        }

        /// <summary>												
        /// Event Handler for Selecting Event Tab control
        /// </summary>												
        /// <param name="sender">Object</param>			
        /// <param name="e">TabControlCancel Event Arguments</param>
        /// <returns>None</returns>									
        private void tabMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The project file is looked up as ProjectPath plus ProjectName with
            // PROJ_FILE_EXTENSION. If it exists and is read-only, the masked attribute is non-zero
            // and neither check below runs, so any tab can be selected. A missing file and a
            // writable file get the same two checks.
            if (File.Exists(Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION)))
            {
                if ((File.GetAttributes(Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION)) & FileAttributes.ReadOnly) <= 0)
                {
                    // A disabled Update button with the first driver page enabled is treated as
                    // unsaved edits. The switch is cancelled with a warning and focus goes to
                    // Cancel.
                    if (btnUpadate.Enabled == false && this.tabpageDriver1.Enabled == true)
                    {
                        MessageBox.Show("Settings are in Edit mode. Click Apply.", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                        btnCancel.Focus();
                    }
                    // If both the Update button and the driver page are disabled, the switch is
                    // cancelled without a message.
                    if (btnUpadate.Enabled == false && this.tabpageDriver1.Enabled == false)
                    {
                        e.Cancel = true;
                        btnCancel.Focus();
                    }
                }
            }
            else
            {
                if (btnUpadate.Enabled == false && this.tabpageDriver1.Enabled == true)
                {
                    MessageBox.Show("Settings are in Edit mode. Click Apply.", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    btnCancel.Focus();
                }
                if (btnUpadate.Enabled == false && this.tabpageDriver1.Enabled == false)
                {
                    e.Cancel = true;
                    btnCancel.Focus();
                }
            }

        }

        private void frmDownload_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+V starts capturing typed characters and clears anything captured before.
            if (e.Control && e.Alt && e.KeyCode == Keys.V)
            {
                blnStartPassword = true;
                strmPassword = "";
            }
        }

        private void frmDownload_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (blnStartPassword)
            {
                // Return is not added to the captured text. All other characters are appended only
                // while capture is on.
                if (e.KeyChar != Convert.ToChar(Keys.Return))
                {
                    strmPassword = strmPassword + (Convert.ToString(e.KeyChar));
                }
            }
            // The comparison runs on every key press. Because characters are only ever appended,
            // one wrong character means the buffer can no longer match until Ctrl+Alt+V clears it.
            // On a match, capture stops and a non-empty new-password box is shown in a message
            // box.
            if (strmPassword == ProjGateway.Properties.Settings.Default.Password)
            {
                strmPassword = "";
                blnStartPassword = false;
                if (txtNewPassword.Text != "")
                {
                    MessageBox.Show(txtNewPassword.Text, "Gateway Password", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// The handler is removed before it is added so that repeated calls leave exactly one
        /// subscription and a single refresh per elapse. The elapse is raised on this form's
        /// thread, since the refresh changes its controls.
        /// </summary>
        public void RefreshLocator()
        {
            this.tmrTimeOutForRefresh.SynchronizingObject = this;
            this.tmrTimeOutForRefresh.Elapsed -= new System.Timers.ElapsedEventHandler(this.tmrTimeOutForRefresh_Elapsed);
            this.tmrTimeOutForRefresh.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrTimeOutForRefresh_Elapsed);
            // The refresh fires about 5000 ms, or five seconds, after the most recent call.
            EnableTimeOut(5000);
        }

        /// <summary>
        /// This runs on the form's thread, through the timer's SynchronizingObject, and it
        /// refreshes the grid once before stopping the timer.
        /// </summary>
        private void tmrTimeOutForRefresh_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // btnRefresh_Click reads neither argument, so the timer's own sender and event
            // arguments can be passed through.
            this.btnRefresh_Click(sender, e);
            DisableTimeOut();
        }

        public void DisableTimeOut()
        {
            // Stopping the timer leaves the Elapsed handler attached. RefreshLocator and
            // EnableTimeOut can start it again.
            this.tmrTimeOutForRefresh.Enabled = false;
        }

        public void EnableTimeOut(long Interval)
        {
            // Switching the timer off and then on restarts the count. A call made while the timer
            // is running therefore pushes the elapse back instead of keeping the old deadline.
            this.tmrTimeOutForRefresh.Enabled = false;
            this.tmrTimeOutForRefresh.Enabled = true;
            this.tmrTimeOutForRefresh.Interval = Interval;
        }

        /// <summary>
        /// When a DataGridView has a DataError handler, the grid does not show its own error
        /// dialog. This handler does nothing, so such errors are ignored wherever it is attached.
        /// </summary>
        private void dgLocator_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void rbtGlobal_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the radio button sets label11 to fixed English text. Unchecking it sets the
            // thread's UI culture to en-US and reloads this form's resource strings through
            // UpdateLanguage.LoadResStrings. The culture stays set on the thread after the handler
            // returns.
            if (rbtGlobal.Checked)
            {
                label11.Text = "This should be the IP address of device which is being configured remotely.";
            }
            else
            {
                string strLang = "en-US";

                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(strLang);

                UpdateLanguage.LoadResStrings(this);

            }
        }

        /// <summary>
        /// The port box gets the same Unicode and digit filtering as the IP octets, but no range
        /// check.
        /// </summary>
        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = clsGeneralFunction.UnicodeValidation(((TextBox)sender).Text.Trim());
            ((TextBox)sender).Text = clsGeneralFunction.allowNumberOnly(((TextBox)sender).Text.Trim());
        }

        /// <summary>
        /// The module name is only filtered for Unicode and not trimmed, so spaces typed by the
        /// user are kept.
        /// </summary>
        private void txtModuleName_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = clsGeneralFunction.UnicodeValidation(((TextBox)sender).Text);
        }

        private void txtModuleName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Together with txtModuleName_Enter, this prevents leaving the name empty. If
            // "Gateway1" is cleared and focus moves away, the box reverts to "Gateway1".
            if (txtModuleName.Text == "")
            {
                txtModuleName.Text = strmModuleName;
            }
        }

        private void txtModuleName_Enter(object sender, EventArgs e)
        {
            // Stores the value held on entering the box, which the Validating handler restores if
            // the box is left empty.
            strmModuleName = txtModuleName.Text;
        }

        public void ChangeColorOfGridAccordingToHWType()
        {
            try
            {
                // Under a Tiva project, Tiva rows are drawn white on green and all other rows get
                // gray text. Under any other device type it is the reverse: non-Tiva rows are
                // green and Tiva rows are gray. Only the text colour is set for gray rows; their
                // back colour is left unchanged.
                foreach (DataGridViewRow dr in dgLocator.Rows)
                {
                    if (clsGlobalVariables.ogAppdata.omProjectInfo.DeviceType == ResrcF.GetString("TivaHWDisplayName"))
                    {
                        if (dr.Cells[4].Value.ToString() == ResrcF.GetString("TivaHWDisplayName"))
                        {
                            dr.DefaultCellStyle.ForeColor = Color.White;
                            dr.DefaultCellStyle.BackColor = Color.Green;
                        }
                        else
                        {
                            dr.DefaultCellStyle.ForeColor = Color.Gray;
                        }
                    }
                    else
                    {
                        if (dr.Cells[4].Value.ToString() != ResrcF.GetString("TivaHWDisplayName"))
                        {
                            dr.DefaultCellStyle.ForeColor = Color.White;
                            dr.DefaultCellStyle.BackColor = Color.Green;
                        }
                        else
                        {
                            dr.DefaultCellStyle.ForeColor = Color.Gray;
                        }
                    }
                }
            
                // The call is skipped when the grid has no rows.
                if (dgLocator.Rows.Count > 0)
                    this.dgLocator.NotifyCurrentCellDirty(true);
            }
            catch (Exception ex)
            {
                // Any exception in the loop, such as a row with a null column-4 value, is shown as
                // an error message instead of propagating. Rows handled before it keep their new
                // colours.
                MessageBox.Show(ex.Message, ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when Dispose is called explicitly, not
            // from a finalizer. The base class is always called.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
