/*
 * Lets the user pick a register from a list read out of a driver INI file, and an address within
 * that register's range, then writes the choice into the selected row of the shared block
 * collection. On load, the form checks whether the mapping grid's selected column is the slave
 * source column or the master destination column. It then loads the matching INI through
 * AddRegisterToDropDown, which parses each entry into lmRegisterSettings in the same order as the
 * combo items. Picking a register runs AssignValueToControl to show its access mode, addressing
 * options and range, while the text box, arrow buttons and Validating handler keep the number
 * inside the first min/max pair. OK stores the result through SetSourceAddress or
 * SetDestinationAddress, reruns the overlap check, sets the global save flag, enables a
 * main-window toolbar button and closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Resources;

namespace ProjGateway
{
    /// <summary>
    /// Dialog that edits one address cell; which row and column it edits is read from
    /// Program.frmMain.frmMappings rather than passed in.
    /// </summary>
    public class frmRegisterAddressing : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radBitAddress;
        private System.Windows.Forms.RadioButton radRegister;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.ComboBox cboRegister;
        private System.Windows.Forms.Label lblAddressValue;
        private System.Windows.Forms.Label lblMaxValue;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.Label lblReadWriteStatus;

        /// <summary>
        /// Used only for its INIRead method when filling the register list.
        /// </summary>
        private clsUpdateLanguage UpdateLanguage = new clsUpdateLanguage();
        /// <summary>
        /// Looks up display strings, and also the "Read–Write" text that SetSourceAddress and
        /// SetDestinationAddress later compare against the status label.
        /// </summary>
        private ResourceManager ResrcF = new ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);
        /// <summary>
        /// One parsed entry per combo item, so cboRegister.SelectedIndex doubles as the index into
        /// this list.
        /// </summary>
        private List<clsRegisterSettings> lmRegisterSettings = new List<clsRegisterSettings>();
        /// <summary>
        /// Upper limit on the block's uipNoOfWdsBits when a slave source is bit-addressed;
        /// btnOK_Click resets a larger count to 1.
        /// </summary>
        private int iMax_Bit_Count = 1960;
        /// <summary>
        /// Same limit for a register-addressed slave source.
        /// </summary>
        private int iMax_Word_Count = 120;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmRegisterAddressing()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The selected column decides both which driver INI supplies the registers and which
        /// stored register index is restored; if the cell is empty, the first register's defaults
        /// stay in place.
        /// </summary>
        private void frmRegisterAddressing_Load(object sender, EventArgs e)
        {
            String strlAddressField = string.Empty;
            //Slave column
            if (Program.frmMain.frmMappings.btmSlvSrcAddressIndex == Program.frmMain.frmMappings.imSelectedColumIndex)
            {
                AddRegisterToDropDown(clsGlobalVariables.strgDriver1INI);
                if (Program.frmMain.frmMappings.strmAddressField != "")
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which resets the text box
                    // and address label to the register's range start, so the stored address must
                    // be written after this line.
                    cboRegister.SelectedIndex = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmSourceRegIndex;
                    strlAddressField = Program.frmMain.frmMappings.strmAddressField;
                    // Drops only the first character, the start character, so a stored "X00042"
                    // leaves "00042" in the box.
                    txtRange.Text = strlAddressField.Substring(1);
                    lblAddressValue.Text = Program.frmMain.frmMappings.strmAddressField;
                }
            }//Else part for master column
            else if (Program.frmMain.frmMappings.btmMstDstAddressIndex == Program.frmMain.frmMappings.imSelectedColumIndex)
            {
                AddRegisterToDropDown(clsGlobalVariables.strgDriver2INI);
                if (Program.frmMain.frmMappings.strmAddressField != "")
                {
                    cboRegister.SelectedIndex = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmDestinationRegIndex;
                    strlAddressField = Program.frmMain.frmMappings.strmAddressField;
                    txtRange.Text = strlAddressField.Substring(1);
                    lblAddressValue.Text = Program.frmMain.frmMappings.strmAddressField;
                }
            }
        }

        /// <summary>
        /// Every change of register reloads range, access mode and radio visibility from the
        /// matching lmRegisterSettings entry.
        /// </summary>
        private void cboRegister_SelectedIndexChanged(object sender, EventArgs e)
        {
            AssignValueToControl();
        }

        /// <summary>
        /// Steps the address up by one and wraps to the minimum once the value reaches strmMax1;
        /// for example, 00041 becomes 00042, and 65535 with a maximum of 65535 becomes the minimum.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(txtRange.Text) < Convert.ToInt32(lmRegisterSettings[cboRegister.SelectedIndex].strmMax1))
            {
                // Re-pads to five digits so the label keeps a fixed width.
                txtRange.Text = (Convert.ToInt32(txtRange.Text) + 1).ToString("00000");
                lblAddressValue.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmStartChar + txtRange.Text;
            }
            else
            {
                // The wrapped value is copied as the INI string, without padding.
                txtRange.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmMin1;
                lblAddressValue.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmStartChar + txtRange.Text;
            }

        }

        /// <summary>
        /// Mirror of btnUp_Click: it steps down by one and wraps to strmMax1 when the value is
        /// already at or below strmMin1.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(txtRange.Text) > Convert.ToInt32(lmRegisterSettings[cboRegister.SelectedIndex].strmMin1))
            {
                txtRange.Text = (Convert.ToInt32(txtRange.Text) - 1).ToString("00000");
                lblAddressValue.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmStartChar + txtRange.Text;
            }
            else
            {
                txtRange.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmMax1;
                lblAddressValue.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmStartChar + txtRange.Text;
            }
        }

        /// <summary>
        /// MouseDown comes before Click, so this forces the text into the first range before the OK
        /// handler reads it; an empty box becomes the minimum.
        /// </summary>
        private void btnOK_MouseDown(object sender, MouseEventArgs e)
        {
            if (cboRegister.SelectedIndex != -1)
            {
                if (null != txtRange.Text)
                {
                    if (txtRange.Text == "")
                    {
                        txtRange.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmMin1;
                    }
                    // The text can be at most eight characters and the key handler limits what is
                    // typed, so the value parses as Int32 here.
                    if (Convert.ToInt32(txtRange.Text) > Convert.ToInt32(lmRegisterSettings[cboRegister.SelectedIndex].strmMax1))
                    {
                        txtRange.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmMax1;
                    }
                    if (Convert.ToInt32(txtRange.Text) < Convert.ToInt32(lmRegisterSettings[cboRegister.SelectedIndex].strmMin1))
                    {
                        txtRange.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmMin1;
                    }
                }
            }
        }

        /// <summary>
        /// Same clamping as btnOK_MouseDown, so that txtRange_Validating, which can run as focus
        /// leaves the text box, sees a usable number even when the user cancels.
        /// </summary>
        private void btnCancel_MouseDown(object sender, MouseEventArgs e)
        {
            if (cboRegister.SelectedIndex != -1)
            {

                if (txtRange.Text == "")
                {
                    txtRange.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmMin1;
                }
                if (Convert.ToInt32(txtRange.Text) > Convert.ToInt32(lmRegisterSettings[cboRegister.SelectedIndex].strmMax1))
                {
                    txtRange.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmMax1;
                }
                if (Convert.ToInt32(txtRange.Text) < Convert.ToInt32(lmRegisterSettings[cboRegister.SelectedIndex].strmMin1))
                {
                    txtRange.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmMin1;
                }
            }
        }

        private void frmRegisterAddressing_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the main form's reference to this dialog once it has closed.
            Program.frmMain.frmRegisterAddressing = null;
        }

        /// <summary>
        /// Enter also lands here through AcceptButton, a route that raises no MouseDown, so that
        /// path depends on txtRange_Validating for clamping.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //Slave column
            if (Program.frmMain.frmMappings.btmSlvSrcAddressIndex == Program.frmMain.frmMappings.imSelectedColumIndex)
            {
                SetSourceAddress();
                // For the slave column, SetSourceAddress has just set the address type, and a word
                // or bit count over the matching limit is reset to 1; the master column gets no
                // such check.
                if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmSlaveSourceAddressType == Convert.ToByte(clsGlobalVariables.enmRegisterType.BIT_ADDRESSED))
                {
                    if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].uipNoOfWdsBits > iMax_Bit_Count)
                    {
                        clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].uipNoOfWdsBits = 1;
                    }
                }
                else if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmSlaveSourceAddressType == Convert.ToByte(clsGlobalVariables.enmRegisterType.REGISTER_ADDRESSED))
                {
                    if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].uipNoOfWdsBits > iMax_Word_Count)
                    {
                        clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].uipNoOfWdsBits = 1;
                    }
                }
            }//Else part for master column
            else if (Program.frmMain.frmMappings.btmMstDstAddressIndex == Program.frmMain.frmMappings.imSelectedColumIndex)
            {
                SetDestinationAddress();
            }
            // Runs after the new address is stored so the overlap check sees the edited block.
            Program.frmMain.frmMappings.CheckOverlapping(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection);
            clsGlobalVariables.blnSaveFlage = true;
            Program.frmMain.toolStripButton3.Enabled = true;
            this.Close();
        }

        /// <summary>
        /// Runs when focus leaves the box: it fills an empty box with the minimum, clamps to
        /// strmMin1..strmMax1, then pads to five digits and refreshes the label; for example, "42"
        /// with range 0-65535 becomes "00042", and the label becomes the start character plus
        /// "00042".
        /// </summary>
        private void txtRange_Validating(object sender, CancelEventArgs e)
        {
            //The following lines are for prevent to enter null value
            if (txtRange.Text == "")
            {
                txtRange.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmMin1;
            }

            //The following lines are for prevent less than minimum value
            if (Convert.ToInt64(txtRange.Text) < Convert.ToInt32(lmRegisterSettings[cboRegister.SelectedIndex].strmMin1))
            {
                txtRange.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmMin1;
            }

            //The following lines are for prevent greater than maximum value
            if (Convert.ToInt64(txtRange.Text) > Convert.ToInt64(lmRegisterSettings[cboRegister.SelectedIndex].strmMax1))
            {
                txtRange.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmMax1;
            }

            if (Convert.ToInt32(txtRange.Text) <= Convert.ToInt32(lmRegisterSettings[cboRegister.SelectedIndex].strmMax1))
            {
                txtRange.Text = Convert.ToInt32(txtRange.Text).ToString("00000");
                lblAddressValue.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmStartChar + txtRange.Text;
            }

        }

        /// <summary>
        /// Keys rejected by clsGeneralFunction.IsNumaricData are swallowed before they reach the
        /// text box.
        /// </summary>
        private void txtRange_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (clsGeneralFunction.IsNumaricData(e) == false)
            {
                e.Handled = true;  // To suppress further processing of event
            }
        }

        /// <summary>
        /// Reads Register_Count from the "Mapp_Info" section, then Register1..RegisterN, parsing
        /// each into clsRegisterSettings and showing its tag translated through the resource
        /// strings.
        /// </summary>
        private void AddRegisterToDropDown(string strmINIFileName)
        {
            try
            {
                // An empty or non-numeric count makes Convert.ToByte throw, and the catch below
                // reports it.
                byte numofregister = Convert.ToByte(UpdateLanguage.INIRead(strmINIFileName, "Mapp_Info", "Register_Count", ""));
                cboRegister.Items.Clear();
                String lstrRegister;
                for (byte lbtmIterator = 1; lbtmIterator <= numofregister; lbtmIterator++)
                {
                    lstrRegister = UpdateLanguage.INIRead(strmINIFileName, "Mapp_Info", "Register" + lbtmIterator, "");
                    clsRegisterSettings lobjRegSetting = new clsRegisterSettings(lstrRegister);
                    lmRegisterSettings.Add(lobjRegSetting);
                    cboRegister.Items.Add(ResrcF.GetString(lobjRegSetting.strmRegisterTag));
                }
                // Selecting the first item fills the controls through SelectedIndexChanged; with
                // zero registers this throws, and the message box below reports it.
                cboRegister.SelectedIndex = 0;
            }
            catch (Exception lobjException)
            {
                MessageBox.Show(lobjException.Message, ResrcF.GetString("Lynx Gateway"));
            }
        }

        /// <summary>
        /// Fills the status label, radio buttons and range from the selected register; "????" in a
        /// range field marks that range as unused.
        /// </summary>
        private void AssignValueToControl()
        {
            String lstrData = "";
            try
            {
                //Register status
                lstrData = lmRegisterSettings[cboRegister.SelectedIndex].btmRegisterStatus.ToString();
                // Status 0 is shown as read-write, and any other value as read-only.
                if (lstrData == "0")
                {
                    lblReadWriteStatus.Text = ResrcF.GetString("Read–Write");
                }
                else
                {
                    lblReadWriteStatus.Text = ResrcF.GetString("Read");
                }
                //Address informarion
                lstrData = lmRegisterSettings[cboRegister.SelectedIndex].btmBitAddresable.ToString();
                // Value 2 lets the user choose between register and bit addressing, so the radio
                // buttons are shown only then.
                if (lstrData == "2")
                {
                    radRegister.Visible = true;
                    radBitAddress.Visible = true;
                }
                else
                {
                    radRegister.Visible = false;
                    radBitAddress.Visible = false;
                }
                //Adress range
                lstrData = lmRegisterSettings[cboRegister.SelectedIndex].strmStartChar.ToString();

                lstrData = lmRegisterSettings[cboRegister.SelectedIndex].imOffset.ToString();
                //onlyfor range1

                lstrData = lmRegisterSettings[cboRegister.SelectedIndex].strmMin1.ToString();
                // Ranges 1, 2 and 3 are applied in order, so the last defined range sets what the
                // text box and labels show, while the arrows and validation still use
                // strmMin1/strmMax1.
                if (lstrData != "????")
                {
                    lblAddressValue.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmStartChar + lstrData;
                    txtRange.Text = lstrData;
                }
                lstrData = lmRegisterSettings[cboRegister.SelectedIndex].strmMax1.ToString();
                if (lstrData != "????")
                {
                    lblMaxValue.Text = "(" + lmRegisterSettings[cboRegister.SelectedIndex].strmMin1 + "-" + lmRegisterSettings[cboRegister.SelectedIndex].strmMax1 + ")";
                }
                /*for range2*/
                lstrData = lmRegisterSettings[cboRegister.SelectedIndex].strmMin2.ToString();
                if (lstrData != "????")
                {
                    txtRange.Text = lstrData;
                    lblAddressValue.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmStartChar + lstrData;
                }
                lstrData = lmRegisterSettings[cboRegister.SelectedIndex].strmMax2.ToString();
                if (lstrData != "????")
                {
                    lblMaxValue.Text = "(" + lmRegisterSettings[cboRegister.SelectedIndex].strmMin2 + "-" + lmRegisterSettings[cboRegister.SelectedIndex].strmMax2 + ")";
                }
                /*for range3*/
                lstrData = lmRegisterSettings[cboRegister.SelectedIndex].strmMin3.ToString();
                if (lstrData != "????")
                {
                    txtRange.Text = lstrData;
                    lblAddressValue.Text = lmRegisterSettings[cboRegister.SelectedIndex].strmStartChar + lstrData;
                }
                lstrData = lmRegisterSettings[cboRegister.SelectedIndex].strmMax3.ToString();
                if (lstrData != "????")
                {
                    lblMaxValue.Text = "(" + lmRegisterSettings[cboRegister.SelectedIndex].strmMin3 + "-" + lmRegisterSettings[cboRegister.SelectedIndex].strmMax3 + ")";
                }
            }
            catch (Exception lobjException)
            {
                MessageBox.Show(lobjException.Message, ResrcF.GetString("Lynx Gateway"));
            }
        }

        /// <summary>
        /// Writes the slave source address into the selected block: the display text, the
        /// ten-character formatted address, the register index, and a type byte that combines the
        /// addressing kind with a read/write flag.
        /// </summary>
        private void SetSourceAddress()
        {
            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].strpSlaveSourceAddress = lblAddressValue.Text;
            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].strmSlaveSourceFormatAdd = FormatAddress();
            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmSourceRegIndex = Convert.ToByte(cboRegister.SelectedIndex);
            // A register that allows both addressing kinds takes its type from the radio buttons;
            // otherwise its own btmBitAddresable value is stored as the type.
            if (lmRegisterSettings[cboRegister.SelectedIndex].btmBitAddresable != Convert.ToByte(clsGlobalVariables.enmRegisterType.BOTH_ADDRESSED))
            {
                clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmSlaveSourceAddressType = lmRegisterSettings[cboRegister.SelectedIndex].btmBitAddresable;
            }
            else
            {
                if (radBitAddress.Checked == true)
                {
                    clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmSlaveSourceAddressType = Convert.ToByte(clsGlobalVariables.enmRegisterType.BIT_ADDRESSED);
                }
                else
                {
                    clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmSlaveSourceAddressType = Convert.ToByte(clsGlobalVariables.enmRegisterType.REGISTER_ADDRESSED);
                }
            }
            // The read/write decision is taken from the status label text, which
            // AssignValueToControl derived from btmRegisterStatus.
            if (lblReadWriteStatus.Text == ResrcF.GetString("Read–Write"))
            {
                // The combined assignment ORs the access flag into the type byte already set
                // above.
                clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmSlaveSourceAddressType = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmSlaveSourceAddressType |= Convert.ToByte(clsGlobalVariables.enmRegisterRWType.READ_WRITE);
            }
            else
            {
                clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmSlaveSourceAddressType = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmSlaveSourceAddressType |= Convert.ToByte(clsGlobalVariables.enmRegisterRWType.READ_ONLY);
            }

        }

        /// <summary>
        /// Same steps as SetSourceAddress, applied to the master destination fields of the block.
        /// </summary>
        private void SetDestinationAddress()
        {
            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].strpMasterDestiAddress = lblAddressValue.Text;
            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].strmMasterDestiFormatAdd = FormatAddress();
            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmDestinationRegIndex = Convert.ToByte(cboRegister.SelectedIndex);
            if (lmRegisterSettings[cboRegister.SelectedIndex].btmBitAddresable != Convert.ToByte(clsGlobalVariables.enmRegisterType.BOTH_ADDRESSED))
            {
                clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmMasterDestiAddressType = lmRegisterSettings[cboRegister.SelectedIndex].btmBitAddresable;
            }
            else
            {
                if (radBitAddress.Checked == true)
                {
                    clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmMasterDestiAddressType = Convert.ToByte(clsGlobalVariables.enmRegisterType.BIT_ADDRESSED);
                }
                else
                {
                    clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmMasterDestiAddressType = Convert.ToByte(clsGlobalVariables.enmRegisterType.REGISTER_ADDRESSED);
                }
            }
            if (lblReadWriteStatus.Text == ResrcF.GetString("Read–Write"))
            {
                clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmMasterDestiAddressType = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmMasterDestiAddressType |= Convert.ToByte(clsGlobalVariables.enmRegisterRWType.READ_WRITE);
            }
            else
            {
                clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmMasterDestiAddressType = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[Program.frmMain.frmMappings.imSelectedRowIndex].btmMasterDestiAddressType |= Convert.ToByte(clsGlobalVariables.enmRegisterRWType.READ_ONLY);
            }

        }

        /// <summary>
        /// Adds the register's offset to the typed number and left-pads with zeros so the start
        /// character plus digits totals ten characters; for example, start "4", text "00005" and
        /// offset 1 give 6, which becomes "4000000006".
        /// </summary>
        public String FormatAddress()
        {
            String lstrLabel = lmRegisterSettings[cboRegister.SelectedIndex].strmStartChar;
            // Convert.ToUInt16 throws OverflowException if the typed value or the sum falls
            // outside 0–65535.
            String lstrValue = (Convert.ToUInt16(Convert.ToUInt16(txtRange.Text) + lmRegisterSettings[cboRegister.SelectedIndex].imOffset)).ToString().PadLeft(10 - lstrLabel.Length, '0');
            return lstrLabel + lstrValue;
        }

        #region ValidatedAddress
        /// <summary>
        /// Every edit passes the trimmed text through the Unicode filter and then the digits-only
        /// filter from clsGeneralFunction.
        /// </summary>
        private void txtRange_TextChanged(object sender, EventArgs e)
        {
            txtRange.Text = clsGeneralFunction.UnicodeValidation(txtRange.Text.Trim());
            txtRange.Text = clsGeneralFunction.allowNumberOnly(txtRange.Text.Trim());
        }
        #endregion

        /// <summary>
        /// Releases designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: OK is the form's AcceptButton, and both buttons handle MouseDown as
        /// well as Click; the text box takes at most eight characters, has TextChanged, KeyPress
        /// and Validating handlers, and register addressing is the default radio choice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegisterAddressing));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.txtRange = new System.Windows.Forms.TextBox();
            this.lblMaxValue = new System.Windows.Forms.Label();
            this.lblAddressValue = new System.Windows.Forms.Label();
            this.radBitAddress = new System.Windows.Forms.RadioButton();
            this.radRegister = new System.Windows.Forms.RadioButton();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.lblReadWriteStatus = new System.Windows.Forms.Label();
            this.cboRegister = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(207, 246);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCancel_MouseDown);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(126, 246);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOK_MouseDown);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox1.Controls.Add(this.btnDown);
            this.groupBox1.Controls.Add(this.btnUp);
            this.groupBox1.Controls.Add(this.txtRange);
            this.groupBox1.Controls.Add(this.lblMaxValue);
            this.groupBox1.Controls.Add(this.lblAddressValue);
            this.groupBox1.Controls.Add(this.radBitAddress);
            this.groupBox1.Controls.Add(this.radRegister);
            this.groupBox1.Controls.Add(this.lblAddress);
            this.groupBox1.Controls.Add(this.lblRange);
            this.groupBox1.Controls.Add(this.lblReadWriteStatus);
            this.groupBox1.Controls.Add(this.cboRegister);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(284, 228);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Register \\ Coil  Addressing";
            // 
            // btnDown
            // 
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.Location = new System.Drawing.Point(68, 160);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(28, 20);
            this.btnDown.TabIndex = 9;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.Location = new System.Drawing.Point(68, 140);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(28, 20);
            this.btnUp.TabIndex = 8;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // txtRange
            // 
            this.txtRange.Location = new System.Drawing.Point(14, 150);
            this.txtRange.MaxLength = 8;
            this.txtRange.Name = "txtRange";
            this.txtRange.Size = new System.Drawing.Size(44, 20);
            this.txtRange.TabIndex = 5;
            this.txtRange.TextChanged += new System.EventHandler(this.txtRange_TextChanged);
            this.txtRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRange_KeyPress);
            this.txtRange.Validating += new System.ComponentModel.CancelEventHandler(this.txtRange_Validating);
            // 
            // lblMaxValue
            // 
            this.lblMaxValue.AutoSize = true;
            this.lblMaxValue.Location = new System.Drawing.Point(65, 113);
            this.lblMaxValue.Name = "lblMaxValue";
            this.lblMaxValue.Size = new System.Drawing.Size(54, 13);
            this.lblMaxValue.TabIndex = 6;
            this.lblMaxValue.Text = "MaxValue";
            // 
            // lblAddressValue
            // 
            this.lblAddressValue.AutoSize = true;
            this.lblAddressValue.Location = new System.Drawing.Point(71, 197);
            this.lblAddressValue.Name = "lblAddressValue";
            this.lblAddressValue.Size = new System.Drawing.Size(72, 13);
            this.lblAddressValue.TabIndex = 12;
            this.lblAddressValue.Text = "AddressValue";
            // 
            // radBitAddress
            // 
            this.radBitAddress.AutoSize = true;
            this.radBitAddress.Location = new System.Drawing.Point(121, 70);
            this.radBitAddress.Name = "radBitAddress";
            this.radBitAddress.Size = new System.Drawing.Size(135, 17);
            this.radBitAddress.TabIndex = 4;
            this.radBitAddress.Text = "Bid-Addressed Register";
            this.radBitAddress.UseVisualStyleBackColor = true;
            // 
            // radRegister
            // 
            this.radRegister.AutoSize = true;
            this.radRegister.Checked = true;
            this.radRegister.Location = new System.Drawing.Point(14, 70);
            this.radRegister.Name = "radRegister";
            this.radRegister.Size = new System.Drawing.Size(64, 17);
            this.radRegister.TabIndex = 3;
            this.radRegister.TabStop = true;
            this.radRegister.Text = "Register";
            this.radRegister.UseVisualStyleBackColor = true;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(11, 197);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(45, 13);
            this.lblAddress.TabIndex = 10;
            this.lblAddress.Text = "Address";
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(11, 113);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(39, 13);
            this.lblRange.TabIndex = 5;
            this.lblRange.Text = "Range";
            // 
            // lblReadWriteStatus
            // 
            this.lblReadWriteStatus.AutoSize = true;
            this.lblReadWriteStatus.Location = new System.Drawing.Point(169, 32);
            this.lblReadWriteStatus.Name = "lblReadWriteStatus";
            this.lblReadWriteStatus.Size = new System.Drawing.Size(35, 13);
            this.lblReadWriteStatus.TabIndex = 2;
            this.lblReadWriteStatus.Text = "label1";
            // 
            // cboRegister
            // 
            this.cboRegister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRegister.FormattingEnabled = true;
            this.cboRegister.ItemHeight = 13;
            this.cboRegister.Location = new System.Drawing.Point(14, 29);
            this.cboRegister.Name = "cboRegister";
            this.cboRegister.Size = new System.Drawing.Size(149, 21);
            this.cboRegister.TabIndex = 0;
            this.cboRegister.SelectedIndexChanged += new System.EventHandler(this.cboRegister_SelectedIndexChanged);
            // 
            // frmRegisterAddressing
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 278);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegisterAddressing";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register Addressing";
            this.Load += new System.EventHandler(this.frmRegisterAddressing_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRegisterAddressing_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
