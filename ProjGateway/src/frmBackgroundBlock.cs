using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Text;
using System.Resources;

namespace ProjGateway
{
    /*-----------------------------------------------------------------------------
  'Name              : frmBackgroundBlock
  'Description       : This class is used to show the Background Process data block
  '                    (BPD) available in G5 Configurator in Modbus Master mode.
  '                    BPD window is used to read the device status and fail values.
 '-----------------------------------------------------------------------------*/

    public partial class frmBackgroundBlock : Form
    {
        /// <summary>
        /// These values are stored in CheckBPDMode as a byte and read back when the form is built
        /// again: 1 means only master 1 polls, 2 means only master 2, 3 means both. 0 is used for
        /// none, and it has no member here. CheckBothdvr is equal to CheckedDvr1 | CheckDvr2, so
        /// the numbers must not be changed on their own.
        /// </summary>
        private enum enmCheckBPDMode : byte
        {
            CheckedDvr1 = 1,
            CheckDvr2 = 2,
            CheckBothdvr = 3
        }
        //Initialize object for language support
        private ResourceManager ResrcF = new ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);
        //Initialize object to use the language support of clsUpdateLanguage class
        private clsUpdateLanguage UpdateLanguage = new clsUpdateLanguage();

        public System.Windows.Forms.BindingSource bsD1Blocks = new System.Windows.Forms.BindingSource();
        public System.Windows.Forms.BindingSource bsD2Blocks = new System.Windows.Forms.BindingSource();
        private List<DataGridView> lmBPDDataGrid = new List<DataGridView>();

        public DataGridView dgBPDData = null;
        private GroupBox gpGroup1 = null;
        private GroupBox gpGroup2 = null;
        private CheckBox chkDriver1 = null;
        private CheckBox chkDriver2 = null;

        public const byte FAIL_VALUE_INDEX = 6;
        public const byte FAIL_VALUE_MAXLEN = 5;
        public const UInt16 FAIL_VALUE_MAXVALUE = 0xFFFF;
        public const UInt16 FAIL_VALUE_MINVALUE = 0;
        internal int imSelectedRowIndex = -1;
        internal int imSelectedColumIndex = -1;

        /*==========================================================================
        'Constructor:frmBackgroundBlock()
        '===========================================================================*/
        public frmBackgroundBlock()
        {
            InitializeComponent();
        }

        /*---------------------------------------------------------------------------
        'Method Name       : frmBackgroundBlock_Load
        'Parameter         :    
        'Purpose           : This function is called when the form load event occurs
         *                      This function is used to load all the existing 
         *                      BPD values into the grid.
        'Return Value       : 
        '---------------------------------------------------------------------------*/

