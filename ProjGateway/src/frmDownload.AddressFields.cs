#pragma warning disable 1591
using System;
using System.Windows.Forms;


namespace ProjGateway
{

    /// <summary>
    /// represents frmDownload.
    /// derived from System.Windows.Forms.Form
    /// </summary>
    public partial class frmDownload : Form
    {
        /// <summary>
        /// txtIP234Add_TextChanged. This function is reponsible to check and allow only  a valid 
        /// IP for Gateway
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">System.EventArgs e</param>
        /// <returns>returns nothing</returns>
        private void txtIP234Add_TextChanged(object sender, System.EventArgs e)
        {
            ((TextBox)sender).Text = clsGeneralFunction.UnicodeValidation(((TextBox)sender).Text.Trim());
            ((TextBox)sender).Text = clsGeneralFunction.allowNumberOnly(((TextBox)sender).Text.Trim());
            // This pattern accepts 0 to 255 for a middle IP octet or a subnet field, including
            // forms such as "00", "000" and "05". Text that fails it is clamped, not rejected.
            if (!System.Text.RegularExpressions.Regex.IsMatch(((TextBox)sender).Text.Trim(), @"^(25[0-5]|2[0-4][0-9]|[0-1]{1}[0-9]{2}|[1-9]{1}[0-9]{1}|[1-9]|0|00|000|\d{1,2}25[0-5]|0[0-9])$"))
            {
                // Empty text means the last digit was deleted, so focus moves back to the previous
                // field, like backspacing across the dots.
                if (((TextBox)sender).Text.Length == 0)
                {
                    this.SelectNextControl((Control)sender, false, true, true, true);
                }
                else
                {
                    // A failing value of 0 or less becomes "0". Any other failing value becomes
                    // the 255 maximum. The text is already digits only, so the conversion does not
                    // see letters.
                    if (((TextBox)sender).Text == "" || Convert.ToInt32(((TextBox)sender).Text) <= 0)
                    {
                        ((TextBox)sender).Text = "0";
                    }
                    else
                    {
                        ((TextBox)sender).Text = MSG_MAX_255;
                    }
                    // The fourth subnet field is exempt from the warning so that it does not show
                    // a second dialog next to its own 0–252 check below.
                    if (((TextBox)sender) != txtSubnetMask4)
                        MessageBox.Show(ResrcF.GetString("msgIp234Add"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            else
            {
                if (txtSubnetMask1.Text == MSG_MAX_255 && txtSubnetMask2.Text == MSG_MAX_255 && txtSubnetMask3.Text == MSG_MAX_255 && txtSubnetMask4.Text != "")
                {
                    if (Convert.ToInt32(txtSubnetMask4.Text) > 252)
                    {
                        txtSubnetMask4.Text = "0";
                        MessageBox.Show("Please specify a value between 0 and 252", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Returning here skips the focus move and the save flag. Setting the text
                        // above already raised this handler again with the corrected value.
                        return;
                    }
                }

                // Three digits fill the field, so focus moves on to the next octet automatically.
                if (((TextBox)sender).Text.Length == 3)
                {
                    this.SelectNextControl((Control)sender, true, true, true, true);
                }
                // Any accepted edit marks the project as changed and enables the main save button.
                clsGlobalVariables.blnSaveFlage = true;
                Program.frmMain.toolStripButton3.Enabled = true;
            }
        }

        /// <summary>
        /// btnUpadate_Click. This function is reponsible to update all driver setting at this time
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">System.EventArgs e</param>
        /// <returns>returns nothing</returns>
        void btnUpadate_Click(object sender, EventArgs e)
        {
            Driver1UpdatControl();
            // A single | is used, so both comparisons are always evaluated. The result is the same
            // as with ||.
            if (clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode == clsGlobalVariables.strgSlaveProtocolMode | clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode == clsGlobalVariables.strgServerProtocolMode)
            {
                // In slave or server mode the master-only controls are turned off.
                MasterSlaveEnableControls(false);
            }
            else
            {
                MasterSlaveEnableControls(true);
            }
            Driver2UpdatControl();
            if (clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode == clsGlobalVariables.strgSlaveProtocolMode | clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode == clsGlobalVariables.strgServerProtocolMode)
            {
                // Slave or server mode on driver 2 turns off its slave-dependent controls. There
                // is no else branch here, so nothing is re-enabled for other modes.
                SlaveDisableControls();
            }
            // IP mode 0 enables the address fields, and modes 1 and 2 both disable them. Any other
            // index leaves them as they are.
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
            txtModuleName.Enabled = true;
            btnRestoreDefault.Enabled = true;
            txtConfirmNewPassword.Enabled = true;
            txtNewPassword.Enabled = true;
            // Entering edit mode marks the project as changed and enables the main save button,
            // even before a value is edited.
            clsGlobalVariables.blnSaveFlage = true;
            blnEditMode = true;
            btnConfigure.Enabled = false;
            // EnableButton(false) turns off Update and turns on OK and Cancel while editing.
            EnableButton(false);
            Program.frmMain.toolStripButton3.Enabled = true;
        }

        /// <summary>
        /// btnOK_Click. This function is reponsible store the driver setting
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">System.EventArgs e</param>
        /// <returns>returns nothing</returns>
        void btnOK_Click(object sender, EventArgs e)
        {
            ushort wIndex;
            // OK on a driver tab validates both drivers, since the data of both is read and stored
            // below. On the Miscellaneous tab, whose Restore To Default also ends here, neither is.
            if (tabMain.SelectedIndex == 0 || tabMain.SelectedIndex == 1)
            {
                if (!ValidateData1())
                    return;
                if (!ValidateData2())
                    return;
            }
            /// To get driver1 data
            Driver1GetData();
            /// To get driver2 data
            Driver2GetData();
            /// To Implement flage set in case of succesfful download
            bool blnSaveFlage;
            // The save flag is captured here and put back at the end. The control refills in
            // between raise TextChanged and ModifiedChanged handlers that set the flag to true,
            // and an OK alone should not mark the project as modified.
            blnSaveFlage = clsGlobalVariables.blnSaveFlage;
            /// To Save driver 1 data on file
            Driver1AssignValueToControl();
            lblsDriverName1.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
            lblpDriverName1.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
            Driver1SetData();
            /// To Save driver 2 data on file
            Driver2AssignValueToControl();
            lbliDriverName2.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
            lblpDriverName2.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
            Driver2SetData();
            /// To Save module name on file
            clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName = new byte[clsAllConfigParameters.MOD_NAME_LEN];
            // The name is stored without its leading and trailing spaces, so "  ab" is stored
            // as "ab".
            for (wIndex = 0; wIndex <= txtModuleName.Text.Trim().Length - 1; wIndex++)
            {
                clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName[wIndex] = Convert.ToByte(txtModuleName.Text.Trim()[wIndex]);
            }
            txtModuleName.Text = "";
            // The text box is rebuilt from all 40 bytes, zero padding included, so it shows
            // exactly what was stored.
            for (wIndex = 0; wIndex <= clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName.Length - 1; wIndex++)
            {
                txtModuleName.Text += Convert.ToChar(clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName[wIndex]);
            }
            /// To Save Log In password
            if (txtNewPassword.Text != "" && txtConfirmNewPassword.Text != "")
            {
                if (txtNewPassword.Text == txtConfirmNewPassword.Text)
                {
                    // The web password is stored without its leading and trailing spaces in a fixed
                    // 10-byte buffer with zero padding. More than 10 characters makes the indexing
                    // throw.
                    clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omFWGenSettings.btmWebPassword = new byte[clsAllConfigParameters.PASSWORD_LEN];
                    for (wIndex = 0; wIndex <= txtNewPassword.Text.Trim().Length - 1; wIndex++)
                    {
                        clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omFWGenSettings.btmWebPassword[wIndex] = Convert.ToByte(txtNewPassword.Text.Trim()[wIndex]);
                    }
                }
                else
                {
                    MessageBox.Show("New Password and Confirm new password field does not match", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // A mismatch returns before edit mode ends. The user stays in edit mode, but
                    // the driver and module name data above have already been applied.
                    return;
                }
            }
            else if (txtNewPassword.Text != "" | txtConfirmNewPassword.Text != "")
            {
                MessageBox.Show(" Please enter both New Password and Confirm new password fields", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // These steps run only when every earlier check has passed. They lock the driver
            // controls, leave edit mode and swap the OK and Cancel buttons back to Update.
            EnableAllDriverControls(false);
            blnEditMode = false;
            btnConfigure.Enabled = true;
            GetMAC_IP_AddressInfo();
            // Restores the flag captured before the control refills.
            clsGlobalVariables.blnSaveFlage = blnSaveFlage;
            EnableButton(true);
        }

        /// <summary>
        /// btnCancel_Click. This function is reponsible to cancel Driver 1 and driver 2 edited setting
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">System.EventArgs e</param>
        /// <returns>returns nothing</returns>
        void btnCancel_Click(object sender, EventArgs e)
        {
            ushort wIndex;
            /// To restor all driver 1 setting 
            bool blnSaveFlage;
            // As in OK, the save flag is saved around the refills, so a Cancel does not leave the
            // project marked as changed.
            blnSaveFlage = clsGlobalVariables.blnSaveFlage;
            Driver1AssignValueToControl();
            lblsDriverName1.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
            lblpDriverName1.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Name;
            Driver1SetData();
            /// To restor all driver 2 setting 
            Driver2AssignValueToControl();
            lbliDriverName2.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
            lblpDriverName2.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Name;
            Driver2SetData();
            /// To restor all miscelleneous setting 
            txtModuleName.Text = "";
            // The module name is rebuilt from the stored 40-byte buffer, which drops any unsaved
            // typing.
            for (wIndex = 0; wIndex <= clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName.Length - 1; wIndex++)
            {
                txtModuleName.Text += Convert.ToChar(clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName[wIndex]);
            }
            txtConfirmNewPassword.Text = "";
            txtNewPassword.Text = "";
            // Restores the miscellaneous settings from the stored configuration. The password
            // fields were cleared above, so no new password carries over.
            MiscelleniousSetData();
            EnableAllDriverControls(false);
            blnEditMode = false;
            btnConfigure.Enabled = true;

            EnableButton(true);
            clsGlobalVariables.blnSaveFlage = blnSaveFlage;
        }

        /// <summary>
        /// btnRestoreDefault_Click. This function is reponsible to restore all default setting
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">System.EventArgs e</param>
        /// <returns>returns nothing</returns>
        void btnRestoreDefault_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("All the configuration settings will be restored to default settings", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
            {
                ushort wIndex;
                clsGlobalVariables.ogAppdata.omAllConfigParameters.DefaultSettings();
                // The defaults are written to the settings file before the controls are refilled,
                // so the file and the screen hold the same values even if a later step returns
                // early.
                clsFileOperation.MakeBinaryFile(clsGlobalVariables.ogAppdata.omAllConfigParameters.GetBinaryData(), clsGlobalVariables.strgSettingsFile, clsGlobalVariables.SETTING_FILE_SIZE);
                ///For module name
                txtModuleName.Text = "";
                for (wIndex = 0; wIndex <= clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName.Length - 1; wIndex++)
                {
                    txtModuleName.Text += Convert.ToChar(clsGlobalVariables.ogAppdata.omAllConfigParameters.btpModName[wIndex]);
                }
                // Both drivers and the miscellaneous settings are loaded from the defaults that
                // were just applied to the shared configuration object.
                Driver2SetData();
                Driver1SetData();
                MiscelleniousSetData();
                // Reusing the OK handler stores the default values, refreshes the MAC and IP info,
                // leaves edit mode and resets the buttons, just as a user save would. It runs
                // after the default settings are written to the settings file and loaded into the
                // controls, so it reads the restored values.
                btnOK_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// tabMain_EnabledChanged. This function is reponsible to enable and disable the tab agaist which this function is called
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">System.EventArgs e</param>
        /// <returns>returns nothing</returns>
        void tabMain_EnabledChanged(object sender, EventArgs e)
        {
            // OK, Cancel and Update follow the enabled state of the tab control, and the "not
            // applicable" label is shown whenever the tabs are locked.
            btnCancel.Enabled = tabMain.Enabled;
            btnOK.Enabled = tabMain.Enabled;
            btnUpadate.Enabled = tabMain.Enabled;
            lblNotApplicable.Visible = !tabMain.Enabled;
        }

        /// <summary>
        /// txtIPAdd_Leave. This function is reponsible to check if blank then save 0 to configuration
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">System.EventArgs e</param>
        /// <returns>returns nothing</returns>
        private void txtIPAdd_Leave(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text == "")
                return;
            // Leaving a field that holds 0 sets it to 1. Empty text is left alone so that the
            // field can stay blank.
            if (Convert.ToInt32(((TextBox)sender).Text) <= 0)
                ((TextBox)sender).Text = "1";
        }

        /// <summary>
        /// txtIPAdd4_TextChanged. This function is reponsible to IP address should between 1 to 254
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">System.EventArgs e</param>
        /// <returns>returns nothing</returns>
        private void txtIPAdd4_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = clsGeneralFunction.UnicodeValidation(((TextBox)sender).Text.Trim());
            ((TextBox)sender).Text = clsGeneralFunction.allowNumberOnly(((TextBox)sender).Text.Trim());
            // The pattern accepts 0 to 254 for the last IP octet, so the 255 broadcast value fails
            // it.
            if (!System.Text.RegularExpressions.Regex.IsMatch(((TextBox)sender).Text.Trim(), @"^(?:254|2[0-4][0-9]|2[0-5][0-4]|[01]?[0-9][0-9]?)$"))
            {
                if (((TextBox)sender).Text.Length == 0)
                {
                    this.SelectNextControl((Control)sender, false, true, true, true);
                }
                else
                {
                    // This check cannot be true here, because empty text was handled in the branch
                    // above.
                    if (((TextBox)sender).Text == "")
                        return;
                    // Values of 0 or less become 1, and values over 254 become the 254 maximum.
                    // Text that fails the pattern but is within range, such as "0000", only gets
                    // the warning.
                    if (Convert.ToInt32(((TextBox)sender).Text) <= 0)
                        ((TextBox)sender).Text = "1";
                    if (Convert.ToInt32(((TextBox)sender).Text) > 254)
                        ((TextBox)sender).Text = MSG_MAX_254;
                    MessageBox.Show(ResrcF.GetString("msgIp4Add"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                if (((TextBox)sender).Text.Length == 3)
                {
                    this.SelectNextControl((Control)sender, true, true, true, true);
                }
            }
        }

        /// <summary>
        /// txtMaxNode_Validating. allow minimum 1 as max node for serial communication
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Contains parameters for handeling events</param>
        /// <returns>returns nothing</returns>
        private void txtMaxNode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtMaxNode.Text == "")
                txtMaxNode.Text = "1";
            // Int64 is used so that a long string of digits still converts. Max node is kept at 1
            // or more.
            if (Convert.ToInt64(txtMaxNode.Text) < 1)
                txtMaxNode.Text = "1";
        }

        /// <summary>
        /// txtIPAddChar1_Validating. allow MAX 223 as first field value of IP address
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Contains parameters for handeling events</param>
        /// <returns>returns nothing</returns>
        private void txtIPAddChar1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty first octet is allowed through so that the user can clear and retype it.
            if (((TextBox)sender).Text != "")
            {
                // The pattern accepts 0 to 223 for the first octet.
                if (!System.Text.RegularExpressions.Regex.IsMatch(((TextBox)sender).Text.Trim(), @"^(?:22[0-3]|2[01][0-9]|[01]?[0-9][0-9]?)$"))
                {
                    // A failing positive value becomes the 223 maximum, and 0 or less becomes 1.
                    // The early return skips the focus move.
                    if (Convert.ToInt32(((TextBox)sender).Text) > 0)
                    {
                        ((TextBox)sender).Text = MSG_MAX_223;
                    }
                    else
                    {
                        ((TextBox)sender).Text = "1";
                    }
                    return;
                }
            }
            {
                // Reached when the field is empty or the value passes. Three digits move focus to
                // the next field.
                if (((TextBox)sender).Text.Length == 3)
                {
                    this.SelectNextControl((Control)sender, true, true, true, true);
                }
            }
        }

        /// <summary>
        /// txtSubnetMask1_TextChanged. 
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Contains parameters for handeling events</param>
        /// <returns>returns nothing</returns>
        private void txtSubnetMask1_TextChanged(object sender, System.EventArgs e)
        {
            ((TextBox)sender).Text = clsGeneralFunction.UnicodeValidation(((TextBox)sender).Text.Trim());
            ((TextBox)sender).Text = clsGeneralFunction.allowNumberOnly(((TextBox)sender).Text.Trim());
            // The pattern accepts 0 to 255 for the first subnet field.
            if (!System.Text.RegularExpressions.Regex.IsMatch(((TextBox)sender).Text.Trim(), @"^(?:255|2[0-4][0-9]|2[0-5][0-5]|[01]?[0-9][0-9]?)$"))
            {
                if (((TextBox)sender).Text == "")
                {
                    // Empty text is left as is, with no clamp and no warning, so the field can be
                    // cleared.
                    return;
                }
                if (Convert.ToInt32(((TextBox)sender).Text) <= 0)
                {
                    ((TextBox)sender).Text = "1";
                }
                else
                {
                    ((TextBox)sender).Text = MSG_MAX_255;
                }
                MessageBox.Show("Please specify a value between 1 and 255", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (((TextBox)sender).Text.Length == 3)
                {
                    // 127 is refused as the loopback range and reset to 1, and focus stays on the
                    // field.
                    if (Convert.ToInt32(((TextBox)sender).Text) == 127)
                    {
                        ((TextBox)sender).Text = "1";
                        MessageBox.Show("Please select IP address other than loop back address", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        this.SelectNextControl((Control)sender, true, true, true, true);
                    }
                }
                // Only accepted values mark the project as changed. The 127 case returns before
                // this point.
                clsGlobalVariables.blnSaveFlage = true;
                Program.frmMain.toolStripButton3.Enabled = true;
            }

        }

        /// <summary>
        /// txtIPAddChar1_ModifiedChanged. This function is responsible to enable save flag and save button
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">System.EventArgs e</param>
        /// <returns>returns nothing</returns>
        void txtIPAddChar1_ModifiedChanged(object sender, EventArgs e)
        {
            clsGlobalVariables.blnSaveFlage = true;
            Program.frmMain.toolStripButton3.Enabled = true;
            // Any edit to the first IP field copies the address straight into the shared
            // configuration.
            GetMAC_IP_AddressInfo();
        }

        /// <summary>
        /// txtMacAddChar1_ModifiedChanged. This function is responsible to enable save flag and save button
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">System.EventArgs e</param>
        /// <returns>returns nothing</returns>
        void txtMacAddChar1_ModifiedChanged(object sender, EventArgs e)
        {
            clsGlobalVariables.blnSaveFlage = true;
            Program.frmMain.toolStripButton3.Enabled = true;
            // Any MAC edit is copied to the shared configuration at once, the same way as the IP
            // fields.
            GetMAC_IP_AddressInfo();
        }

        /// <summary>
        /// txtTimeout_TextChanged. Try to take only numberic value
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Contains parameters for handeling events</param>
        /// <returns>returns nothing</returns>
        private void txtTimeout_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = clsGeneralFunction.UnicodeValidation(((TextBox)sender).Text.Trim());
            ((TextBox)sender).Text = clsGeneralFunction.allowNumberOnly(((TextBox)sender).Text.Trim());
        }

        /// <summary>
        /// txtDelay_TextChanged. Try to take only numberic value
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Contains parameters for handeling events</param>
        /// <returns>returns nothing</returns>
        private void txtDelay_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = clsGeneralFunction.UnicodeValidation(((TextBox)sender).Text.Trim());
            ((TextBox)sender).Text = clsGeneralFunction.allowNumberOnly(((TextBox)sender).Text.Trim());
        }

        /// <summary>
        /// txtRetryCount_TextChanged. Try to take only numberic value
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Contains parameters for handeling events</param>
        /// <returns>returns nothing</returns>
        private void txtRetryCount_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = clsGeneralFunction.UnicodeValidation(((TextBox)sender).Text.Trim());
            ((TextBox)sender).Text = clsGeneralFunction.allowNumberOnly(((TextBox)sender).Text.Trim());
        }

        /// <summary>
        /// txtSlaveID_TextChanged. Try to take only numberic value
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Contains parameters for handeling events</param>
        /// <returns>returns nothing</returns>
        private void txtSlaveID_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = clsGeneralFunction.UnicodeValidation(((TextBox)sender).Text.Trim());
            ((TextBox)sender).Text = clsGeneralFunction.allowNumberOnly(((TextBox)sender).Text.Trim());
        }

        /// <summary>
        /// txtMaxNode_TextChanged. Try to take only numberic value
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Contains parameters for handeling events</param>
        /// <returns>returns nothing</returns>
        private void txtMaxNode_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = clsGeneralFunction.UnicodeValidation(((TextBox)sender).Text.Trim());
            ((TextBox)sender).Text = clsGeneralFunction.allowNumberOnly(((TextBox)sender).Text.Trim());
        }

        /// <summary>
        /// EnableButton. This function is reponsible for anabling and disabling button
        /// </summary>
        /// <param name="blnEnable">Passed true or false for enabling button</param>
        /// <returns>returns nothing</returns>
        public void EnableButton(bool blnEnable)
        {
            // Update is the reverse of OK and Cancel, so only one side can be used at a time.
            btnUpadate.Enabled = blnEnable;
            btnOK.Enabled = !blnEnable;
            btnCancel.Enabled = !blnEnable;
        }

        /// <summary>
        /// EnableControls. This function is reponsible to ennable and disable active controls
        /// </summary>
        /// <param name="blnEnable">Passed true or false for enabling button</param>
        /// <returns>returns nothing</returns>
        public void EnableControls(bool blnEnable)
        {
            // Passing false locks the form for a download. Only Abort stays active, and the
            // progress bar and labels are shown.
            btnAbort.Enabled = !blnEnable;
            btnBack.Enabled = blnEnable;
            btnConfigure.Enabled = blnEnable;
            btnRefresh.Enabled = blnEnable;
            dgLocator.Enabled = blnEnable;
            pnlMACIP.Enabled = blnEnable;
            pbDownload.Visible = !blnEnable;
            lblProgress.Visible = !blnEnable;
            lblDownload.Visible = !blnEnable;
            Program.frmMain.mnuFile.Enabled = blnEnable;
            Program.frmMain.StandardToolbar.Enabled = blnEnable;
            Program.frmMain.SettingToolbar.Enabled = blnEnable;
            Program.frmMain.mdiMainMenuBar.Enabled = blnEnable;
            rbtGlobal.Enabled = blnEnable;
            rbtLocal.Enabled = blnEnable;
            // The main menu bar is disabled, but menu shortcut keys can still fire. They are
            // cleared during a download and put back afterwards.
            if (!blnEnable)
            {
                Program.frmMain.mnuFileOpen.ShortcutKeys = Keys.None;
                Program.frmMain.mnuFileNew.ShortcutKeys = Keys.None;
                Program.frmMain.mnuDeviceFinder.ShortcutKeys = Keys.None;
                Program.frmMain.mnuContent.ShortcutKeys = Keys.None;
                Program.frmMain.mnuFileExit.ShortcutKeys = Keys.None;
            }
            else
            {
                // These key combinations must match the ones set on the main form, or restoring
                // them will change the menu shortcuts.
                Program.frmMain.mnuFileOpen.ShortcutKeys = Keys.O | Keys.Control;
                Program.frmMain.mnuFileNew.ShortcutKeys = Keys.N | Keys.Control;
                Program.frmMain.mnuDeviceFinder.ShortcutKeys = Keys.F | Keys.Control;
                Program.frmMain.mnuContent.ShortcutKeys = Keys.F1 | Keys.Control;
                Program.frmMain.mnuFileExit.ShortcutKeys = Keys.Q | Keys.Control;
            }
            plnEdit.Enabled = blnEnable;
            tabpageDriver1.Enabled = blnEnable;
            tabpageDriver2.Enabled = blnEnable;
            tabPage1.Enabled = blnEnable;
        }

        /// <summary>
        /// WndProc. This function is reponsible to keep the window from being moved
        /// </summary>
        /// <param name="m">Window Message Process</param>
        /// <returns>returns nothing</returns>
        protected override void WndProc(ref Message m)
        {
            // 0x0112 is the Windows system-command message and 0xF010 its move command. Dropping
            // it without calling the base procedure keeps the form where it is when Move is picked
            // from the system menu or pressed as a key.
            if (m.Msg == 0x0112 && m.WParam.ToInt32() == 0xF010)
            {
                // Ignores the system move command.
            }
            else
            {
                // Ignores a left mouse press on the caption bar.
                if (m.Msg == 0x00A1 && m.WParam.ToInt32() == 2)
                {
                    return;
                }
                // Every other message must reach the base procedure, or the form stops painting
                // and handling input.
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// GetMAC_IP_AddressInfo. This Function is reponsible to get MAC and IP address of the gateway
        /// </summary>
        /// <returns>returns nothing</returns>
        public void GetMAC_IP_AddressInfo()
        {
            // The MAC address is stored only when all six parts are filled, joined with dots. A
            // partial entry leaves the previous value in place.
            if (txtMacAddChar1.Text != "" && txtMacAddChar2.Text != "" && txtMacAddChar3.Text != "" && txtMacAddChar4.Text != "" && txtMacAddChar5.Text != "" && txtMacAddChar6.Text != "")
            {
                clsGlobalVariables.ogAppdata.omMacAddInfo.MACAddress = txtMacAddChar1.Text + "." + txtMacAddChar2.Text + "." + txtMacAddChar3.Text + "." + txtMacAddChar4.Text + "." + txtMacAddChar5.Text + "." + txtMacAddChar6.Text;
            }
            if (txtIPAddChar1.Text != "" && txtIPAddChar2.Text != "" && txtIPAddChar3.Text != "" && txtIPAddChar4.Text != "")
            {
                // Each octet goes through Convert.ToByte, which drops leading zeros. For example,
                // "010" is stored as "10". A value above 255 throws here.
                clsGlobalVariables.ogAppdata.omMacAddInfo.IPAddress = Convert.ToByte(txtIPAddChar1.Text) + "." + Convert.ToByte(txtIPAddChar2.Text) + "." + Convert.ToByte(txtIPAddChar3.Text) + "." + Convert.ToByte(txtIPAddChar4.Text);
            }
        }

        /// <summary>
        /// SetMAC_IPAddressInfo. This Function is reponsible to set MAC and IP address id seeting file
        /// </summary>
        /// <returns>returns nothing</returns>
        public void SetMAC_IPAddressInfo()
        {
            // The stored MAC address must hold five dots. Fewer makes IndexOf return -1, and
            // Substring then throws.
            if (clsGlobalVariables.ogAppdata.omMacAddInfo.MACAddress != null)
            {
                string strTemp = clsGlobalVariables.ogAppdata.omMacAddInfo.MACAddress;
                int dotpos = strTemp.IndexOf(".");
                txtMacAddChar1.Text = strTemp.Substring(0, dotpos);
                // Each part is cut off with its dot, so the next IndexOf finds the following
                // separator. Whatever is left after five cuts becomes the sixth part.
                strTemp = strTemp.Remove(0, dotpos + 1);
                dotpos = strTemp.IndexOf(".");
                txtMacAddChar2.Text = strTemp.Substring(0, dotpos);
                strTemp = strTemp.Remove(0, dotpos + 1);
                dotpos = strTemp.IndexOf(".");
                txtMacAddChar3.Text = strTemp.Substring(0, dotpos);
                strTemp = strTemp.Remove(0, dotpos + 1);
                dotpos = strTemp.IndexOf(".");
                txtMacAddChar4.Text = strTemp.Substring(0, dotpos);
                strTemp = strTemp.Remove(0, dotpos + 1);
                dotpos = strTemp.IndexOf(".");
                txtMacAddChar5.Text = strTemp.Substring(0, dotpos);
                strTemp = strTemp.Remove(0, dotpos + 1);
                txtMacAddChar6.Text = strTemp;
            }
            // The IP address is split the same way and needs exactly three dots.
            if (clsGlobalVariables.ogAppdata.omMacAddInfo.IPAddress != null)
            {
                string strTemp = clsGlobalVariables.ogAppdata.omMacAddInfo.IPAddress;
                int dotpos = strTemp.IndexOf(".");
                txtIPAddChar1.Text = strTemp.Substring(0, dotpos);
                strTemp = strTemp.Remove(0, dotpos + 1);
                dotpos = strTemp.IndexOf(".");
                txtIPAddChar2.Text = strTemp.Substring(0, dotpos);
                strTemp = strTemp.Remove(0, dotpos + 1);
                dotpos = strTemp.IndexOf(".");
                txtIPAddChar3.Text = strTemp.Substring(0, dotpos);
                strTemp = strTemp.Remove(0, dotpos + 1);
                txtIPAddChar4.Text = strTemp;
            }
        }

        /// <summary>
        /// Driver1AssignValueToControl. This function is reponsible to assign value to all driver1 controls and filled
        /// all combo box with all value for driver1 
        /// </summary>
        /// <returns>returns nothing</returns>
        private void Driver1AssignValueToControl()
        {
            // Any failure while reading the driver 1 INI file is shown in a message box instead of
            // escaping. The controls filled so far keep their values.
            try
            {
                int intSemicolonPos;
                /// Fill port number
                cboPort.Items.Clear();
                cboPortValue.Items.Clear();
                byte Count;
                string strTemp;
                // The count is read as a byte, so the INI file may list at most 255 entries. A
                // missing or non-numeric count throws and aborts the fill.
                Count = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Port", "count", ""));
                for (byte Index = 1; Index <= Count; Index++)
                {
                    // Each port entry has the form "name;value;…". The name goes to cboPort and
                    // the value to the hidden cboPortValue at the same index, so the two lists
                    // must stay the same length and order.
                    strTemp = UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Port", "Port" + Index, "");
                    intSemicolonPos = strTemp.IndexOf(";");
                    string strPortName;
                    strPortName = strTemp.Substring(0, intSemicolonPos);
                    cboPort.Items.Add(strPortName);
                    strTemp = strTemp.Remove(0, intSemicolonPos + 1);
                    intSemicolonPos = strTemp.IndexOf(";");
                    // The second field must also end with ';', or Substring gets -1 and throws.
                    strTemp = strTemp.Substring(0, intSemicolonPos);
                    cboPortValue.Items.Add(strTemp);
                }
                // Index 0 needs a count of at least 1. An empty list throws here.
                cboPort.SelectedIndex = 0;
                cboPortValue.SelectedIndex = 0;
                ///Fill Baud Rate list box
                cboBoudRate.Items.Clear();
                Count = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Baud_Rate", "count", ""));
                for (byte Index = 1; Index <= Count; Index++)
                {
                    strTemp = UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Baud_Rate", "Baud_Rate" + Index, "");
                    cboBoudRate.Items.Add(strTemp);
                }
                cboBoudRate.SelectedIndex = 0;
                cboDataSize.Items.Clear();
                Count = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Data_Size", "count", ""));
                for (byte Index = 1; Index <= Count; Index++)
                {
                    strTemp = UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Data_Size", "Data_Size" + Index, "");
                    cboDataSize.Items.Add(strTemp);
                }
                cboDataSize.SelectedIndex = 0;
                cboStopBit.Items.Clear();
                Count = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Stop_Bit", "count", ""));
                for (byte Index = 1; Index <= Count; Index++)
                {
                    strTemp = UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Stop_Bit", "Stop_Bit" + Index, "");
                    cboStopBit.Items.Add(strTemp);
                }
                cboStopBit.SelectedIndex = 0;
                cboParity.Items.Clear();
                cboParityValue.Items.Clear();
                Count = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Parity", "count", ""));
                for (byte Index = 1; Index <= Count; Index++)
                {
                    strTemp = UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Parity", "Parity" + Index, "");
                    intSemicolonPos = strTemp.IndexOf(";");
                    string strParityName;
                    strParityName = strTemp.Substring(0, intSemicolonPos);
                    // Parity names are translated through the resource strings, while the raw
                    // values stay untranslated in cboParityValue.
                    strParityName = ResrcF.GetString(strParityName);
                    cboParity.Items.Add(strParityName);
                    strTemp = strTemp.Remove(0, intSemicolonPos + 1);
                    intSemicolonPos = strTemp.IndexOf(";");
                    strTemp = strTemp.Substring(0, intSemicolonPos);
                    cboParityValue.Items.Add(strTemp);
                }
                cboParity.SelectedIndex = 0;
                cboParityValue.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Driver1UpdatControl. This function is reponsible to filter the combo box according to ini value
        /// </summary>
        /// <returns>returns nothing</returns>
        private void Driver1UpdatControl()
        {
            // Each INI section has an Enable key, and only the value 1 enables its control.
            try
            {
                byte Enable;
                Enable = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Port", "Enable", ""));
                if (Enable == 1)
                {
                    cboPort.Enabled = true;
                }
                else
                {
                    cboPort.Enabled = false;
                }
                Enable = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Baud_Rate", "Enable", ""));
                if (Enable == 1)
                {
                    cboBoudRate.Enabled = true;
                }
                else
                {
                    cboBoudRate.Enabled = false;
                }
                Enable = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Data_Size", "Enable", ""));
                if (Enable == 1)
                {
                    cboDataSize.Enabled = true;
                }
                else
                {
                    cboDataSize.Enabled = false;
                }
                Enable = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Stop_Bit", "Enable", ""));
                if (Enable == 1)
                {
                    cboStopBit.Enabled = true;
                }
                else
                {
                    cboStopBit.Enabled = false;
                }
                Enable = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Parity", "Enable", ""));
                if (Enable == 1)
                {
                    cboParity.Enabled = true;
                }
                else
                {
                    cboParity.Enabled = false;
                }
                Enable = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Timeout", "Enable", ""));
                if (Enable == 1)
                {
                    txtTimeout.Enabled = true;
                }
                else
                {
                    txtTimeout.Enabled = false;
                }
                Enable = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Delay_Between_Poll", "Enable", ""));
                if (Enable == 1)
                {
                    txtDelay.Enabled = true;
                }
                else
                {
                    txtDelay.Enabled = false;
                }
                Enable = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Retry_Count", "Enable", ""));
                if (Enable == 1)
                {
                    txtRetryCount.Enabled = true;
                }
                else
                {
                    txtRetryCount.Enabled = false;
                }
                Enable = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Max_Node", "Enable", ""));
                if (Enable == 1)
                {
                    txtMaxNode.Enabled = true;
                }
                else
                {
                    txtMaxNode.Enabled = false;
                }
                Enable = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver1INI, "Slave_ID", "Enable", ""));
                if (Enable == 1)
                {
                    txtSlaveID.Enabled = true;
                }
                else
                {
                    txtSlaveID.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
