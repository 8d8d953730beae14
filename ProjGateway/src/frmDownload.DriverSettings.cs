/*
 * Copies driver settings between the shared configuration object reached through
 * clsGlobalVariables.ogAppdata and the controls of this form, in both directions. The GetData
 * methods parse control text into configuration fields, and the SetData methods format those
 * fields back into the controls. Each pair must therefore use the same scaling and encoding: poll
 * delays and response timeouts are stored divided by 100, and each IPv4 address is stored as one
 * uint built from four octet boxes, with 0 meaning blank. Driver 2's IP mode list and the enabled
 * state of its controls come from an INI file read through UpdateLanguage.INIRead, and that list
 * must be filled before Driver2SetData selects an entry in it. ValidateData1 screens the Driver 1
 * text boxes before Driver1GetData converts them.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;

namespace ProjGateway
{
    public partial class frmDownload : Form
    {

        /// <summary>
        /// Reads the Driver 1 serial port and polling controls into the configuration. Every value
        /// goes through Convert, so empty or non-numeric text throws FormatException and a number
        /// too big for the target type throws OverflowException. Fields assigned before the failing
        /// line are already changed when that happens.
        /// </summary>
        private void Driver1GetData()
        {
            /*****Driver1 parameters start***/
            // Driver1 Comm params
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1CommParameters.btmSerialSelectMode = Convert.ToByte(cboPortValue.Text);

            //Driver1 port params
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1PortSettings.uimDrv1PortBaudRate = Convert.ToUInt32(cboBoudRate.Text);
            // The data bits, parity and stop bits combos hold numeric codes as their text. Parity
            // is read from cboParityValue, whose index Driver1SetData keeps matched to cboParity,
            // so the stored byte is that code and not cboParity's text.
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1PortSettings.btmDrv1PortDataBits = Convert.ToByte(cboDataSize.Text);
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1PortSettings.btmDrv1PortParityBits = Convert.ToByte(cboParityValue.Text);
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1PortSettings.btmDrv1PortStopBits = Convert.ToByte(cboStopBit.Text);

            //Driver1 comm settings
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1CommParameters.btmDrv1CommTimeout = Convert.ToByte((Convert.ToUInt32(txtTimeout.Text)) / 100);
            // Like the timeout on the line above, the delay is divided by 100 with integer
            // division before storage. For example, 1250 is stored as 12 and shown back by
            // Driver1SetData as 1200, and any value of 25600 or more exceeds a byte and throws
            // OverflowException.
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1CommParameters.btmDrv1CommDelayBetPoll = Convert.ToByte((Convert.ToUInt32(txtDelay.Text)) / 100);
            // Retry count, max node and slave ID are stored unscaled, so each must be between 0
            // and 255.
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1CommParameters.btmDrv1CommRetryCount = Convert.ToByte(txtRetryCount.Text);
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1CommParameters.btmDrv1CommMaxNode = Convert.ToByte(txtMaxNode.Text);
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1CommParameters.btmDrv1CommSlaveId = Convert.ToByte(txtSlaveID.Text);
        }
        /// <summary>
        /// Reverses Driver1GetData: fills the Driver 1 controls from the configuration and shows
        /// the Driver 1 protocol version in two labels.
        /// </summary>
        private void Driver1SetData()
        {
            lblsVersion1.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Version;
            lblpVersion1.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1Version;

            //Driver1 Comm params
            cboPortValue.Text = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1CommParameters.btmSerialSelectMode.ToString();
            // Setting the Text of cboPortValue selects its matching item, and cboPort is moved to
            // the same index so the two lists stay paired. When the stored number has no matching
            // item the index is -1, and cboPort loses its selection too.
            cboPort.SelectedIndex = cboPortValue.SelectedIndex;

            //Driver1 Port Settings
            cboBoudRate.Text = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1PortSettings.uimDrv1PortBaudRate.ToString();
            cboDataSize.Text = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1PortSettings.btmDrv1PortDataBits.ToString();
            cboParityValue.Text = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1PortSettings.btmDrv1PortParityBits.ToString();
            // Uses the same pairing as the port: cboParity follows the index that the stored
            // parity code selects in cboParityValue.
            cboParity.SelectedIndex = cboParityValue.SelectedIndex;
            cboStopBit.Text = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1PortSettings.btmDrv1PortStopBits.ToString();

            //Driver1 comm Settings
            txtTimeout.Text = (clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1CommParameters.btmDrv1CommTimeout * 100).ToString();
            // Multiplying by 100 reverses the division in Driver1GetData, so the timeout and delay
            // boxes always show multiples of 100.
            txtDelay.Text = (clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1CommParameters.btmDrv1CommDelayBetPoll*100).ToString();
            txtRetryCount.Text = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1CommParameters.btmDrv1CommRetryCount.ToString();
            txtMaxNode.Text = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1CommParameters.btmDrv1CommMaxNode.ToString();
            txtSlaveID.Text = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1CommParameters.btmDrv1CommSlaveId.ToString();
        }

        /// <summary>
        /// Returns true only when all five Driver 1 text boxes are non-empty. They are checked in a
        /// fixed order, and only the first empty one is reported, with a message and caption looked
        /// up through ResrcF. Text that is present but not a valid number still passes and reaches
        /// the Convert calls in Driver1GetData.
        /// </summary>
        private bool ValidateData1()
        {
            // The comparison is against the empty string only, so a box holding just spaces counts
            // as filled.
            if (txtTimeout.Text == "")
            {
                MessageBox.Show(ResrcF.GetString("MsgEnterTimeOutValue"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if (txtDelay.Text == "")
            {
                MessageBox.Show(ResrcF.GetString("MsgEnterDelayValue"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if (txtRetryCount.Text == "")
            {
                MessageBox.Show(ResrcF.GetString("MsgEnterRetryCount"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if (txtMaxNode.Text == "")
            {
                MessageBox.Show(ResrcF.GetString("MsgEnterMaxNode"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if (txtSlaveID.Text == "")
            {
                MessageBox.Show(ResrcF.GetString("MsgEnterSlaveID"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Fills cboIpMode from the IP_Mode section of the Driver 2 INI file. The count key gives
        /// N, and keys IP_Mode1 through IP_ModeN are then added in order; with count 2 the list
        /// holds IP_Mode1 then IP_Mode2, and an item's index is what Driver2GetData stores as the
        /// mode. A missing or empty count makes Convert.ToByte fail on the empty default, and a
        /// count of 0 leaves the list empty so selecting index 0 throws
        /// ArgumentOutOfRangeException. Either exception is caught and shown in an error box.
        /// </summary>
        private void Driver2AssignValueToControl()
        {
            try
            {
                // Clearing first keeps repeated calls from appending the same entries twice.
                cboIpMode.Items.Clear();
                byte itrValue = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver2INI, "IP_Mode", "count", ""));
                string Value;
                for (byte i = 1; i <= itrValue; i++)
                {
                    Value = UpdateLanguage.INIRead(clsGlobalVariables.strgDriver2INI, "IP_Mode", "IP_Mode" + i, "");
                    cboIpMode.Items.Add(Value);
                }
                // Selects the first mode as a default; Driver2SetData later replaces this with the
                // stored mode.
                cboIpMode.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enables or disables each Driver 2 control group from the Enable key of its INI section.
        /// A value of 1 enables the group, any other number disables it, and the four boxes of an
        /// address are switched together. The reads run in sequence inside one try block, so a
        /// missing or non-numeric Enable value stops the method there. Every later group then keeps
        /// whatever enabled state it had before.
        /// </summary>
        private void Driver2UpdatControl()
        {
            try
            {
                // handle visibility as per ini file
                byte bValue = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver2INI, "IP_Mode", "Enable", ""));
                if (bValue == 1)
                {
                    cboIpMode.Enabled = true;
                }
                else
                {
                    cboIpMode.Enabled = false;
                }
                bValue = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver2INI, "IP_Address", "Enable", ""));
                if (bValue == 1)
                {
                    txtIPAdd1.Enabled = true;
                    txtIPAdd2.Enabled = true;
                    txtIPAdd3.Enabled = true;
                    txtIPAdd4.Enabled = true;
                }
                else
                {
                    txtIPAdd1.Enabled = false;
                    txtIPAdd2.Enabled = false;
                    txtIPAdd3.Enabled = false;
                    txtIPAdd4.Enabled = false;
                }
                bValue = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver2INI, "Subnet_Mask", "Enable", ""));
                if (bValue == 1)
                {
                    txtSubnetMask1.Enabled = true;
                    txtSubnetMask2.Enabled = true;
                    txtSubnetMask3.Enabled = true;
                    txtSubnetMask4.Enabled = true;
                }
                else
                {
                    txtSubnetMask1.Enabled = false;
                    txtSubnetMask2.Enabled = false;
                    txtSubnetMask3.Enabled = false;
                    txtSubnetMask4.Enabled = false;
                }
                bValue = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver2INI, "Default_Gateway", "Enable", ""));
                if (bValue == 1)
                {
                    txtDefault1.Enabled = true;
                    txtDefault2.Enabled = true;
                    txtDefault3.Enabled = true;
                    txtDefault4.Enabled = true;
                }
                else
                {
                    txtDefault1.Enabled = false;
                    txtDefault2.Enabled = false;
                    txtDefault3.Enabled = false;
                    txtDefault4.Enabled = false;
                }
                bValue = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver2INI, "Port", "Enable", ""));
                if (bValue == 1)
                {
                    txtPort.Enabled = true;
                }
                else
                {
                    txtPort.Enabled = false;
                }
                bValue = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver2INI, "TCP_Timeout", "Enable", ""));
                if (bValue == 1)
                {
                    txtTcpTimeout.Enabled = true;
                }
                else
                {
                    txtTcpTimeout.Enabled = false;


                }
                bValue = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver2INI, "Response_Timeout", "Enable", ""));
                if (bValue == 1)
                {
                    txtRespTimeout.Enabled = true;
                }
                else
                {
                    txtRespTimeout.Enabled = false;


                }
                bValue = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver2INI, "Delay_Between_Polls", "Enable", ""));
                if (bValue == 1)
                {
                    txtDelayBetweenPoll.Enabled = true;
                }
                else
                {
                    txtDelayBetweenPoll.Enabled = false;
                }
                // The Relay_Count section controls the retry box txtRetry.
                bValue = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver2INI, "Relay_Count", "Enable", ""));
                if (bValue == 1)
                {
                    txtRetry.Enabled = true;
                }
                else
                {
                    txtRetry.Enabled = false;
                }
                bValue = Convert.ToByte(UpdateLanguage.INIRead(clsGlobalVariables.strgDriver2INI, "Remote_Client_IP", "Enable", ""));
                if (bValue == 1)
                {
                    txtRemoteIP1.Enabled = true;
                    txtRemoteIP2.Enabled = true;
                    txtRemoteIP3.Enabled = true;
                    txtRemoteIP4.Enabled = true;
                }
                else
                {
                    txtRemoteIP1.Enabled = false;
                    txtRemoteIP2.Enabled = false;
                    txtRemoteIP3.Enabled = false;
                    txtRemoteIP4.Enabled = false;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Driver2GetData()
        {
            // The stored mode is the item's position in the INI-built list. With nothing selected
            // the index is -1, and Convert.ToByte throws OverflowException.
            clsGlobalVariables.ogAppdata.omAllConfigParameters.btmIpMode = Convert.ToByte(cboIpMode.SelectedIndex);
            string strHex;
            if (txtIPAdd1.Text != "" && txtIPAdd2.Text != "" && txtIPAdd3.Text != "" && txtIPAdd4.Text != "")
            {
                strHex = (Convert.ToByte(txtIPAdd1.Text)).ToString("X").PadLeft(2, '0') +
                         (Convert.ToByte(txtIPAdd2.Text)).ToString("X").PadLeft(2, '0') +
                         (Convert.ToByte(txtIPAdd3.Text)).ToString("X").PadLeft(2, '0') +
                         (Convert.ToByte(txtIPAdd4.Text)).ToString("X").PadLeft(2, '0');
                clsGlobalVariables.ogAppdata.omAllConfigParameters.uimIpAddress = uint.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                clsGlobalVariables.ogAppdata.omAllConfigParameters.uimIpAddress = 0;
            }

            if (txtSubnetMask1.Text != "" && txtSubnetMask2.Text != "" && txtSubnetMask3.Text != "" && txtSubnetMask4.Text != "")
            {
                strHex = (Convert.ToByte(txtSubnetMask1.Text)).ToString("X").PadLeft(2, '0') +
                        (Convert.ToByte(txtSubnetMask2.Text)).ToString("X").PadLeft(2, '0') +
                        (Convert.ToByte(txtSubnetMask3.Text)).ToString("X").PadLeft(2, '0') +
                        (Convert.ToByte(txtSubnetMask4.Text)).ToString("X").PadLeft(2, '0');
                clsGlobalVariables.ogAppdata.omAllConfigParameters.uimSubnetMask = uint.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                clsGlobalVariables.ogAppdata.omAllConfigParameters.uimSubnetMask = 0;
            }

            if (txtDefault1.Text != "" && txtDefault2.Text != "" && txtDefault3.Text != "" && txtDefault4.Text != "")
            {
                strHex = (Convert.ToByte(txtDefault1.Text)).ToString("X").PadLeft(2, '0') +
                        (Convert.ToByte(txtDefault2.Text)).ToString("X").PadLeft(2, '0') +
                        (Convert.ToByte(txtDefault3.Text)).ToString("X").PadLeft(2, '0') +
                        (Convert.ToByte(txtDefault4.Text)).ToString("X").PadLeft(2, '0');
                clsGlobalVariables.ogAppdata.omAllConfigParameters.uipDefaultGateway = uint.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                clsGlobalVariables.ogAppdata.omAllConfigParameters.uipDefaultGateway = 0;
            }


            // The port must fit a UInt16, 0 to 65535, and empty text throws FormatException.
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2PortSettings.usmDrv2CommAppPortNo = Convert.ToUInt16(txtPort.Text);

            // The TCP idle timeout is stored as typed. The response timeout and poll delay below
            // are instead divided by 100 and must stay under 25600 to fit a byte.
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2CommParameters.uimDrv2TcpIdleTimeout = Convert.ToUInt32(txtTcpTimeout.Text);
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2CommParameters.btmDrv2CommTimeout = Convert.ToByte(Convert.ToUInt32(txtRespTimeout.Text) / 100);
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2CommParameters.btmDrv2CommDelayBetPoll = Convert.ToByte((Convert.ToUInt32(txtDelayBetweenPoll.Text)) / 100);
            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2CommParameters.btmDrv2CommRetryCount = Convert.ToByte(txtRetry.Text);
            // The remote client address uses the same packing and the same rule that an empty box
            // means 0 as the addresses above.
            if (txtRemoteIP1.Text != "" && txtRemoteIP2.Text != "" && txtRemoteIP3.Text != "" && txtRemoteIP4.Text != "")
            {
                strHex = (Convert.ToByte(txtRemoteIP1.Text)).ToString("X").PadLeft(2, '0') +
                       (Convert.ToByte(txtRemoteIP2.Text)).ToString("X").PadLeft(2, '0') +
                        (Convert.ToByte(txtRemoteIP3.Text)).ToString("X").PadLeft(2, '0') +
                        (Convert.ToByte(txtRemoteIP4.Text)).ToString("X").PadLeft(2, '0');

                clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2PortSettings.uimDrv2ServerRemoteIp = uint.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2PortSettings.uimDrv2ServerRemoteIp = 0;
            }
        }

        /// <summary>
        /// Rebuilds the stored password as text for the two password boxes. Each non-zero byte of
        /// btmWebPassword becomes the char with the same code, and zero bytes are skipped wherever
        /// they occur, so a zero-padded array yields just its characters. An empty result, or one
        /// equal to the fixed literal compared below, leaves both boxes blank. Otherwise both boxes
        /// get the same text, so they start out matching.
        /// </summary>
        private void MiscelleniousSetData()
        {
            string strPassword = "";
            ushort index;
            // With an empty array, Length - 1 is -1, so the loop body never runs and the boxes are
            // cleared.
            for (index = 0; index <= clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omFWGenSettings.btmWebPassword.Length - 1; index++)
            {
                if (clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omFWGenSettings.btmWebPassword[index] != 0)
                    strPassword = strPassword + Convert.ToChar(clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omFWGenSettings.btmWebPassword[index]);
            }
            if (strPassword != "")
            {
                if (strPassword != "gateway")
                {
                    txtConfirmNewPassword.Text = txtNewPassword.Text = strPassword;
                }
                else
                {
                    txtConfirmNewPassword.Text = txtNewPassword.Text = (string.Empty);
                }
            }
            else
            {
                txtConfirmNewPassword.Text = txtNewPassword.Text = (string.Empty);
            }
        }

        /// <summary>
        /// Reverses Driver2GetData: fills the Driver 2 controls from the configuration and shows
        /// the Driver 2 protocol version in two labels. Each packed address is printed as hex,
        /// padded to eight digits and cut into four two-digit pieces, and each piece is parsed back
        /// to a decimal octet. For example, 3232235786 gives "C0A8010A" and then 192, 168, 1 and
        /// 10.
        /// </summary>
        private void Driver2SetData()
        {
            lbliVersion2.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Version;
            lblpVersion2.Text = clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2Version;
            // cboIpMode must already hold the INI entries added by Driver2AssignValueToControl. A
            // stored mode at or past the item count throws ArgumentOutOfRangeException here.
            cboIpMode.SelectedIndex = (int)clsGlobalVariables.ogAppdata.omAllConfigParameters.btmIpMode;
            string strHex;
            if (clsGlobalVariables.ogAppdata.omAllConfigParameters.uimIpAddress != 0)
            {
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.uimIpAddress.ToString("X").PadLeft(8,'0').Substring(0, 2);
                txtIPAdd1.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.uimIpAddress.ToString("X").PadLeft(8, '0').Substring(2, 2);
                txtIPAdd2.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.uimIpAddress.ToString("X").PadLeft(8, '0').Substring(4, 2);
                txtIPAdd3.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.uimIpAddress.ToString("X").PadLeft(8, '0').Substring(6, 2);
                txtIPAdd4.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
            }
            else
            {
                txtIPAdd1.Text = "";
                txtIPAdd2.Text = "";
                txtIPAdd3.Text = "";
                txtIPAdd4.Text = "";
            }
            if (clsGlobalVariables.ogAppdata.omAllConfigParameters.uimSubnetMask != 0)
            {
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.uimSubnetMask.ToString("X").PadLeft(8, '0').Substring(0, 2);
                txtSubnetMask1.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.uimSubnetMask.ToString("X").PadLeft(8, '0').Substring(2, 2);
                txtSubnetMask2.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.uimSubnetMask.ToString("X").PadLeft(8, '0').Substring(4, 2);
                txtSubnetMask3.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.uimSubnetMask.ToString("X").PadLeft(8, '0').Substring(6, 2);
                txtSubnetMask4.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
            }
            else
            {
                txtSubnetMask1.Text = "";
                txtSubnetMask2.Text = "";
                txtSubnetMask3.Text = "";
                txtSubnetMask4.Text = "";
            }
            if (clsGlobalVariables.ogAppdata.omAllConfigParameters.uipDefaultGateway != 0)
            {
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.uipDefaultGateway.ToString("X").PadLeft(8, '0').Substring(0, 2);
                txtDefault1.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.uipDefaultGateway.ToString("X").PadLeft(8, '0').Substring(2, 2);
                txtDefault2.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.uipDefaultGateway.ToString("X").PadLeft(8, '0').Substring(4, 2);
                txtDefault3.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.uipDefaultGateway.ToString("X").PadLeft(8, '0').Substring(6, 2);
                txtDefault4.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
            }
            else
            {
                txtDefault1.Text = "";
                txtDefault2.Text = "";
                txtDefault3.Text = "";
                txtDefault4.Text = "";
            }
            txtPort.Text = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2PortSettings.usmDrv2CommAppPortNo.ToString();
            txtTcpTimeout.Text = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2CommParameters.uimDrv2TcpIdleTimeout.ToString();
            // The response timeout and poll delay are multiplied by 100 to undo the division in
            // Driver2GetData, so the TCP idle timeout above is the only one shown unscaled.
            txtRespTimeout.Text = (clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2CommParameters.btmDrv2CommTimeout*100).ToString();
            txtDelayBetweenPoll.Text = (clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2CommParameters.btmDrv2CommDelayBetPoll*100).ToString();
            txtRetry.Text = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2CommParameters.btmDrv2CommRetryCount.ToString();
            // The remote client address is unpacked the same way as the other addresses, and 0
            // again leaves its boxes empty.
            if (clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2PortSettings.uimDrv2ServerRemoteIp != 0)
            {
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2PortSettings.uimDrv2ServerRemoteIp.ToString("X").PadLeft(8, '0').Substring(0, 2);
                txtRemoteIP1.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2PortSettings.uimDrv2ServerRemoteIp.ToString("X").PadLeft(8, '0').Substring(2, 2);
                txtRemoteIP2.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2PortSettings.uimDrv2ServerRemoteIp.ToString("X").PadLeft(8, '0').Substring(4, 2);
                txtRemoteIP3.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
                strHex = clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2PortSettings.uimDrv2ServerRemoteIp.ToString("X").PadLeft(8, '0').Substring(6, 2);
                txtRemoteIP4.Text = (int.Parse(strHex, System.Globalization.NumberStyles.HexNumber)).ToString();
            }
            else
            {
                txtRemoteIP1.Text = "";
                txtRemoteIP2.Text = "";
                txtRemoteIP3.Text = "";
                txtRemoteIP4.Text = "";
            }
        }
    }
}