        private void frmBackgroundBlock_Load(object sender, EventArgs e)
        {
            if (clsGeneralFunction.IsMasterMasterMode())
            {
                // by default show 2 grid for master-master mode as per change request
                CreatBPDGrid(lmBPDDataGrid, 2);
                // A binding is made only for a collection that has entries. A master with no
                // blocks gets a grid with no columns, and SetData still enables or disables that
                // grid.
                if (clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0)
                {
                    bsD1Blocks.DataSource = clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection;
                    this.SetBindings(lmBPDDataGrid[0], bsD1Blocks);
                }
                if (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0)
                {
                    bsD2Blocks.DataSource = clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection;
                    this.SetBindings(lmBPDDataGrid[1], bsD2Blocks);
                }
                // SetData runs after both grids and check boxes exist, because it indexes
                // lmBPDDataGrid[1] and uses chkDriver2. It is called only in master-master mode,
                // since in single mode those controls are never created.
                this.SetData();
                lblRepeatCycleNote.Visible = true;
            }
            else  // always show 1 grid as per the change request
            {
                CreatBPDGrid(lmBPDDataGrid, 1);
                //to avoid exception by default first time for first grid
                if (clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0)
                {
                    bsD1Blocks.DataSource = clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection;

                    // In single-grid mode, a non-empty collection is enough to switch background
                    // polling on for that master. There is no check box for the user to turn it
                    // off.
                    clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1GParameters.btmDrv1BckGndComm = (byte)(clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_ENABLE);
                }

                if (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0)
                {
                    bsD1Blocks.DataSource = clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection;

                    clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2GParameters.btmDrv2BckGndComm = (byte)(clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_ENABLE);
                }
                // The single grid is bound even when both collections are empty. The binding
                // source then has no data source, and the grid shows only its headers.
                this.SetBindings(lmBPDDataGrid[0], bsD1Blocks);
                lblRepeatCycleNote.Visible = false;
            }
            //set read only flag
            //The grid values are made read only when the project file is read only.
            if (File.Exists(Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION)))
            {
                if ((File.GetAttributes(Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION)) &
                 FileAttributes.ReadOnly) > 0)
                {
                    gbBPD.Enabled = false;
                }
                else
                {
                    gbBPD.Enabled = true;
                }
            }
        }

        /*--------------------------------------------------------------------------
        'Method Name          : dgBPDData_DataError
        'Prototye              : 
        'Description           : This function is called when data grid throws data
        '                       validation error, then exception is handled in this
        '                       function without showing a message.
        'Parameters            :  
        'Modified Date         : 
        '--------------------------------------------------------------------------*/
        private void dgBPDData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /*---------------------------------------------------------------------------
          'Method Name       : chkDriver1_CheckedChanged
          'Parameter         :    
          'Purpose           : This function is called when the check box for background block enabled for driver1
                              changed.
          'Return Value      : 
        '---------------------------------------------------------------------------*/

        private void chkDriver1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking or clearing a box enables or disables that master's grid and sets the
            // master's background comm flag. The check boxes are created only in master-master
            // mode, so this handler and its twin assume two grids exist.
            if (chkDriver1.Checked == true)
            {
                // The mode is set to master 1 first and raised to "both" below if master 2 is
                // already checked. Each handler only looks at the other box, so the two handlers
                // together keep CheckBPDMode matching the pair of check boxes.
                clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = (byte)(enmCheckBPDMode.CheckedDvr1);
                //enable grid for driver1
                lmBPDDataGrid[0].Enabled = true;
                clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1GParameters.btmDrv1BckGndComm = (byte)(clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_ENABLE);
                // both drivers are checked
                if (chkDriver2.Checked == true)
                {
                    clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = (byte)(enmCheckBPDMode.CheckBothdvr);
                }
            }
            else
            {
                lmBPDDataGrid[0].Enabled = false;
                if (chkDriver2.Checked == true)
                {
                    // The enum is cast to int here, while the other assignments cast it to byte.
                    // Both store the same value, 2.
                    clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = (int)(enmCheckBPDMode.CheckDvr2);
                }
                else
                {
                    clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = 0;
                }
                clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1GParameters.btmDrv1BckGndComm = (byte)(clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_DISABLE);
            }
        }
        /*---------------------------------------------------------------------------
          'Method Name       : chkDriver2_CheckedChanged
          'Parameter         :    
          'Purpose           : This function is called when the check box for background block enabled for driver2
                              changed.
          'Return Value      : 
        '---------------------------------------------------------------------------*/

        private void chkDriver2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDriver2.Checked == true)
            {
                clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = (byte)(enmCheckBPDMode.CheckDvr2);
                //enable grid for driver2
                lmBPDDataGrid[1].Enabled = true;
                clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2GParameters.btmDrv2BckGndComm = (byte)(clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_ENABLE);
                // both drivers are checked
                if (chkDriver1.Checked == true)
                {
                    clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = (byte)(enmCheckBPDMode.CheckBothdvr);
                }
            }
            else
            {
                //disable grid for driver2
                lmBPDDataGrid[1].Enabled = false;
                if (chkDriver1.Checked == true)
                {
                    clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = (int)(enmCheckBPDMode.CheckedDvr1);
                }
                else
                {
                    clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = 0;
                }
                clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2GParameters.btmDrv2BckGndComm = (byte)(clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_DISABLE);
            }
        }
        /*----------------------------------------------------------------------------
          'Name              : dgBPDData_EditingControlShowing
          'Description       : This function is the event handler called to show the editing
                                control for the cell when the data grid view.
          'Arguments         : sender(object):Event Sender,e(DataGridViewEditingControlShowingEventArgs)
          'return Value      : None
        -----------------------------------------------------------------------------*/

        private void dgBPDData_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The fail value rule is applied only when the cell being edited is in column
            // FAIL_VALUE_INDEX. That index counts the columns in the order SetBindings adds them:
            // driver name, slave ID, register address, data type, word/bit count, the yes/no
            // combo, then the fail value at index 6. Adding, removing or reordering columns in
            // SetBindings moves the fail value away from index 6, and this rule would then apply
            // to some other column.
            //textbox control is shown, restrict it only for failvalue column

            if (e.Control is TextBox)
            {
                // imSelectedColumIndex is set in CellBeginEdit, which fires before this event.
                // That order lets this handler know which column it is serving. A TextBox opened
                // for any other column keeps its default length and key handling, but it still
                // carries whatever handlers an earlier fail value edit attached.
                if (FAIL_VALUE_INDEX == imSelectedColumIndex)
                {
                    TextBox txtControl = e.Control as TextBox;
                    //set maximum length
                    txtControl.MaxLength = FAIL_VALUE_MAXLEN;
                    // Unhooking the handler before hooking it again keeps exactly one
                    // subscription. The grid reuses the same editing TextBox for every text cell,
                    // so adding it alone would stack one more handler each time an edit starts.
                    txtControl.KeyPress -= new KeyPressEventHandler(txtID_KeyPress);
                    txtControl.KeyPress += new KeyPressEventHandler(txtID_KeyPress);
                    txtControl.Validating -= new CancelEventHandler(this.txtID_Validating);
                    txtControl.Validating += new CancelEventHandler(this.txtID_Validating);
                }
            }
        }

        /*---------------------------------------------------------------------------
          'Name              : txtID_Validating()
          'Description       : This function Event handler is called when the 
                                validating event is occurred.
          'Arguments         : Event Sender and the event args
          'return Value      : None
        -----------------------------------------------------------------------------*/

        private void txtID_Validating(object sender, CancelEventArgs e)
        {
            UInt16 uipvalue;
            try
            {
                if (FAIL_VALUE_INDEX == imSelectedColumIndex)
                {
                    // The stored fail value is looked up with imSelectedRowIndex, which is the row
                    // in whichever grid was edited last. It is used against the D1 collection
                    // first and then against the D2 collection, each only when it holds that row.
                    if (clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > imSelectedRowIndex)
                    {
                        uipvalue = clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection[imSelectedRowIndex].uspFailValue;

                        if ((Convert.ToInt32(uipvalue) < 0) || Convert.ToInt32(uipvalue) > FAIL_VALUE_MAXVALUE)
                        {
                            clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection[imSelectedRowIndex].uspFailValue = 0;
                            return;
                        }
                    }

                    if (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > imSelectedRowIndex)
                    {
                        try
                        {
                            uipvalue = clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection[imSelectedRowIndex].uspFailValue;

                            if ((Convert.ToInt32(uipvalue) < 0) || Convert.ToInt32(uipvalue) > FAIL_VALUE_MAXVALUE)
                            {
                                clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection[imSelectedRowIndex].uspFailValue = 0;
                                return;
                            }
                        }
                        catch (Exception)
                        { return; }
                    }

                    // The typed text must parse as an Int32 in the range 0 to 0xFFFF (65535). A
                    // value such as "70000" fits the five-character limit but is out of range, so
                    // it is replaced with FAIL_VALUE_MINVALUE. Text that does not parse throws,
                    // and the outer catch writes the same "0".
                    if ((Convert.ToInt32(((TextBox)sender).Text) < 0) || Convert.ToInt32(((TextBox)sender).Text) > FAIL_VALUE_MAXVALUE)
                    {
                        ((TextBox)sender).Text = FAIL_VALUE_MINVALUE.ToString();
                        return;
                    }
                }
            }
            catch (Exception)
            {
                ((TextBox)sender).Text = FAIL_VALUE_MINVALUE.ToString();
            }
        }

        /*-----------------------------------------------------------------------------
        'Name              : dgBPDData_CellBeginEdit
        'Description       : This function event handler is called starting an edit occures 
                            in the cell.
        'Arguments         : Event Sender and the event args
        'return Value      : None
        -----------------------------------------------------------------------------*/

        private void dgBPDData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            imSelectedColumIndex = e.ColumnIndex;
            imSelectedRowIndex = e.RowIndex;
        }

        /*---------------------------------------------------------------------------
        'Name              : txtID_KeyPress
        'Description       : This function is called when the key is pressed when 
                            the fail value is to be set
        'Arguments         : sender(object) : Event Sender
         *                   e(KeyPressEventArgs) :Key related event arguments
        'return Value      : None
        -----------------------------------------------------------------------------*/

        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            //only backspace and numeric values are allowed in the fail value control
            if (e.KeyChar != 8 && ((e.KeyChar < '0') || (e.KeyChar > '9')))
            {
                // A key other than a digit or backspace (char 8) cancels the whole cell edit and
                // drops the key. For example, typing "12a" into a cell that held 7 puts 7 back,
                // not "12". The edit is cancelled in the grid that owns the edited text box. Pasted
                // text never reaches KeyPress, so the Validating handler is the only check it gets.
                ((IDataGridViewEditingControl)sender).EditingControlDataGridView.CancelEdit();
                e.Handled = true;
            }
        }

        /*--------------------------------------------------------------------------
          'Name              : dgBPDData_CellValueChanged
          'Description       : This function is the event handler for cell value changed which
                                occured in the data grid view of BPD block.
          'Arguments         : sender(object): Event Sender,e(DataGridViewCellEventArgs) : 
                                e(DataGridViewCellEventArgs)      
          'return Value      : None
        -----------------------------------------------------------------------------*/

        private void dgBPDData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //set flag for validate before saving the project data
            clsGlobalVariables.blnSaveFlage = true;
            //Enable save option
            Program.frmMain.toolStripButton3.Enabled = true;
        }

        /*---------------------------------------------------------------------------
          'Method Name       : frmBackgroundBlock_FormClosed
          'Parameter         :    
          'Purpose           : This function is called when the Background Block window is closed.
          'Return Value      : 
        '---------------------------------------------------------------------------*/

        private void frmBackgroundBlock_FormClosed(object sender, FormClosedEventArgs e)
        {
            //instance variable for background block data grid is nulled
            dgBPDData = null;
            //frmBackGroundBlock is set to null
            Program.frmMain.frmBackGroundBlock = null;
        }

        /*---------------------------------------------------------------------------
                'Method Name       : btnBack_Click
                'Parameter         :    
                'Purpose           : This function is called when the back button is  clicked.
                'Return Value      : 
         '---------------------------------------------------------------------------*/

        private void btnBack_Click(object sender, EventArgs e)
        {
            //if frmMappings is null, instantiate new frmMappings
            if (Program.frmMain.frmMappings == null)
            {
                Program.frmMain.frmMappings = new frmMappings();
            }
            // Clearing the first-load flag means a later rebuild of this form checks the boxes
            // only from the saved CheckBPDMode, not by default.
            clsGlobalVariables.blmBPDFirstTimeLoad = false;
            if (clsGeneralFunction.IsMasterMasterMode())
            {
                // The mode is worked out again from both boxes before leaving. This is the same
                // result the CheckedChanged handlers give: 3 when both are checked, 2 or 1 when
                // one is, 0 when none is. In single-grid mode the mode is left unchanged.
                if (chkDriver2.Checked == true)
                {
                    clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = (byte)(enmCheckBPDMode.CheckDvr2);
                    if (chkDriver1.Checked == true)
                    {
                        clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = (byte)(enmCheckBPDMode.CheckBothdvr);
                    }
                }
                else
                {
                    if (chkDriver1.Checked == true)
                    {
                        clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = (byte)(enmCheckBPDMode.CheckedDvr1);
                    }
                    else
                    {
                        clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = 0;
                    }
                }
            }
            // The next window is shown before this form closes. FormClosed then clears
            // Program.frmMain.frmBackGroundBlock and dgBPDData.
            clsGeneralFunction.ShowMappingWindow();
            //Close the form silently
            this.Close();
        }

        /*---------------------------------------------------------------------------
            'Method Name       : btnNext_Click
            'Parameter         :    
            'Purpose           : This function is called when the next button is  clicked.
            'Return Value      : 
        '---------------------------------------------------------------------------*/

        private void btnNext_Click(object sender, EventArgs e)
        {
            clsGlobalVariables.blmBPDFirstTimeLoad = false;
            if (clsGeneralFunction.IsMasterMasterMode())
            {
                if (chkDriver2.Checked == true)
                {
                    clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = (byte)(enmCheckBPDMode.CheckDvr2);
                    if (chkDriver1.Checked == true)
                    {
                        clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = (byte)(enmCheckBPDMode.CheckBothdvr);
                    }
                }
                else
                {
                    if (chkDriver1.Checked == true)
                    {
                        clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = (byte)(enmCheckBPDMode.CheckedDvr1);
                    }
                    else
                    {
                        clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = 0;
                    }
                }
            }
            clsGeneralFunction.ShowDownloadWindow();
            //close this form silently.
            this.Close();
        }

        /*----------------------------------------------------------------------------
			'Name              : SetBindings
			'Description       : This function is the which is used to set the data binding for the
                                 data grid.
			'Arguments         : dgDPBData(DataGridView): Data grid name, bsDataSource(BindingSource)
                                 : Data source for the grid.
			'return Value      : None
        -----------------------------------------------------------------------------*/
        private void SetBindings(DataGridView dgDPBData, BindingSource bsDataSource)
        {
            // Columns are built by hand, so each DataPropertyName must match a public property
            // name on the bound block objects exactly. A name that does not match leaves the
            // column empty and raises no error.
            dgDPBData.AutoGenerateColumns = false;
            dgDPBData.AutoSize = true;
            DataGridViewColumn dgvColName = null;
            //driver name column
            dgvColName = new DataGridViewTextBoxColumn();
            dgvColName.DataPropertyName = "strpDriverName";
            // The column Name comes from the resource lookup. If a key is missing, GetString
            // returns null and the column has no name.
            dgvColName.Name = ResrcF.GetString("Master Driver");
            dgvColName.ReadOnly = true;
            dgDPBData.Columns.Add(dgvColName);
            // column for slave id
            dgvColName = new DataGridViewTextBoxColumn();
            dgvColName.DataPropertyName = "btpSlaveID";
            dgvColName.Name = ResrcF.GetString("SlaveID");
            dgDPBData.Columns.Add(dgvColName);
            //column for register address.
            dgvColName = new DataGridViewTextBoxColumn();
            dgvColName.DataPropertyName = "strpRegisterAddress";
            dgvColName.Name = ResrcF.GetString("Register Address");
            dgDPBData.Columns.Add(dgvColName);
            // column for data type - currently it is always register
            dgvColName = new DataGridViewTextBoxColumn();
            dgvColName.DataPropertyName = "strpDataType";
            dgvColName.Name = ResrcF.GetString("Data Type");
            dgvColName.ReadOnly = true;
            dgDPBData.Columns.Add(dgvColName);
            //column for no of words / no of bits.
            dgvColName = new DataGridViewTextBoxColumn();
            dgvColName.DataPropertyName = "uipNoOfWdsBits";
            dgvColName.Name = ResrcF.GetString("No Of Words/Bits");
            dgDPBData.Columns.Add(dgvColName);
            //fail value calculation to be stopped or not? - yes/no combo box.
            dgDPBData.Columns.Add(CreateYesNoComboBox());
            //Fail value column.
            dgvColName = new DataGridViewTextBoxColumn();
            dgvColName.DataPropertyName = "uspFailValue";
            dgvColName.Name = ResrcF.GetString("Fail Value");
            dgDPBData.Columns.Add(dgvColName);
            // column for data offset value ( read only)
            dgvColName = new DataGridViewTextBoxColumn();
            dgvColName.DataPropertyName = "uspDataMemoryOffset";
            dgvColName.Name = ResrcF.GetString("Data Memory Offset");
            // The data memory offset is bound but hidden, so it stays in the row data without
            // being shown or edited.
            dgvColName.Visible = false;
            dgDPBData.Columns.Add(dgvColName);
            //set the source for this data grid.
            dgDPBData.DataSource = bsDataSource;
            dgDPBData.Refresh();
        }

        /*----------------------------------------------------------------------------
			'Name              : CreateDataTypeComboBox
			'Description       : This function is called to create the combo box column
                                 for the "Word/Bit" data type option.
			'Arguments         : none
			'return Value      : DataGridViewComboBoxColumn
        -----------------------------------------------------------------------------*/
        private DataGridViewComboBoxColumn CreateDataTypeComboBox()
        {
            // This builds a Word/Bit combo column bound to btpDataType. SetBindings uses a
            // read-only text column for the data type instead.
            DataGridViewComboBoxColumn cboDataTypeColumn = new DataGridViewComboBoxColumn();
            string[] strDataType = { ResrcF.GetString("Word"), ResrcF.GetString("Bit") };
            cboDataTypeColumn.DataSource = strDataType;
            cboDataTypeColumn.DataPropertyName = "btpDataType";
            cboDataTypeColumn.Name = ResrcF.GetString("Data Type");
            return cboDataTypeColumn;
        }

        /*----------------------------------------------------------------------------
          'Name              : CreateYesNoComboBox
          'Description       : This function is called to set the combo box for the "Yes/No" option.
          'Arguments         : none
          'return Value      : DataGridViewComboBoxColumn
        -----------------------------------------------------------------------------*/
        private DataGridViewComboBoxColumn CreateYesNoComboBox()
        {
            DataGridViewComboBoxColumn cboYesNoColumn = new DataGridViewComboBoxColumn();
            // The list order is No, then Yes. The combo binds strpSkipOnBlockFail by its text, so
            // the stored string must equal one of these localized words. Otherwise DataError is
            // raised, and the empty handler hides it.
            string[] strYesNo = { ResrcF.GetString("No"), ResrcF.GetString("Yes") };
            cboYesNoColumn.DataSource = strYesNo;
            cboYesNoColumn.DataPropertyName = "strpSkipOnBlockFail";
            cboYesNoColumn.Name = ResrcF.GetString("Skip On Block Fail");
            return cboYesNoColumn;
        }

        /*----------------------------------------------------------------------------
          'Name              : CreatBPDGrid
          'Description       : This method is called to the create the grid depends upon the number of 
                               drivers.
          'Arguments         : lrBPDDataGrid(List<DataGridView>) - List passed as reference to create/add the
                                newly created grids to the list.
                                btmNoOfGrid(byte) : Number of grid to be created.
          'return Value      : None
        -----------------------------------------------------------------------------*/
        private void CreatBPDGrid(List<DataGridView> lrBPDDataGrid, byte btmNoOfGrid)
        {
            // Each pass replaces dgBPDData with the new grid. After the loop the field holds only
            // the last grid created.
            for (byte iLoopVal = 0; iLoopVal < btmNoOfGrid; iLoopVal++)
            {
                dgBPDData = new DataGridView();
                dgBPDData.Dock = System.Windows.Forms.DockStyle.Fill;
                dgBPDData.AllowUserToAddRows = false;
                dgBPDData.AllowUserToDeleteRows = false;
                dgBPDData.AllowUserToResizeColumns = true;
                dgBPDData.AllowUserToResizeRows = false;
                dgBPDData.AllowUserToOrderColumns = false;
                dgBPDData.ScrollBars = ScrollBars.Vertical;
                dgBPDData.RowHeadersVisible = false;
                dgBPDData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                dgBPDData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                dgBPDData.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgBPDData_DataError);
                dgBPDData.CellValueChanged += new DataGridViewCellEventHandler(this.dgBPDData_CellValueChanged);
                dgBPDData.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgBPDData_EditingControlShowing);
                dgBPDData.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgBPDData_CellBeginEdit);
                lmBPDDataGrid.Add(dgBPDData);
            }// for

            // With two grids, master 1 goes in the top panel of a horizontal split and master 2 in
            // the bottom panel. Each sits in its own group box with its enable check box. Any
            // other count shows only the first grid.
            if (btmNoOfGrid == 2)
            {
                SplitContainer scGroup = new SplitContainer();
                scGroup.Dock = DockStyle.Fill;
                scGroup.Orientation = System.Windows.Forms.Orientation.Horizontal;
                // Creating the group box for first BPD grid
                gpGroup1 = new GroupBox();
                chkDriver1 = new CheckBox();
                gpGroup1.Dock = DockStyle.Fill;
                gpGroup1.Text = "For Master1";
                gpGroup1.Controls.Add(chkDriver1);
                gpGroup1.Controls.Add(lmBPDDataGrid[0]);
                gpGroup1.Padding = new Padding(15);
                // A box starts checked on the first load, or when the saved mode includes that
                // master. Its CheckedChanged handler is attached only after that check. Setting
                // Checked here therefore does not run the handler, so the mode and grid state are
                // not written while the form is still being built.
                if (clsGlobalVariables.blmBPDFirstTimeLoad || clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode == (byte)(enmCheckBPDMode.CheckedDvr1) || clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode == (byte)(enmCheckBPDMode.CheckBothdvr))
                {
                    chkDriver1.Checked = true;
                    clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1GParameters.btmDrv1BckGndComm = (byte)(clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_ENABLE);
                }
                // From here on, every change to this box runs chkDriver1_CheckedChanged. That
                // includes the assignments in SetData, which can then rewrite CheckBPDMode and the
                // enable flag while the form loads.
                chkDriver1.CheckedChanged += new EventHandler(this.chkDriver1_CheckedChanged);
                gpGroup2 = new GroupBox();
                chkDriver2 = new CheckBox();
                gpGroup2.Dock = DockStyle.Fill;
                gpGroup2.Text = "For Master2";
                gpGroup2.Controls.Add(chkDriver2);
                gpGroup2.Controls.Add(lmBPDDataGrid[1]);
                gpGroup2.Padding = new Padding(15);
                if (clsGlobalVariables.blmBPDFirstTimeLoad || clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode == (byte)(enmCheckBPDMode.CheckDvr2) || clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode == (byte)(enmCheckBPDMode.CheckBothdvr))
                {
                    chkDriver2.Checked = true;
                    clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2GParameters.btmDrv2BckGndComm = (byte)(clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_ENABLE);
                }
                chkDriver2.CheckedChanged += new EventHandler(this.chkDriver2_CheckedChanged);
                // Adding first BPD groupbox to the upper panel of the split container.
                scGroup.Panel1.Controls.Add(gpGroup1);
                // Adding second BPD groupbox to the lower panel of the split container.
                scGroup.Panel2.Controls.Add(gpGroup2);
                gbBPD.Controls.Add(scGroup);
            }
            else  // add the grids if only one needs to be added.
            {
                gbBPD.Controls.Add(lrBPDDataGrid[0]);
            }
        }

        /*-----------------------------------------------------------------------------
          'Name              : SetData
          'Description       : This method is called to set the check boxes and grids of the background block 
                               drivers exisiting in the project.
          'Arguments         : None
          'return Value      : None
        -----------------------------------------------------------------------------*/

        private void SetData()
        {
            //if background communication for driver 1 is enabled
            if (clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1GParameters.btmDrv1BckGndComm == (byte)(clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_ENABLE))
            {
                //check the checkbox for the first time or when driver 1 is selected.
                if (clsGlobalVariables.blmBPDFirstTimeLoad || clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode == (byte)(enmCheckBPDMode.CheckedDvr1) || clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode == (byte)(enmCheckBPDMode.CheckBothdvr))
                    chkDriver1.Checked = true;
                else
                {
                    // A master left out of the saved mode is not polled, as its box shows.
                    chkDriver1.Checked = false;
                    clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1GParameters.btmDrv1BckGndComm = (byte)(clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_DISABLE);
                }
                lmBPDDataGrid[0].Enabled = chkDriver1.Checked;
            }
            else
            {
                chkDriver1.Checked = false;
                lmBPDDataGrid[0].Enabled = false;
            }

            //if background communication for driver 2 is enabled
            if (clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2GParameters.btmDrv2BckGndComm == (byte)(clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_ENABLE))
            {
                //check the checkbox for the first time or when driver 2 is selected.
                if (clsGlobalVariables.blmBPDFirstTimeLoad || clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode == (byte)(enmCheckBPDMode.CheckDvr2) || clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode == (byte)(enmCheckBPDMode.CheckBothdvr))
                {
                    chkDriver2.Checked = true;
                }
                else
                {
                    chkDriver2.Checked = false;
                    clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2GParameters.btmDrv2BckGndComm = (byte)(clsGlobalVariables.enmBckBlkEnbDsb.BckBlk_DISABLE);
                }
                lmBPDDataGrid[1].Enabled = chkDriver2.Checked;
            }
            else
            {
                chkDriver2.Checked = false;
                lmBPDDataGrid[1].Enabled = false;
            }
        }
    }
}
