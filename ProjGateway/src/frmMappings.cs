/*
 * Edits the mapping blocks in clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection
 * through a grid bound via bsBlocks, so grid row i is block i and every edit lands directly in the
 * shared project data. SetBindings builds the columns at load time and records their positions in
 * the btm*Index fields, which every handler uses to tell columns apart. Typed cells are filtered
 * and clamped while they are edited, address cells are filled through the register addressing
 * window, and CheckOverlapping marks conflicts with cell error text. Next and Enable BPD validate
 * the rows, then may build, merge and lay out BPD blocks before another window opens; while BPD
 * blocks exist, the grid is read-only.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Resources;

namespace ProjGateway
{
    /// <summary>
    /// Every method here reads and writes the project through clsGlobalVariables.ogAppdata and
    /// indexes almBlockCollection with a grid row index, relying on the binding set up in
    /// SetBindings to keep the grid and the list in the same order.
    /// </summary>
    [Serializable]
    public class frmMappings : Form
    {

        #region Private Members

        /// <summary>
        /// Longest text accepted in the source and destination ID cells; with the digit-only key
        /// filter this allows 0 to 999 before txtID_Validating applies the MIN_MODBUS_IDS to
        /// MAX_MODBUS_IDS range.
        /// </summary>
        private const int SRC_DST_ID_MAXLENGTH = 3;
        /// <summary>
        /// Longest text in the words/bits count cell, so up to 9999 can be typed; txtID_Validating
        /// then clamps it to iMax_Bit_Count or iMax_Word_Count, so for example 5000 in a
        /// register-addressed row becomes 120.
        /// </summary>
        private const int NUM_WORDS_BIT_MAXLENGTH = 4;
        /// <summary>
        /// Two digits for the repeat cycle cell, which caps typed values at 99, the upper bound
        /// named in the message txtID_Validating shows.
        /// </summary>
        private const int REPEAT_CYCLE_MAXLENGTH = 2;
        /// <summary>
        /// Comment cells take up to 50 characters of any kind; dgMapping_EditingControlShowing
        /// detaches the digit filter for this column.
        /// </summary>
        private const int COMMENT_MAXLENGTH = 50;
        /// <summary>
        /// Largest word count per row: the starting value of iMax_Word_Count for edits, and the
        /// merge cap for entries of REGISTER_DATATYPE in CheckOverLappingAndMergeRows.
        /// </summary>
        private const byte REGISTER_MAX = 120;
        /// <summary>
        /// Largest bit count per row: the starting value of iMax_Bit_Count, and the merge cap for
        /// every BPD entry whose data type is not REGISTER_DATATYPE.
        /// </summary>
        private const ushort COIL_MAX = 1960;
        /// <summary>
        /// Data type codes matching what CreateBPDBlock writes to btmDataType: 1 for master
        /// register types 0 and 16, 2 for all others.
        /// </summary>
        private const byte REGISTER_DATATYPE = 2;
        private const byte COIL_DATATYPE = 1;

        #endregion
        #region Member Controls Decleration

        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ContextMenuStrip ctxMnu;
        private System.Windows.Forms.ToolStripMenuItem ctxtmnuAddBlock;
        private System.Windows.Forms.ToolStripMenuItem ctxtmnuDeleteBlock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripMenuItem ctxtmnuCutBlock;
        internal System.Windows.Forms.ToolStripMenuItem ctxtmnuPasteBlock;
        internal System.Windows.Forms.ToolStripMenuItem ctxtmnuInsertBlock;
        internal System.Windows.Forms.ToolStripMenuItem ctxtmnuCopy;
        /// <summary>
        /// Starts disabled; frmMappings_Load enables it only when BPDMode is 1 and the project file
        /// is writable, and frmMappings_Shown disables it again while the link label is visible.
        /// </summary>
        private System.Windows.Forms.Button btnEnableBPD;
        public System.Windows.Forms.GroupBox gpMapping;
        /// <summary>
        /// Shown only while either driver's BPD collection holds entries; clicking it offers to
        /// clear them and unlock the grid.
        /// </summary>
        public System.Windows.Forms.LinkLabel lklblClickhere;
        /// <summary>
        /// No columns are designed here; SetBindings adds them at load time and the rows come from
        /// bsBlocks.
        /// </summary>
        private System.Windows.Forms.DataGridView dgMapping;

        /// <summary>
        /// Column positions filled in by SetBindings as it adds each column; a field whose column
        /// is skipped (the source ID and repeat cycle columns when the protocol mode bits differ)
        /// keeps its default 0, which is the position of the Index column.
        /// </summary>
        internal Byte btmSlvSrcDriverIndex;
        internal Byte btmSlvSrcAddressIndex;
        internal Byte btmSlvSrcIDIndex;
        internal Byte btmNoOfBitWordsIndex;
        internal Byte btmMstDstDriverIndex;
        internal Byte btmMstDstAddressIndex;
        internal Byte btmMstDstIDIndex;
        internal Byte btmRepeateCycleIndex;
        internal Byte btmCommentIndex;

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components owns ctxMnu, which was created with it as container, so disposing it here
            // also releases the context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Member controls initializitation as well as form Settings
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMappings));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnEnableBPD = new System.Windows.Forms.Button();
            this.lklblClickhere = new System.Windows.Forms.LinkLabel();
            this.ctxMnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxtmnuAddBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtmnuDeleteBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtmnuInsertBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxtmnuCutBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtmnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtmnuPasteBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.gpMapping = new System.Windows.Forms.GroupBox();
            this.dgMapping = new System.Windows.Forms.DataGridView();
            this.flowLayoutPanel1.SuspendLayout();
            this.ctxMnu.SuspendLayout();
            this.gpMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAddNew
            // 
            this.btnAddNew.Location = new System.Drawing.Point(589, 10);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(75, 23);
            this.btnAddNew.TabIndex = 2;
            this.btnAddNew.Tag = "Add Block";
            this.btnAddNew.Text = "Add Block";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddnew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(670, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Tag = "Delete Block";
            this.btnDelete.Text = "Delete Block";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btnNext);
            this.flowLayoutPanel1.Controls.Add(this.btnBack);
            this.flowLayoutPanel1.Controls.Add(this.btnDelete);
            this.flowLayoutPanel1.Controls.Add(this.btnAddNew);
            this.flowLayoutPanel1.Controls.Add(this.btnEnableBPD);
            this.flowLayoutPanel1.Controls.Add(this.lklblClickhere);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 553);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(7);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(924, 50);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(832, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 5;
            this.btnNext.Tag = "Next";
            this.btnNext.Text = "Next >>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(751, 10);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 4;
            this.btnBack.Tag = "Back";
            this.btnBack.Text = "<< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnEnableBPD
            // 
            this.btnEnableBPD.Enabled = false;
            this.btnEnableBPD.Location = new System.Drawing.Point(508, 10);
            this.btnEnableBPD.Name = "btnEnableBPD";
            this.btnEnableBPD.Size = new System.Drawing.Size(75, 23);
            this.btnEnableBPD.TabIndex = 6;
            this.btnEnableBPD.Tag = "Enable BPD";
            this.btnEnableBPD.Text = "Enable BPD";
            this.btnEnableBPD.UseVisualStyleBackColor = true;
            this.btnEnableBPD.Click += new System.EventHandler(this.btnEnableBPD_Click);
            // 
            // lklblClickhere
            // 
            this.lklblClickhere.AutoSize = true;
            this.lklblClickhere.Dock = System.Windows.Forms.DockStyle.Right;
            this.lklblClickhere.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lklblClickhere.LinkArea = new System.Windows.Forms.LinkArea(163, 11);
            this.lklblClickhere.Location = new System.Drawing.Point(6, 10);
            this.lklblClickhere.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.lklblClickhere.Name = "lklblClickhere";
            this.lklblClickhere.Size = new System.Drawing.Size(489, 30);
            this.lklblClickhere.TabIndex = 8;
            this.lklblClickhere.TabStop = true;
            this.lklblClickhere.Text = "Selection is disabled due to \'Background Process Block\' configuration. To change" +
    " the Mapping  \r\nconfiguration you have to clear the BPD configuration.To clear BP" +
    "D Click here.\r\n";
            this.lklblClickhere.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklblClickhere.UseCompatibleTextRendering = true;
            this.lklblClickhere.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklblClickhere_LinkClicked);
            // 
            // ctxMnu
            // 
            this.ctxMnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxtmnuAddBlock,
            this.ctxtmnuDeleteBlock,
            this.ctxtmnuInsertBlock,
            this.toolStripSeparator2,
            this.ctxtmnuCutBlock,
            this.ctxtmnuCopy,
            this.ctxtmnuPasteBlock});
            this.ctxMnu.Name = "ctxMnu";
            this.ctxMnu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ctxMnu.Size = new System.Drawing.Size(156, 142);
            // 
            // ctxtmnuAddBlock
            // 
            this.ctxtmnuAddBlock.Name = "ctxtmnuAddBlock";
            this.ctxtmnuAddBlock.Size = new System.Drawing.Size(155, 22);
            this.ctxtmnuAddBlock.Text = "Add New Block";
            this.ctxtmnuAddBlock.Click += new System.EventHandler(this.addNewBlockToolStripMenuItem_Click);
            // 
            // ctxtmnuDeleteBlock
            // 
            this.ctxtmnuDeleteBlock.Name = "ctxtmnuDeleteBlock";
            this.ctxtmnuDeleteBlock.Size = new System.Drawing.Size(155, 22);
            this.ctxtmnuDeleteBlock.Text = "Delete Block";
            this.ctxtmnuDeleteBlock.Click += new System.EventHandler(this.deleteBlockToolStripMenuItem_Click);
            // 
            // ctxtmnuInsertBlock
            // 
            this.ctxtmnuInsertBlock.Image = ((System.Drawing.Image)(resources.GetObject("ctxtmnuInsertBlock.Image")));
            this.ctxtmnuInsertBlock.Name = "ctxtmnuInsertBlock";
            this.ctxtmnuInsertBlock.ShowShortcutKeys = false;
            this.ctxtmnuInsertBlock.Size = new System.Drawing.Size(155, 22);
            this.ctxtmnuInsertBlock.Tag = "Insert New Block";
            this.ctxtmnuInsertBlock.Text = "Insert New Block";
            this.ctxtmnuInsertBlock.Click += new System.EventHandler(this.ctxtmnuInsertBlock_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(152, 6);
            // 
            // ctxtmnuCutBlock
            // 
            this.ctxtmnuCutBlock.Image = ((System.Drawing.Image)(resources.GetObject("ctxtmnuCutBlock.Image")));
            this.ctxtmnuCutBlock.Name = "ctxtmnuCutBlock";
            this.ctxtmnuCutBlock.ShortcutKeyDisplayString = "";
            this.ctxtmnuCutBlock.ShowShortcutKeys = false;
            this.ctxtmnuCutBlock.Size = new System.Drawing.Size(155, 22);
            this.ctxtmnuCutBlock.Tag = "Cut";
            this.ctxtmnuCutBlock.Text = "Cut";
            this.ctxtmnuCutBlock.Click += new System.EventHandler(this.ctxtmnuCutBlock_Click);
            // 
            // ctxtmnuCopy
            // 
            this.ctxtmnuCopy.Image = ((System.Drawing.Image)(resources.GetObject("ctxtmnuCopy.Image")));
            this.ctxtmnuCopy.Name = "ctxtmnuCopy";
            this.ctxtmnuCopy.ShortcutKeyDisplayString = "";
            this.ctxtmnuCopy.ShowShortcutKeys = false;
            this.ctxtmnuCopy.Size = new System.Drawing.Size(155, 22);
            this.ctxtmnuCopy.Tag = "Copy";
            this.ctxtmnuCopy.Text = "Copy";
            this.ctxtmnuCopy.Click += new System.EventHandler(this.ctxtmnuCopy_Click);
            // 
            // ctxtmnuPasteBlock
            // 
            this.ctxtmnuPasteBlock.Image = ((System.Drawing.Image)(resources.GetObject("ctxtmnuPasteBlock.Image")));
            this.ctxtmnuPasteBlock.Name = "ctxtmnuPasteBlock";
            this.ctxtmnuPasteBlock.ShortcutKeyDisplayString = "";
            this.ctxtmnuPasteBlock.ShowShortcutKeys = false;
            this.ctxtmnuPasteBlock.Size = new System.Drawing.Size(155, 22);
            this.ctxtmnuPasteBlock.Tag = "Paste";
            this.ctxtmnuPasteBlock.Text = "Paste";
            this.ctxtmnuPasteBlock.Click += new System.EventHandler(this.ctxtmnuPasteBlock_Click);
            // 
            // gpMapping
            // 
            this.gpMapping.Controls.Add(this.dgMapping);
            this.gpMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpMapping.Location = new System.Drawing.Point(10, 40);
            this.gpMapping.Name = "gpMapping";
            this.gpMapping.Padding = new System.Windows.Forms.Padding(10);
            this.gpMapping.Size = new System.Drawing.Size(924, 513);
            this.gpMapping.TabIndex = 0;
            this.gpMapping.TabStop = false;
            this.gpMapping.Tag = "Register Mapping";
            this.gpMapping.Text = "Mapping ";
            // 
            // dgMapping
            // 
            this.dgMapping.AllowUserToAddRows = false;
            this.dgMapping.AllowUserToDeleteRows = false;
            this.dgMapping.AllowUserToResizeRows = false;
            this.dgMapping.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMapping.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMapping.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgMapping.ContextMenuStrip = this.ctxMnu;
            this.dgMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMapping.Location = new System.Drawing.Point(10, 23);
            this.dgMapping.MultiSelect = false;
            this.dgMapping.Name = "dgMapping";
            this.dgMapping.RowHeadersVisible = false;
            this.dgMapping.RowHeadersWidth = 12;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMapping.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgMapping.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(1);
            this.dgMapping.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMapping.Size = new System.Drawing.Size(904, 480);
            this.dgMapping.TabIndex = 1;
            this.dgMapping.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMapping_CellValueChanged);
            this.dgMapping.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgMapping_MouseDown);
            this.dgMapping.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgMapping_CellBeginEdit);
            this.dgMapping.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgMapping_CellMouseDown);
            this.dgMapping.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgMapping_RowsAdded);
            this.dgMapping.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMapping_CellEndEdit);
            this.dgMapping.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMapping_CellClick);
            this.dgMapping.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgMapping_EditingControlShowing);
            this.dgMapping.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgMapping_DataError);
            this.dgMapping.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMapping_KeyDown);
            this.dgMapping.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMapping_CellEnter);
            // 
            // frmMappings
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 613);
            this.ControlBox = false;
            this.Controls.Add(this.gpMapping);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMappings";
            this.Padding = new System.Windows.Forms.Padding(10, 40, 10, 10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "BlankSpace";
            this.Load += new System.EventHandler(this.frmMappings_Load);
            this.Shown += new System.EventHandler(this.frmMappings_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMappings_FormClosed);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ctxMnu.ResumeLayout(false);
            this.gpMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMapping)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region Global dcelerartions
        /// <summary>
        /// Container created in InitializeComponent and handed to the ContextMenuStrip; Dispose
        /// releases it.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Looks up column headers and message texts by key from the ProjGateway.Strings resources
        /// in frmMain's assembly, under the thread UI culture set in frmMappings_Load.
        /// </summary>
        private ResourceManager ResrcF = new ResourceManager("ProjGateway.Strings", typeof(frmMain).Assembly);
        clsUpdateLanguage UpdateLanguage = new clsUpdateLanguage();
        /// <summary>
        /// Sits between dgMapping and almBlockCollection; blocks added to or removed from that list
        /// appear as grid rows without any code here copying values.
        /// </summary>
        public BindingSource bsBlocks = new BindingSource();
        /// <summary>
        /// Block most recently created by btnAddnew_Click in this form instance; it stays null
        /// until the first add, so the address type checks at the top of that method are skipped
        /// for the very first block.
        /// </summary>
        clsMainProcessDataBlock omMainProcessDataBlock = null;

        /// <summary>
        /// Row and column of the cell last entered or clicked, -1 until set; txtID_Validating and
        /// ValidateAddressCell use them as indexes into almBlockCollection and the grid, so they
        /// must point at the row being edited.
        /// </summary>
        internal int imSelectedRowIndex = -1;
        internal int imSelectedColumIndex = -1;

        /// <summary>
        /// Text of the address cell, captured by ValidateAddressCell just before the register
        /// addressing window is shown.
        /// </summary>
        public string strmAddressField = "";
        /// <summary>
        /// Upper limits used when clamping the words/bits count, for bit-addressed and
        /// register-addressed source types respectively.
        /// </summary>
        private int iMax_Bit_Count = COIL_MAX;
        private int iMax_Word_Count = REGISTER_MAX;
        /// <summary>
        /// Result of the last driver check in ValidateAddressCell; false stops the register
        /// addressing window from opening.
        /// </summary>
        bool blnmStatus = false;
        /// <summary>
        /// Driver combo columns kept so their AutoSizeMode can be changed later; they are created
        /// in SetBindings, which must run before frmMappings_Load or dgMapping_CellEndEdit touches
        /// them.
        /// </summary>
        private DataGridViewComboBoxColumn cboDriver1Combo = null;  
        private DataGridViewComboBoxColumn cboDriver2Combo = null;  
        /// <summary>
        /// Set by Cut or Copy and read by dgMapping_CellMouseDown to enable Paste; nothing in this
        /// form sets it back to false.
        /// </summary>
        bool blnCutCopyFlag = false;
        /// <summary>
        /// True from CellBeginEdit until CellEndEdit on an editable grid; while it is true,
        /// dgMapping_MouseDown hides the context menu items.
        /// </summary>
        bool blnEditCell = false;

        #endregion Global dcelerartions

        #region Constructor
        /// <summary>
        /// Constructror.
        /// </summary>
        public frmMappings()
        {
            // Only the designer controls are built here; grid columns and data binding are added
            // later by SetBindings during Load.
            InitializeComponent();

            
        }
        #endregion Constructor
        #region Form Control Events

        /// <summary>
        /// Description : This method is called whenever the 'FrmMapping' form is loaded
        ///               for the first time.Initializes all control placed on the formand gets the ProjectData  
        ///              and fills those to the respective control.
        /// Argument    : 
        ///         1. object sender - sender of object.
        ///         2. System.EventArgs e - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void frmMappings_Load(object sender, System.EventArgs e)
        {
            // The current thread's UI culture is fixed to en-US before LoadResStrings runs, so
            // resource lookups on this thread resolve the same strings whatever the system
            // language is.
            string culture = "en-US";
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);
            UpdateLanguage.LoadResStrings(this);

            // The save flag is set aside because the automatic first block added below sets it to
            // true; restoring it afterwards means that just opening the form on an empty list does
            // not mark the project as changed.
            bool blnmSaveMode = clsGlobalVariables.blnSaveFlage;
            clsGeneralFunction.MainMenuEnable(true);

          
            // The grid shows the live block list; nothing is copied, so row edits change the
            // project data at once.
            bsBlocks.DataSource = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection;
            // Columns must exist before any block is added, because dgMapping_RowsAdded fills
            // driver cells by column name and the add path checks cells by index.
            SetBindings();

            // An empty list always gets one blank block through the same path as the Add Block
            // button.
            if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count < 1)
            {
                btnAddnew_Click(this, e);
            }
            clsGlobalVariables.blnSaveFlage = blnmSaveMode;

            // Any BPD entry in either driver group puts the application in background mode 1; with
            // both groups empty the current value is left as it is.
            if ((clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0) | (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0))
            {
                clsGlobalVariables.btgBackgroundMode = 1;
            }

            if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count > 0)
            {
                // When the first block already names both drivers, the two combo columns switch to
                // sizing by their displayed cells so the chosen names fit.
                if ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[0].strpMasterDestiDriverName != "") && (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[0].strpSlaveSourceDriverName != ""))
                {
                    cboDriver1Combo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    cboDriver2Combo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    dgMapping.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                }
            }

            // BPDMode 1 is what btnNext_Click stores when the user moves on without BPD blocks;
            // only then is Enable BPD offered here.
            if (clsGlobalVariables.ogAppdata.omProtocolInfo.BPDMode == 1)
            {
                btnEnableBPD.Enabled = true;
            }
            else
            {
                btnEnableBPD.Enabled = false;
            }
            dgMapping.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            dgMapping.Refresh();

            // A read-only project file locks the form: the group box holding the grid, the clear
            // link and Enable BPD are all disabled. The attribute test masks the file attributes
            // with ReadOnly and checks for a nonzero result.
            if (System.IO.File.Exists(System.IO.Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION)))
            {
                if ((System.IO.File.GetAttributes(System.IO.Path.Combine(clsGlobalVariables.ogAppdata.omProjectInfo.ProjectPath, clsGlobalVariables.ogAppdata.omProjectInfo.ProjectName + clsGlobalVariables.PROJ_FILE_EXTENSION)) & System.IO.FileAttributes.ReadOnly) > 0)
                {
                    gpMapping.Enabled = false;
                    lklblClickhere.Enabled = false;
                    btnEnableBPD.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Description : This method is called whenever the 'frmMapping' form is Shown.
        ///                        
        /// Argument    : 
        ///         1. object sender - sender of object.
        ///         2. System.EventArgs e - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void frmMappings_Shown(object sender, System.EventArgs e)
        {

            // All four states come from one condition, whether either driver's BPD collection
            // holds entries: if so, the grid is read-only, Add and Delete are disabled and the
            // link to clear the entries is shown.
            btnDelete.Enabled = !((clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0) | (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0));
            btnAddNew.Enabled = !((clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0) | (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0));
            dgMapping.ReadOnly = (clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0) | (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0);
            lklblClickhere.Visible = (clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0) | (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0);


            // A visible link means BPD entries exist, so Enable BPD is disabled even if Load
            // enabled it.
            if (lklblClickhere.Visible)
            {
                btnEnableBPD.Enabled = false;
            }
            // Existing overlaps are marked with error icons as soon as the form appears; the call
            // goes through the instance stored in Program.frmMain.frmMappings, and its result is
            // not used.
            Program.frmMain.frmMappings.CheckOverlapping(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection);
            dgMapping.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            dgMapping.Refresh();
        }
     
        /// <summary>
        /// Description : This event is called when row is leaving in dgMapping datagridview.
        ///                       Refreshes the dgMapping datagridview.
        /// Argument    : 
        ///         1. object sender - sender of event.
        ///         2. System.Windows.Forms.DataGridViewCellEventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void dgMapping_RowLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            dgMapping.Refresh();
        }
        #endregion Form Control Events

        #region Button Controls Events
        /// <summary>
        /// Description : This event is called whenever the Addnew button is clicked. 
        ///                       A new row is added in the dgMapping datagridview.
        /// Argument    : 
        ///         1. object sender - sender of event.
        ///         2. System.EventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void btnAddnew_Click(object sender, System.EventArgs e)
        {
            // omMainProcessDataBlock is the block this method added last, not the selected row, so
            // the two checks below refuse a further add while that block has mismatched or
            // read-only addresses.
            if (omMainProcessDataBlock != null)
            {
                dgMapping.FirstDisplayedScrollingRowIndex = dgMapping.Rows.Count - 1;

                //Check For Both Encoding should be Same
                if (!((omMainProcessDataBlock.btmSlaveSourceAddressType & 0x0f) == (omMainProcessDataBlock.btmMasterDestiAddressType & 0x0f)))
                {
                    // The low four bits of the two address types are compared; for example types
                    // 0x11 and 0x02 give 1 and 2, and the add is refused with this message.
                    MessageBox.Show(ResrcF.GetString("msgAddressType"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // When bit 0 of both drivers' protocol modes agrees and is 1, a destination whose
                // upper four bits equal READ_ONLY blocks the add.
                if ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 0x01) == (Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode) & 0x01))
                {
                    if ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 0x01) == 1)
                    {
                        if ((omMainProcessDataBlock.btmMasterDestiAddressType & 0xF0) == Convert.ToByte(clsGlobalVariables.enmRegisterRWType.READ_ONLY))
                        {
                            MessageBox.Show(ResrcF.GetString("msgDstReadOnly"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                }
                dgMapping.Refresh();
            }

            // At MAX_BLOCKS rows the click does nothing and shows no message.
            if (dgMapping.RowCount < clsBlockProperties.MAX_BLOCKS)
            {
                // Every existing row must pass CheckForValidRow first, so a row with an empty
                // required field prevents another from being added.
                if (dgMapping.RowCount > 0)
                {
                    if (!CheckForValidRow())
                    {
                        return;
                    }
                }

                // Overlapping or out-of-range addresses also block the add; CheckOverlapping has
                // already marked the offending cells.
                if (CheckOverlapping(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection) == false)
                {
                    return;
                }

                // Adding to the bound list creates the grid row and raises dgMapping_RowsAdded,
                // which fills a driver cell whose list has only one name.
                omMainProcessDataBlock = new clsMainProcessDataBlock(clsGlobalVariables.ogAppdata.omMPBlockGroup);
                clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Add(omMainProcessDataBlock);
                // Marks the project as changed and enables the main window's toolStripButton3, the
                // same pair of steps that every edit in this form performs.
                clsGlobalVariables.blnSaveFlage = true;
                Program.frmMain.toolStripButton3.Enabled = true;
                dgMapping.Focus();
                dgMapping.Refresh();
            }
        }


        /// <summary>
        /// Description  : This event is called whenever the 'btnDelete' button is clicked.
        ///                       Delete the currrent row from the dgMapping datagridview.
        /// Argument    : 
        ///         1. object sender - sender of event.
        ///         2. System.EventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // Row and column are read before any removal so that the selection can be moved to the
            // row above afterwards.
            byte btvSelectedCellRow = Convert.ToByte(dgMapping.SelectedCells[0].RowIndex);
            byte btvSelectedCellCol = Convert.ToByte(dgMapping.SelectedCells[0].ColumnIndex);
            // The block is removed only while more than one row remains, so this method never
            // empties the grid; the overlap marks are then recomputed for the rows left.
            if (dgMapping.RowCount > 1 & dgMapping.SelectedCells.Count > 0)
            {
                clsGlobalVariables.ogAppdata.omMPBlockGroup.RemoveBlock(btvSelectedCellRow);
                CheckOverlapping(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection);
                clsGlobalVariables.blnSaveFlage = true;
                Program.frmMain.toolStripButton3.Enabled = true;
            }
            // Selection moves to the same column of the row above the removed one; removing row 0
            // leaves the selection to the grid.
            if (btvSelectedCellRow > 0)
            {
                dgMapping.Rows[(btvSelectedCellRow - 1)].Cells[btvSelectedCellCol].Selected = true;
            }

            // Delete is disabled only once the list has become empty.
            if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count == 0)
            {
                btnDelete.Enabled = false;
            }
        }

        private void dgMapping_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Delete stays enabled while any row remains.
            if (((DataGridView)sender).RowCount > 0)
            {
                btnDelete.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
            }
        }


        /// <summary>
        /// Description  : This event is called whenever a new row is added to the datagridview.
        ///                        Enable or Disable the Delete button.
        /// Argument    : 
        ///         1. object sender - sender of event.
        ///         2. System.Windows.Forms.DataGridViewRowsAddedEventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgMapping_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Only an editable grid gets default values and a refreshed Delete button.
            if (dgMapping.ReadOnly == false)
            {
                if (((DataGridView)sender).RowCount > 0)
                {
                    btnDelete.Enabled = true;
                }
                else
                {
                    btnDelete.Enabled = false;
                }
                // With exactly one driver name available the driver combo is read-only (see
                // CreateSlaveSourceComboBox), so the new row gets that name here; the cell is
                // found by the same resource key the column was named with.
                if (clsGlobalVariables.sagDriver1MapNames.Length == 1)
                {
                    dgMapping.Rows[e.RowIndex].Cells[ResrcF.GetString(clsGlobalVariables.strgSlvSrcHeaderName + "Driver")].Value = clsGlobalVariables.sagDriver1MapNames[0];
                }
                if (clsGlobalVariables.sagDriver2MapNames.Length == 1)
                {
                    dgMapping.Rows[e.RowIndex].Cells[ResrcF.GetString(clsGlobalVariables.strgMtrDstHeaderName + "Driver")].Value = clsGlobalVariables.sagDriver2MapNames[0];
                }
            }
        }

        private void frmMappings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops the main window's reference so it no longer holds this closed instance.
            Program.frmMain.frmMappings = null;
        }

        /// <summary>
        /// Description  : This event is called whenever the 'btnBack' button is clicked.
        ///                       Open the Protocol Seluction window and Close the Mapping window.
        /// Argument    : 
        ///         1. object sender - sender of event.
        ///         2. System.EventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            // No validation runs when going back; the edits already live in almBlockCollection
            // through the binding.
            if (Program.frmMain.frmProtocolSelection == null)
            {
                Program.frmMain.frmProtocolSelection = new frmProtocolSelection();
            }
            // The protocol window is shown before this form closes, and closing then runs
            // frmMappings_FormClosed, which clears the main window's reference to this form.
            clsGeneralFunction.ShowProtocolWindow();
            Close();
        }

        /// <summary>
        /// Description  : This event is called whenever the 'btnNext' button is clicked.
        ///                        Open the Next window and Close the Mapping window.
        /// Argument    : 
        ///         1. object sender - sender of event.
        ///         2. System.EventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {

            // All rows are checked first; a failed check has already shown its message and leaves
            // the user on this page.
            if (dgMapping.RowCount > 0)
            {
                if (!CheckForValidRow())
                {
                    return;
                }
            }
            // A single mapping always runs with a repeat cycle of 1, whatever the cell holds,
            // including when the repeat column is not shown.
            if (dgMapping.RowCount == 1)
            {
                clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[0].btpRepeatCycles = 1;
            }
            // With no blocks at all, the user is told at the end that at least one mapping is
            // required.
            if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count > 0)
            {
                // Any overlap, out-of-range address or type mismatch marked by CheckOverlapping
                // keeps the user here.
                if (CheckOverlapping(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection) == false)
                {
                    return;
                }
                
                // This branch runs only while neither driver has BPD entries; the else branch
                // further down handles entries that were already built.
                if ((clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count <= 0) && (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count <= 0))
                {
                    btnEnableBPD.Enabled = false;
                    // BPDMode 1 means the user already chose to go on without BPD blocks, so the
                    // question is skipped and the download window opens directly.
                    if (clsGlobalVariables.ogAppdata.omProtocolInfo.BPDMode != 1)
                    {
                        // The answer is stored in the form's DialogResult property and compared
                        // below; Cancel returns without changing anything.
                        DialogResult = MessageBox.Show("Do you want to configure Background Processing Data Block", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.YesNoCancel);
                        if (DialogResult == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Yes: background communication is switched on for both drivers, and
                            // BPD entries are built from the current mappings before their size is
                            // checked.
                            clsGlobalVariables.blmBPDFirstTimeLoad = true;
                            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1GParameters.btmDrv1BckGndComm = 1;
                            clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2GParameters.btmDrv2BckGndComm = 1;
                            
                            CreateBPDBlock();
                            // If the merged entries do not fit, they are discarded and BPDMode is
                            // reset to 0, and after the memory message the user stays on this
                            // page.
                            if (!IsMemoryOffsetInRange())
                            {                              
                                clsGlobalVariables.ogAppdata.omProtocolInfo.BPDMode = 0;
                                clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Clear();
                                clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Clear();
                            }
                            else
                            {
                                // The entries fit: background mode becomes 1 and the background
                                // block window replaces this one.
                                clsGlobalVariables.btgBackgroundMode = 1;
                                clsGeneralFunction.ShowBackgroundBlockWindow();
                                Close();
                            }
                        }
                        else if (DialogResult == System.Windows.Forms.DialogResult.No)
                        {
                            // No: the choice is recorded in DownloadMode and BPDMode, so later
                            // visits skip the question and frmMappings_Load enables Enable BPD.
                            clsGlobalVariables.blmBPDFirstTimeLoad = false;
                            clsGlobalVariables.ogAppdata.omProtocolInfo.DownloadMode = 1;
                            clsGlobalVariables.ogAppdata.omProtocolInfo.BPDMode = 1;

                            // Both BPD collections are empty in this branch, so
                            // IsMemoryOffsetInRange returns true and control reaches the download
                            // window.
                            if (!IsMemoryOffsetInRange())
                            {
                                clsGlobalVariables.ogAppdata.omProtocolInfo.BPDMode = 0;
                                clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Clear();
                                clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Clear();
                            }
                            else
                            {
                                clsGlobalVariables.btgBackgroundMode = 0;
                                clsGeneralFunction.ShowDownloadWindow();
                                Close();
                            }
                        }
                        else if ((DialogResult == System.Windows.Forms.DialogResult.Cancel))
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Same settings as the No answer, without the memory check.
                        clsGlobalVariables.blmBPDFirstTimeLoad = false;
                        clsGlobalVariables.ogAppdata.omProtocolInfo.DownloadMode = 1;
                        clsGlobalVariables.ogAppdata.omProtocolInfo.BPDMode = 1;
                        clsGlobalVariables.btgBackgroundMode = 0;
                        clsGeneralFunction.ShowDownloadWindow();
                        Close();
                    }
                }
                else
                {
                    // BPD entries already exist (the grid is then read-only): they are merged and
                    // measured again before the background block window opens, and discarded if
                    // they no longer fit.
                    clsGlobalVariables.blmBPDFirstTimeLoad = false;
                    if (!IsMemoryOffsetInRange())
                    {
                        clsGlobalVariables.ogAppdata.omProtocolInfo.BPDMode = 0;
                        clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Clear();
                        clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Clear();
                    }
                    else
                    {
                        clsGlobalVariables.btgBackgroundMode = 1;
                        clsGeneralFunction.ShowBackgroundBlockWindow();
                        Close();
                    }
                }
            }
            else
            {
                MessageBox.Show(ResrcF.GetString("MsgAtleastOneMappingBlock"), ResrcF.GetString("Lynx Gateway"));
            }
        }
        #endregion Button Controls Events

        #region DataGrid Control Events
        /// <summary>
        /// Description : This event is called whenever there is mouse click on the
        ///                       dgMapping datagridview or cell change event. Gets the index of the cell on which the mouse had positioned itself.
        ///                       Check for valid source and Destination address type.
        /// Argument    : 
        ///         1. object sender - sender of event.
        ///         2. System.Windows.Forms.DataGridViewCellEventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void dgMapping_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // The row is recorded on every click, even on a read-only grid, while the column comes
            // only from dgMapping_CellEnter.
            if (e.RowIndex >= 0)
            {
                imSelectedRowIndex = e.RowIndex;
            }
            if (dgMapping.ReadOnly == false)
            {
                if (dgMapping.SelectedCells.Count > 0 && e.RowIndex >= 0)
                {
                    // A click on an address cell opens the register addressing window;
                    // ValidateAddressCell ignores other columns.
                    ValidateAddressCell();
                }
            }
        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops the DataGridView from showing its
        /// default error dialog when a cell value cannot be parsed or formatted.
        /// </summary>
        private void dgMapping_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Description : This event is called whenever an editing control is displayed for a cell in dgMapping datagridview.
        ///                       Sets the maximum text length and attaches the validation handlers for the edited column.
        /// Argument    : 
        ///         1.  object sender - sender of event.
        ///         2.  System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void dgMapping_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (dgMapping.ReadOnly == false)
                {
                    // Only text cells get limits; driver combo cells use a different editing
                    // control and are left alone.
                    if (e.Control is TextBox)
                    {
                        TextBox txtCell;

                        // The column is taken from imSelectedColumIndex, which dgMapping_CellEnter
                        // set when the cell was entered.
                        if (btmMstDstIDIndex == imSelectedColumIndex || btmSlvSrcIDIndex == imSelectedColumIndex)
                        {
                            txtCell = e.Control as TextBox;
                            txtCell.MaxLength = SRC_DST_ID_MAXLENGTH;
                            // The grid reuses one TextBox for every text cell, so each handler is
                            // removed before it is added; this keeps exactly one subscription
                            // however many cells are edited.
                            txtCell.KeyPress -= new KeyPressEventHandler(txtID_KeyPress);
                            txtCell.KeyPress += new KeyPressEventHandler(txtID_KeyPress);
                            txtCell.Validating -= new CancelEventHandler(txtID_Validating);
                            txtCell.Validating += new CancelEventHandler(txtID_Validating);
                        }
                        else if (btmNoOfBitWordsIndex == imSelectedColumIndex)
                        {
                            txtCell = e.Control as TextBox;
                            txtCell.MaxLength = NUM_WORDS_BIT_MAXLENGTH;
                            txtCell.KeyPress -= new KeyPressEventHandler(txtID_KeyPress);
                            txtCell.KeyPress += new KeyPressEventHandler(txtID_KeyPress);
                            txtCell.Validating -= new CancelEventHandler(txtID_Validating);
                            txtCell.Validating += new CancelEventHandler(txtID_Validating);
                        }
                        else if (btmRepeateCycleIndex == imSelectedColumIndex)
                        {
                            // Repeat cycles get the same digit filter and range check as the ID
                            // and count cells, with a two-character limit.
                            txtCell = e.Control as TextBox;
                            txtCell.MaxLength = REPEAT_CYCLE_MAXLENGTH;
                            txtCell.Validating -= new CancelEventHandler(txtID_Validating);
                            txtCell.Validating += new CancelEventHandler(txtID_Validating);
                            txtCell.KeyPress -= new KeyPressEventHandler(txtID_KeyPress);
                            txtCell.KeyPress += new KeyPressEventHandler(txtID_KeyPress);
                        }
                        else if (btmCommentIndex == imSelectedColumIndex)
                        {
                            txtCell = (TextBox)e.Control;
                            txtCell.MaxLength = COMMENT_MAXLENGTH;
                            // Because the TextBox is shared, the digit filter and range check
                            // attached for a numeric column are detached here so that comments
                            // accept any text.
                            txtCell.Validating -= new CancelEventHandler(txtID_Validating);
                            txtCell.KeyPress -= new KeyPressEventHandler(txtID_KeyPress);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks the text of an ID, count or repeat cycle cell when its editor loses focus;
        /// imSelectedColumIndex chooses the column and imSelectedRowIndex the block. Out-of-range
        /// values are replaced rather than rejected, and e.Cancel is never set, so focus always
        /// moves on.
        /// </summary>
        private void txtID_Validating(object sender, CancelEventArgs e)
        {
            // A read-only destination, under the same protocol mode test as btnAddnew_Click, only
            // produces a message; the typed value is then left unchecked.
            if ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 0x01) == (Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode) & 0x01))
            {
                if ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 0x01) == 1)
                {
                    if ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[imSelectedRowIndex].btmMasterDestiAddressType & 0xF0) == Convert.ToByte(clsGlobalVariables.enmRegisterRWType.READ_ONLY))
                    {
                        MessageBox.Show(ResrcF.GetString("msgDstReadOnly"), ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
            }

            // Every conversion here is inside the try, so non-numeric or oversized text falls
            // through to the catch, which sets the editor text to 1.
            try
            {


                if (btmNoOfBitWordsIndex == imSelectedColumIndex)
                {
                    // Empty text becomes 1 through the else branch.
                    if (((TextBox)sender).Text != "")
                    {
                        // The low four bits of the source address type decide the limit:
                        // iMax_Bit_Count for bit addressing, iMax_Word_Count for register
                        // addressing. A value outside the range, for example 5000 on a register
                        // row, is replaced by the maximum, 120, in both the block and the editor.
                        if ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[imSelectedRowIndex].btmSlaveSourceAddressType & 0x0f) == Convert.ToByte(clsGlobalVariables.enmRegisterType.BIT_ADDRESSED))
                        {
                            if (Convert.ToInt32(((TextBox)sender).Text) < clsBlockProperties.MIN_WORDBIT_COUNT | Convert.ToInt32(((TextBox)sender).Text) > iMax_Bit_Count)
                            {
                                clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[imSelectedRowIndex].uipNoOfWdsBits = Convert.ToUInt16(iMax_Bit_Count);
                                ((TextBox)sender).Text = iMax_Bit_Count.ToString();
                                return;
                            }
                        }
                        else if ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[imSelectedRowIndex].btmSlaveSourceAddressType & 0x0f) == Convert.ToByte(clsGlobalVariables.enmRegisterType.REGISTER_ADDRESSED))
                        {
                            if (Convert.ToInt32(((TextBox)sender).Text) < clsBlockProperties.MIN_WORDBIT_COUNT | Convert.ToInt32(((TextBox)sender).Text) > iMax_Word_Count)
                            {
                                clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[imSelectedRowIndex].uipNoOfWdsBits = Convert.ToUInt16(iMax_Word_Count);
                                ((TextBox)sender).Text = iMax_Word_Count.ToString();
                                return;
                            }
                        }
                    }
                    else
                    {
                        ((TextBox)sender).Text = "1";
                    }
                }
                else if (btmSlvSrcIDIndex == imSelectedColumIndex)
                {
                    if (((TextBox)sender).Text != "")
                    {
                        // The device ID must be at least MIN_MODBUS_IDS and at most MAX_MODBUS_IDS.
                        // Anything outside that range is replaced with MAX_MODBUS_IDS.
                        if (Convert.ToInt32(((TextBox)sender).Text) < clsBlockProperties.MIN_MODBUS_IDS | Convert.ToInt32(((TextBox)sender).Text) > clsBlockProperties.MAX_MODBUS_IDS)
                        {
                            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[imSelectedRowIndex].btpSlaveSourceID = clsBlockProperties.MAX_MODBUS_IDS;
                            ((TextBox)sender).Text = clsBlockProperties.MAX_MODBUS_IDS.ToString();
                            return;
                        }
                    }
                    else
                    {
                        ((TextBox)sender).Text = "1";
                    }
                }
                else if (btmMstDstIDIndex == imSelectedColumIndex)
                {
                    // Destination IDs follow the same range and replacement rule as source IDs,
                    // storing the replacement in btpMasterDestiID.
                    if (((TextBox)sender).Text != "")
                    {
                        if (Convert.ToInt32(((TextBox)sender).Text) < clsBlockProperties.MIN_MODBUS_IDS | Convert.ToInt32(((TextBox)sender).Text) > clsBlockProperties.MAX_MODBUS_IDS)
                        {
                            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[imSelectedRowIndex].btpMasterDestiID = clsBlockProperties.MAX_MODBUS_IDS;
                            ((TextBox)sender).Text = clsBlockProperties.MAX_MODBUS_IDS.ToString();
                            return;
                        }
                    }
                    else
                    {
                        ((TextBox)sender).Text = "1";
                    }
                }
                else if (btmRepeateCycleIndex == imSelectedColumIndex)
                {
                    if (((TextBox)sender).Text != "")
                    {
                        // An out-of-range repeat cycle shows the 1 to 99 message; the block field
                        // receives MAX_REPEAT_CYCLES and the editor text MIN_REPEAT_CYCLES.
                        if (Convert.ToInt32(((TextBox)sender).Text) < clsBlockProperties.MIN_REPEAT_CYCLES | Convert.ToInt32(((TextBox)sender).Text) > clsBlockProperties.MAX_REPEAT_CYCLES)
                        {
                            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[imSelectedRowIndex].btpRepeatCycles = clsBlockProperties.MAX_REPEAT_CYCLES;
                            MessageBox.Show("Enter Repeat Cycle value between 1 to 99.", ResrcF.GetString("Lynx Gateway"));
                            ((TextBox)sender).Text = clsBlockProperties.MIN_REPEAT_CYCLES.ToString();
                        }
                    }
                    else
                    {
                        ((TextBox)sender).Text = "1";
                    }
                }
            }
            catch (Exception)
            {

                ((TextBox)sender).Text = "1";
            }
        }

        /// <summary>
        /// Lets only digits and Backspace through; any other key discards the cell's pending edit
        /// through CancelEdit and is swallowed, so typing 1 and then a leaves the cell at its
        /// previous value.
        /// </summary>
        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Convert.ToInt32(Keys.Back)) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                dgMapping.CancelEdit();
                e.Handled = true;
            }
            else if (e.KeyChar == Convert.ToChar(Convert.ToInt32(Keys.Back)))
            {
            }
        }

        /// <summary>
        /// Description  : This event is called whenever the value of database bytes or bits
        ///                        is changed and this method is used to enable save menu and save tool button.
        /// Argument    : 
        ///         1. object sender - sender of event.
        ///         2. System.Windows.Forms.DataGridViewCellEventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void dgMapping_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes count as unsaved edits only on an editable grid, so values refreshed while
            // BPD entries lock the grid do not mark the project as changed.
            if (dgMapping.ReadOnly == false)
            {

                clsGlobalVariables.blnSaveFlage = true;
                Program.frmMain.toolStripButton3.Enabled = true;
            }
        }

        /// <summary>
        /// Description  : This event is called whenever the cell in the dgMapping is entered.
        /// Argument    : 
        ///         1. object sender - sender of event.
        ///         2. System.Windows.Forms.DataGridViewCellEventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void dgMapping_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // On a read-only grid the stored row and column are not updated here;
            // dgMapping_CellClick still records the row.
            if (dgMapping.ReadOnly == false)
            {
                if (e.RowIndex >= 0)
                {
                    imSelectedRowIndex = e.RowIndex;
                }
                if (e.ColumnIndex >= 0)
                {
                    imSelectedColumIndex = e.ColumnIndex;
                }
            }
        }

        /// <summary>
        /// After confirmation, clears every BPD entry and resets all BPD-related flags to 0, so a
        /// later Next asks the BPD question again; the controls are then unlocked by the same rules
        /// frmMappings_Shown applies.
        /// </summary>
        private void lklblClickhere_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult msgResult = MessageBox.Show("This will clear all the configured BPD block." + Environment.NewLine + Environment.NewLine + "Do you want to continue?", ResrcF.GetString("Lynx Gateway"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (msgResult == System.Windows.Forms.DialogResult.Yes)
            {
                clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Clear();
                clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Clear();
                clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1GParameters.btmDrv1BckGndComm = 0;
                clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2GParameters.btmDrv2BckGndComm = 0;
                clsGlobalVariables.btgBackgroundMode = 0;
                clsGlobalVariables.ogAppdata.omProtocolInfo.DownloadMode = 0;
                clsGlobalVariables.ogAppdata.omProtocolInfo.BPDMode = 0;
                clsGlobalVariables.ogAppdata.omProtocolInfo.CheckBPDMode = 0;
                // With both collections just cleared, these expressions make the grid editable,
                // hide the link and enable Add and Delete.
                dgMapping.ReadOnly = (clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0) | (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0);
                lklblClickhere.Visible = (clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0) | (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0);

                if (lklblClickhere.Visible)
                {
                    btnEnableBPD.Enabled = false;
                }

                btnDelete.Enabled = !((clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0) | (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0));
                btnAddNew.Enabled = !((clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0) | (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0));
            }
            else
            {

            }
        }

        /// <summary>
        /// Description  : This event is called whenever the cell edition in any cells
        ///                        is loose focus or ended.
        /// Argument    : 
        ///         1. object sender - sender of event.
        ///         2. System.Windows.Forms.DataGridViewCellEventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void dgMapping_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dgMapping.ReadOnly == false)
            {
                // After a source driver is picked from a two-name list, the destination driver is
                // set to the other name so the two never match, which CheckForValidRow would
                // reject. With names A and B, choosing B as source sets the destination to A. Both
                // names come from sagDriver1MapNames.
                if (e.ColumnIndex == btmSlvSrcDriverIndex)
                {
                    string strmSlvSrcDriverName = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[e.RowIndex].strpSlaveSourceDriverName;
                    if (clsGlobalVariables.sagDriver1MapNames.Length > 1)
                    {
                        if (strmSlvSrcDriverName == clsGlobalVariables.sagDriver1MapNames[0])
                        {
                            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[e.RowIndex].strpMasterDestiDriverName = clsGlobalVariables.sagDriver1MapNames[1];
                        }
                        if (strmSlvSrcDriverName == clsGlobalVariables.sagDriver1MapNames[1])
                        {
                            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[e.RowIndex].strpMasterDestiDriverName = clsGlobalVariables.sagDriver1MapNames[0];
                        }
                    }

                    dgMapping.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                    cboDriver1Combo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    cboDriver2Combo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;  
                }
                // The mirror rule for the destination column: picking one of two names in
                // sagDriver2MapNames sets the source driver to the other one.
                if (e.ColumnIndex == btmMstDstDriverIndex)
                {
                    string strmDstDriverName = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[e.RowIndex].strpMasterDestiDriverName;
                    if (clsGlobalVariables.sagDriver2MapNames.Length > 1)
                    {
                        if (strmDstDriverName == clsGlobalVariables.sagDriver2MapNames[0])
                        {
                            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[e.RowIndex].strpSlaveSourceDriverName = clsGlobalVariables.sagDriver2MapNames[1];
                        }
                        if (strmDstDriverName == clsGlobalVariables.sagDriver2MapNames[1])
                        {
                            clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[e.RowIndex].strpSlaveSourceDriverName = clsGlobalVariables.sagDriver2MapNames[0];
                        }
                    }
                    dgMapping.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                    cboDriver1Combo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    cboDriver2Combo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;  
                }
                // Only columns that change a block's identity or range (IDs, count and drivers)
                // start a new overlap pass; the address columns are read-only and are filled
                // through ValidateAddressCell.
                if ((e.ColumnIndex == btmSlvSrcIDIndex) | (e.ColumnIndex == btmNoOfBitWordsIndex)| (e.ColumnIndex == btmMstDstIDIndex)| (e.ColumnIndex == btmSlvSrcDriverIndex)| (e.ColumnIndex == btmMstDstDriverIndex))
                {
                    CheckOverlapping(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection);
                }
                clsGlobalVariables.blnSaveFlage = true;
                Program.frmMain.toolStripButton3.Enabled = true;
                // Ends the editing state begun in dgMapping_CellBeginEdit, so the context menu
                // items show again.
                blnEditCell = false;
            }
            // Resizing runs even on a read-only grid and needs the combo columns made by
            // SetBindings.
            dgMapping.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            cboDriver1Combo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            cboDriver2Combo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;  
        }

        /// <summary>
        /// Description  : This event is called whenever there is key press event for dgMapping datagridview.
        ///                      If Key is pressed is 'Enter' open the register addressing window.
        /// Argument    : 
        ///         1. object sender - sender of event.
        ///         2. System.Windows.Forms.KeyEventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void dgMapping_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgMapping.ReadOnly == false)
            {
                // Enter on an editable grid opens the register addressing window for an address
                // cell, and the key is suppressed so the grid does not move to the next row.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (dgMapping.SelectedCells.Count > 0)
                    {
                        ValidateAddressCell();
                        e.SuppressKeyPress = true;
                    }
                }

            }
        }
        #endregion DataGrid Control Events

        #region Context Menu Events

        /// <summary>
        ///  Description  : This event is called whenever the 'Add new block' is clicked .
        ///                        AddNew Block. Add addnew Button.
        /// Argument    : 
        ///         1.  object sender - sender of event.
        ///         2.  System.EventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 01-10-2013
        /// </summary>
        private void addNewBlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Edited the method as the Back ground color of data grid view turns to grey when lost focus.
            //Resolution -  Calling the event [ btnAddnew_Click() ] clicked of button[Add New Block].
            dgMapping.FirstDisplayedScrollingRowIndex = dgMapping.Rows.Count - 1;
            // The context menu item goes through the same checks as the Add Block button.
            btnAddnew_Click(this, e);
        }

        /// <summary>
        /// Description  : This event is called whenever the 'Delete block' is clicked .
        ///                        Delete Block. Add Delete Button.
        /// Argument    : 
        ///         1.  object sender - sender of event.
        ///         2.  System.EventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 01-10-2013
        /// </summary>
        private void deleteBlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Edited the method as the Back ground color of data grid view turns to grey when lost focus.
            //Resolution -  Calling the event [ btnDelete_Click() ] clicked of button[Delete Block].
            btnDelete_Click(this, e);
          
        }

        /// <summary>
        ///  Description  : This event is called whenever the 'Cut block' is clicked .
        ///                        Cut the currrent row from the dgMapping datagridview.
        /// Argument    : 
        ///         1.  object sender - sender of event.
        ///         2.  System.EventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 19-12-2013
        /// </summary>
        private void ctxtmnuCutBlock_Click(object sender, EventArgs e)
        {
            // Cut keeps the row's own block from almBlockCollection, while Copy keeps a Clone;
            // either one enables Paste through blnCutCopyFlag.
            blnCutCopyFlag = true;
            // The cut/copy list holds one block at a time; each Cut or Copy clears it first.
            clsGlobalVariables.ogAppdata.omMPBlockGroup.almCutCpoyBlockCollection.Clear();
            clsGlobalVariables.ogAppdata.omMPBlockGroup.almCutCpoyBlockCollection.Add(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[dgMapping.SelectedCells[0].RowIndex]);

            // The last remaining row is never removed, so cutting it only places it on the
            // cut/copy list.
            if (dgMapping.Rows.Count > 1)
            {
                clsGlobalVariables.ogAppdata.omMPBlockGroup.RemoveBlock(Convert.ToByte(dgMapping.SelectedCells[0].RowIndex));
            }
            // Overlap marks are recomputed for the rows that are left.
            CheckOverlapping(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection);
        }

        /// <summary>
        ///  Description  : This event is called whenever the 'Copy block' is clicked .
        ///                        Copy the currrent row from the dgMapping datagridview.
        /// Argument    : 
        ///         1.  object sender - sender of event.
        ///         2.  System.EventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 19-12-2013
        /// </summary>
        private void ctxtmnuCopy_Click(object sender, EventArgs e)
        {
            blnCutCopyFlag = true;
            clsGlobalVariables.ogAppdata.omMPBlockGroup.almCutCpoyBlockCollection.Clear();
            dgMapping.FirstDisplayedScrollingRowIndex = dgMapping.Rows.Count - 1;
            clsMainProcessDataBlock ClsMainDataBlock = new clsMainProcessDataBlock(clsGlobalVariables.ogAppdata.omMPBlockGroup);
            // The stored item is a Clone of the selected block, not the block itself.
            ClsMainDataBlock = (clsMainProcessDataBlock)(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[dgMapping.SelectedCells[0].RowIndex]).Clone();
            clsGlobalVariables.ogAppdata.omMPBlockGroup.almCutCpoyBlockCollection.Add(ClsMainDataBlock);
        }
      
        /// <summary>
        ///  Description  : This event is called whenever the 'Paste block' is clicked .
        ///                        Paste the currrent row from the dgMapping datagridview.
        /// Argument    : 
        ///         1.  object sender - sender of event.
        ///         2.  System.EventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 19-12-2013
        /// </summary>
        private void ctxtmnuPasteBlock_Click(object sender, EventArgs e)
        {
            // Scrolls to the end first; the selected cell read below stays where it was.
            dgMapping.FirstDisplayedScrollingRowIndex = dgMapping.Rows.Count - 1;
            if (dgMapping.RowCount < clsBlockProperties.MAX_BLOCKS)
            {
                // AddBlock on the block group receives the selected row index; at MAX_BLOCKS rows
                // Paste adds nothing.
                clsGlobalVariables.ogAppdata.omMPBlockGroup.AddBlock(Convert.ToByte(dgMapping.SelectedCells[0].RowIndex));
                CheckOverlapping(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection);
            }
            dgMapping.Refresh();
            // Scrolls back so the selected row is the first one displayed.
            dgMapping.FirstDisplayedScrollingRowIndex = Convert.ToByte(dgMapping.SelectedCells[0].RowIndex);
            
        }
        
        /// <summary>
        ///  Description  : This event is called whenever the 'Insert new block' is clicked .
        ///                        Insert the currrent row from the dgMapping datagridview.
        /// Argument    : 
        ///         1.  object sender - sender of event.
        ///         2.  System.EventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 19-12-2013
        /// </summary>
        private void ctxtmnuInsertBlock_Click(object sender, EventArgs e)
        {
            dgMapping.FirstDisplayedScrollingRowIndex = dgMapping.Rows.Count - 1;
            if (dgMapping.RowCount < clsBlockProperties.MAX_BLOCKS)
            {
                // A blank block is inserted at the selected row index through the block group,
                // below the MAX_BLOCKS cap.
                clsGlobalVariables.ogAppdata.omMPBlockGroup.InsertBlankBlock(Convert.ToByte(dgMapping.SelectedCells[0].RowIndex));                
            }
            dgMapping.Refresh();         
        }
        
        /// <summary>
        ///  Description  : This event is called whenever the 'Mouse down' is clicked .
        ///                        If dgmapping is editable Controls enable = True and check for Cut/Copy flag.
        /// Argument    : 
        ///         1.  object sender - sender of event.
        ///         2.  System.Windows.Forms.DataGridViewCellMouseEventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 19-12-2013
        /// </summary>
   
        private void dgMapping_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // With a cell selected, all edit items are enabled first and Paste is then switched
            // back off unless a Cut or Copy has happened; reversing the two steps would always
            // enable Paste.
            if (dgMapping.SelectedCells.Count > 0)
            {
                ControlsEnable(true);
                if (blnCutCopyFlag)
                {
                    ctxtmnuPasteBlock.Enabled = true;
                }
                else
                {
                    ctxtmnuPasteBlock.Enabled = false;
                }
            }
        }
       
        /// <summary>
        ///  Description  : This event is called whenever the 'Mouse down' is clicked .
        ///                        If dgmapping is editable  Call ControlsVisible and set to True else set control visible to False.
        /// Argument    : 
        ///         1.  object sender - sender of event.
        ///         2.  System.Windows.Forms.MouseEventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 19-12-2013
        /// </summary>
        private void dgMapping_MouseDown(object sender, MouseEventArgs e)
        {
            // On an editable grid with no cell being edited, every item is shown but disabled, and
            // dgMapping_CellMouseDown enables them when a cell is selected. Otherwise all items,
            // separator included, are hidden.
            if (dgMapping.ReadOnly == false & blnEditCell == false)
            {
                ControlsVisible(true);
                ControlsEnable(false);
            }
            else
            {
                ControlsVisible(false);
            }
        }
              
        /// <summary>
        /// Description  : This event is called before editing the cell is selected for the dgMapping datagridview.
        ///                      Marks that a cell is being edited. 
        /// Argument    : 
        ///         1. object sender - sender of event.
        ///         2. System.Windows.Forms.DataGridViewCellCancelEventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void dgMapping_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Marks the edit as begun; dgMapping_CellEndEdit clears it on an editable grid.
            blnEditCell = true;
            
        }

        /// <summary>
        ///  Description  : This event is called whenever the 'Enable BPD' is clicked .
        ///                        Display corresponding error message if all fields are not populated or any error occur.
        ///                        If no error occurs open the 'Background process block' Window.
        /// Argument    : 
        ///         1.  object sender - sender of event.
        ///         2.  System.EventArgs e  - Event argument.
        /// Return Value: None
        /// CreationDate: 19-12-2013
        /// </summary>

        private void btnEnableBPD_Click(object sender, EventArgs e)
        {
            // Same validation chain as btnNext_Click, but BPD entries are built without asking.
            if (dgMapping.RowCount > 0)
            {
                if (!CheckForValidRow())
                {
                    return;
                }
            }
            if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count > 0)
            {
                if (CheckOverlapping(clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection) == false)
                {
                    return;
                }

                // Nothing happens when BPD entries already exist.
                if ((clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count <= 0) && (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count <= 0))
                {
                    clsGlobalVariables.blmBPDFirstTimeLoad = true;
                    clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv1GParameters.btmDrv1BckGndComm = 1;
                    clsGlobalVariables.ogAppdata.omAllConfigParameters.omConfigParameters.omDrv2GParameters.btmDrv2BckGndComm = 1;
                    // Entries are rebuilt from the current mappings, then merged and measured; on
                    // failure they are discarded and BPDMode is set to 0, leaving the user here.
                    CreateBPDBlock();
                    if (!IsMemoryOffsetInRange())
                    {
                        clsGlobalVariables.ogAppdata.omProtocolInfo.BPDMode = 0;
                        clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Clear();
                        clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Clear();
                    }
                    else
                    {
                        clsGlobalVariables.btgBackgroundMode = 1;
                        clsGeneralFunction.ShowBackgroundBlockWindow();
                        Close();
                    }
                }
            }
            else
            {
                MessageBox.Show(ResrcF.GetString("MsgAtleastOneMappingBlock"), ResrcF.GetString("Lynx Gateway"));
            }
        }
        #endregion Context Menu Events

        /// <summary>
        /// Description  : This method is used for creating Combo Box for Slave source.
        /// Argument    : none
        /// Return Value: DataGridViewComboBoxColumn .
        /// CreationDate: 15-10-2013
        /// </summary>
        private DataGridViewComboBoxColumn CreateSlaveSourceComboBox()
        {
            // Kept in cboDriver1Combo so later handlers can resize it; its items are the names in
            // sagDriver1MapNames and the selection binds to strpSlaveSourceDriverName.
            cboDriver1Combo = new DataGridViewComboBoxColumn();
            cboDriver1Combo.DataSource = clsGlobalVariables.sagDriver1MapNames;
            cboDriver1Combo.DataPropertyName = "strpSlaveSourceDriverName";
            // The column name is the resource string for the source header key plus Driver;
            // dgMapping_RowsAdded finds the cell by the same key, so the two must change together.
            cboDriver1Combo.Name = ResrcF.GetString(clsGlobalVariables.strgSlvSrcHeaderName + "Driver");
            //Find how many driver has mapping.
            if ((clsGlobalVariables.sagDriver1MapNames == null) || (clsGlobalVariables.sagDriver1MapNames.Length > 1))
            {
                // A null list or one with several names leaves the column editable; an empty array
                // matches neither test and keeps the default, editable.
                cboDriver1Combo.ReadOnly = false;
            }
            else if (clsGlobalVariables.sagDriver1MapNames.Length == 1)
            {
                // With one name the column is read-only; dgMapping_RowsAdded writes that name into
                // new rows.
                cboDriver1Combo.ReadOnly = true;
            }
            return cboDriver1Combo;
        }

        /// <summary>
        /// Description  : This method is used for creating Combo Box for Master destination.
        /// Argument    : none
        /// Return Value: DataGridViewComboBoxColumn .
        /// CreationDate: 15-10-2013
        /// </summary>
        private DataGridViewComboBoxColumn CreateMasterDestinationComboBox()
        {
            // Same construction for the destination side, bound to strpMasterDestiDriverName with
            // names from sagDriver2MapNames.
            cboDriver2Combo = new DataGridViewComboBoxColumn();
            cboDriver2Combo.DataSource = clsGlobalVariables.sagDriver2MapNames;
            cboDriver2Combo.DataPropertyName = "strpMasterDestiDriverName";
            cboDriver2Combo.Name = ResrcF.GetString(clsGlobalVariables.strgMtrDstHeaderName + "Driver");
            //Find how many driver has mapping.
            if ((clsGlobalVariables.sagDriver2MapNames == null) || (clsGlobalVariables.sagDriver2MapNames.Length > 1))
            {
                cboDriver2Combo.ReadOnly = false;
            }
            else if(clsGlobalVariables.sagDriver2MapNames.Length == 1)
            {
                cboDriver2Combo.ReadOnly = true;
            }
            return cboDriver2Combo;
        }

        /// <summary>
        /// Description  : This method is used to fill the Grid with datasorce.
        ///                        Creates the columns for 'Slave source' and 'Master destination' and stores their indexes.
        ///                        Enable to Disable  Driver column for Slave source' and 'Master destination' column on basis of drivers mapping.
        /// Argument    : none
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>

        private void SetBindings()
        {
            // Position of the last column added: each index field takes ++btvColumnIndex right
            // after its column is added, so the fields match real positions only while adds and
            // increments stay paired and in this order. With both protocol mode bits equal, the
            // order is Index 0, source driver 1, source ID 2, source address 3, count 4,
            // destination driver 5, ID 6, address 7, repeat cycles 8, comments 9.
            Byte btvColumnIndex = 0;
            // Only the columns added below are shown, each bound to its block property through
            // DataPropertyName.
            dgMapping.AutoGenerateColumns = false;

            dgMapping.AutoSize = true;
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "btpBlockIndex";
            column.Name = ResrcF.GetString("Index");
            dgMapping.Columns.Add(column);

            dgMapping.Columns.Add(CreateSlaveSourceComboBox());
            this.btmSlvSrcDriverIndex = ++btvColumnIndex;

            // The source ID and repeat cycle columns exist only when bit 0 of both drivers'
            // protocol modes agrees; for example modes 3 and 1 both give 1, while 2 and 1 give 0
            // and 1 and hide them. blngHideSlvSrcID publishes that choice to other code.
            if ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 0x01) == (Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode) & 0x01))
            {
                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "btpSlaveSourceID";
                column.Name = ResrcF.GetString(clsGlobalVariables.strgSlvSrcHeaderName + "ID");
                dgMapping.Columns.Add(column);
                clsGlobalVariables.blngHideSlvSrcID = false;
                this.btmSlvSrcIDIndex = ++btvColumnIndex;
            }
            else
            {
                clsGlobalVariables.blngHideSlvSrcID = true;
            }

            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "strpSlaveSourceAddress";
            column.Name = ResrcF.GetString(clsGlobalVariables.strgSlvSrcHeaderName + "Address");
            // Address columns cannot be typed into; ValidateAddressCell fills them through the
            // register addressing window.
            column.ReadOnly = true;
            dgMapping.Columns.Add(column);
            this.btmSlvSrcAddressIndex = ++btvColumnIndex;

            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "uipNoOfWdsBits";
            column.Name = ResrcF.GetString("No Of Words/Bits");
            dgMapping.Columns.Add(column);
            this.btmNoOfBitWordsIndex = ++btvColumnIndex;

            dgMapping.Columns.Add(CreateMasterDestinationComboBox());
            this.btmMstDstDriverIndex = ++btvColumnIndex;

            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "btpMasterDestiID";
            column.Name = ResrcF.GetString(clsGlobalVariables.strgMtrDstHeaderName + "ID");
            dgMapping.Columns.Add(column);
            this.btmMstDstIDIndex = ++btvColumnIndex;

            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "strpMasterDestiAddress";
            column.Name = ResrcF.GetString(clsGlobalVariables.strgMtrDstHeaderName + "Address");
            column.ReadOnly = true;
            dgMapping.Columns.Add(column);
            this.btmMstDstAddressIndex = ++btvColumnIndex;

            if ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 0x01) == (Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode) & 0x01))
            {
                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "btpRepeatCycles";
                column.Name = ResrcF.GetString("Repeat Cycles");
                dgMapping.Columns.Add(column);
                this.btmRepeateCycleIndex = ++btvColumnIndex;
            }
            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "strpComments";
            column.Name = ResrcF.GetString("Comments");
            column.ToolTipText = "Comments";
            // Comments are added last, so CheckForValidRow, which skips the final column, never
            // requires them.
            dgMapping.Columns.Add(column);
            this.btmCommentIndex = ++btvColumnIndex;
            // Rows are cleared and the data source is reset before bsBlocks is bound, so the rows
            // are regenerated from the block list against the columns just created.
            dgMapping.Rows.Clear();
            dgMapping.DataSource = null;
            dgMapping.DataSource = bsBlocks;
            dgMapping.Refresh();
        }


        /// <summary>
        /// Description  : This method is used to check the mapping is valid or not
        /// Argument    : none
        /// Return Value: True If the mapping is valid False if mapping is nt valid 
        /// CreationDate: 06-07-2015
        /// </summary>
        private bool CheckForValidRow()
        {
            // Row i is checked against almBlockCollection[i], which the binding keeps in the same
            // order; every column except the last (Comments) must be non-empty.
            for (Byte i = 0; i <= dgMapping.RowCount - 1; i++)
            {
                for (Byte j = 0; j < dgMapping.ColumnCount - 1; j++)
                {
                    // EditedFormattedValue includes text still being typed in the active cell, so
                    // an unfinished edit is judged as it is shown.
                    if (dgMapping.Rows[i].Cells[j].EditedFormattedValue.ToString() == "")
                    {
                        MessageBox.Show("One or more of required field is empty", ResrcF.GetString("Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    // When either driver is chosen, the two must differ; the first row with equal
                    // drivers stops the check with a message naming both columns.
                    if (dgMapping.Rows[i].Cells[btmSlvSrcDriverIndex].EditedFormattedValue.ToString() != "" | dgMapping.Rows[i].Cells[btmMstDstDriverIndex].EditedFormattedValue.ToString() != "")
                    {
                        if (dgMapping.Rows[i].Cells[btmSlvSrcDriverIndex].EditedFormattedValue.ToString() == dgMapping.Rows[i].Cells[btmMstDstDriverIndex].EditedFormattedValue.ToString())
                        {
                            MessageBox.Show(dgMapping.Columns[btmSlvSrcDriverIndex].HeaderText + " And " + dgMapping.Columns[btmMstDstDriverIndex].HeaderText + " cannot be same", ResrcF.GetString("Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                    // An out-of-range count does not fail validation; it is replaced by the limit,
                    // so for example 3000 on a bit-addressed row becomes 1960. When the protocol
                    // mode bits differ, MAX_WORDBIT_COUNT is the only limit.
                    if (j == btmNoOfBitWordsIndex)
                    {
                        if ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 0x01) == (Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode) & 0x01))
                        {
                            if ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[i].btmSlaveSourceAddressType & 0x0f) == Convert.ToByte(clsGlobalVariables.enmRegisterType.BIT_ADDRESSED))
                            {
                                if (Convert.ToInt32(dgMapping.Rows[i].Cells[btmNoOfBitWordsIndex].EditedFormattedValue.ToString()) < clsBlockProperties.MIN_WORDBIT_COUNT | Convert.ToInt32(dgMapping.Rows[i].Cells[btmNoOfBitWordsIndex].EditedFormattedValue.ToString()) > iMax_Bit_Count)
                                {
                                    dgMapping.Rows[i].Cells[btmNoOfBitWordsIndex].Value = iMax_Bit_Count.ToString();
                                }
                            }
                            else if ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[i].btmSlaveSourceAddressType & 0x0f) == Convert.ToByte(clsGlobalVariables.enmRegisterType.REGISTER_ADDRESSED))
                            {
                                if (Convert.ToInt32(dgMapping.Rows[i].Cells[btmNoOfBitWordsIndex].EditedFormattedValue.ToString()) < clsBlockProperties.MIN_WORDBIT_COUNT | Convert.ToInt32(dgMapping.Rows[i].Cells[btmNoOfBitWordsIndex].EditedFormattedValue.ToString()) > iMax_Word_Count)
                                {
                                    dgMapping.Rows[i].Cells[btmNoOfBitWordsIndex].Value = iMax_Word_Count.ToString();
                                }
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(dgMapping.Rows[i].Cells[btmNoOfBitWordsIndex].EditedFormattedValue.ToString()) < clsBlockProperties.MIN_WORDBIT_COUNT | Convert.ToInt32(dgMapping.Rows[i].Cells[btmNoOfBitWordsIndex].EditedFormattedValue.ToString()) > clsBlockProperties.MAX_WORDBIT_COUNT)
                            {
                                dgMapping.Rows[i].Cells[btmNoOfBitWordsIndex].Value = clsBlockProperties.MAX_WORDBIT_COUNT.ToString();
                            }
                        }
                    }

                    // A read-only destination, with both protocol mode bits equal to 1, fails
                    // validation, the same rule btnAddnew_Click and CheckOverlapping apply.
                    if ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 0x01) == (Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode) & 0x01))
                    {
                        if ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 0x01) == 1)
                        {
                            if ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[i].btmMasterDestiAddressType & 0xF0) == Convert.ToByte(clsGlobalVariables.enmRegisterRWType.READ_ONLY))
                            {
                                MessageBox.Show(ResrcF.GetString("msgDstReadOnly"), ResrcF.GetString("Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return false;
                            }
                        }
                    }
                    //Check For Both Encoding should be Same
                    if (!((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[i].btmSlaveSourceAddressType & 0x0f) == (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[i].btmMasterDestiAddressType & 0x0f)))
                    {
                        // Differing low four bits of the two address types fail validation; for
                        // example 0x12 and 0x01 give 2 and 1.
                        MessageBox.Show(ResrcF.GetString("msgAddressType"), ResrcF.GetString("Gateway"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
            }
            // Reached only when every row and column has passed; an empty grid also returns true.
            return true;
        }


        /// <summary>
        /// Description  : This method is used to check the if valid Slave/Source Drivers and
        ///                       Master/Destination driver entered.
        /// Argument    : None
        /// Return Value: True If both Slave Source driver and Master destination driver has valid value otherwise False.            
        /// CreationDate: 20th September 2013
        /// </summary>
        public bool ValidateSrcDstDriver(int iRowIndex, int imSrcOrDstDriverNameIndex)
        {
                // An empty driver cell is selected so the user sees which one is missing, and
                // false is returned; any chosen name passes.
                if (dgMapping.Rows[iRowIndex].Cells[imSrcOrDstDriverNameIndex].EditedFormattedValue.ToString() == "")
                {
                    dgMapping.Rows[iRowIndex].Cells[imSrcOrDstDriverNameIndex].Selected = true;
                    return false;
                }
                else
                {
                    return true;
                }

    }

        /// <summary>
        /// Description  : This method is used to open the 'Register Addressing' from  To add the
        ///                       Slave Source Address or a Master Destination Address for Modbus .
        /// Argument    : none
        /// Return Value: None            
        /// CreationDate: 20th September 2013
        /// </summary>
        public void ValidateAddressCell()
        {
            // Nothing happens while the main window already holds a register addressing window, so
            // only one can be open at a time.
            if (Program.frmMain.frmRegisterAddressing == null)
            {
                if (imSelectedRowIndex >= 0)
                {
                    // Only the two address columns open the window; clicks and Enter on other
                    // cells end here.
                    if (btmSlvSrcAddressIndex == imSelectedColumIndex | btmMstDstAddressIndex == imSelectedColumIndex)
                    {
                        //Check for Driver selection
                        if (btmSlvSrcAddressIndex == imSelectedColumIndex)
                        {
                            // An address cannot be chosen before the driver on the same side; the
                            // missing driver cell is selected and a message is shown.
                            blnmStatus = ValidateSrcDstDriver(imSelectedRowIndex, btmSlvSrcDriverIndex);
                        }
                        if (btmMstDstAddressIndex == imSelectedColumIndex)
                        {
                            blnmStatus = ValidateSrcDstDriver(imSelectedRowIndex, btmMstDstDriverIndex);
                        }
                        
                        if (blnmStatus == false)
                        {
                            MessageBox.Show(ResrcF.GetString("MsgSelectDriver"));
                            return;
                        }
                        
                        
                        // The current cell text is kept in strmAddressField before the window
                        // opens.
                        strmAddressField = dgMapping.Rows[imSelectedRowIndex].Cells[imSelectedColumIndex].Value.ToString();

                        if (btmSlvSrcAddressIndex == imSelectedColumIndex)
                        {
                            // The register addressing window is told which side it serves through
                            // the header text of the matching driver column.
                            clsGeneralFunction.ShowRegisterAddressForm(dgMapping.Columns[btmSlvSrcDriverIndex].HeaderText);
                            //To hide border appear when form open.
                            dgMapping.Rows[imSelectedRowIndex].Cells[imSelectedColumIndex].ReadOnly = true;

                        }
                        else
                        {
                            clsGeneralFunction.ShowRegisterAddressForm(dgMapping.Columns[btmMstDstDriverIndex].HeaderText);
                            dgMapping.Rows[imSelectedRowIndex].Cells[imSelectedColumIndex].ReadOnly = true;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Description  : This method is used for Checking overlapping for all entries and the
        ///                        entires which found overlapped are not allowed to save and updated the database.
        ///                        Error text display "overlapping address".
        /// Argument    : 
        ///         1. System.ComponentModel.BindingList<clsMainProcessDataBlock> almBlockCollection  - BindingList of clsMainProcessDataBlock.
        /// Return Value: bool - Return the value that indicates whether has been the overlaping or not.          
        /// CreationDate: 20th September 2013
        /// </summary>
        public bool CheckOverlapping(BindingList<clsMainProcessDataBlock> almBlockCollection)
        {
            Byte byteRow = 0;
            bool blnValidMapping = true;
            Byte byCountSlave = 0;
            dgMapping.Refresh();
            // Error text is cleared on every cell of every block row first, so marks from an
            // earlier pass vanish once the conflict is gone; this needs the grid to have a row per
            // block, which the binding provides.
            for (Int32 i = 0; i < almBlockCollection.Count; i++)
            {
                for (Byte j = 0; j < dgMapping.ColumnCount; j++)
                {
                    dgMapping.Rows[i].Cells[j].ErrorText = string.Empty;
                }
            }
            // Each row's source and destination address cells get their own mark; the result turns
            // false if any row is marked, and the marks stay on screen for the user.
            for (byteRow = 0; byteRow <= almBlockCollection.Count - 1; byteRow++)
            {
                byCountSlave = 0;
                // Source overlaps are skipped in master-master mode, so there the source address
                // cell never carries the overlap mark.
                if (clsGeneralFunction.IsMasterMasterMode()==false)
                {
                    for (Int32 i = 0; i <= almBlockCollection.Count - 1; i++)
                    {
                        // The row's source range is compared with every row's source and
                        // destination ranges; CheckForError skips only the identical
                        // row-and-column pair, so a row whose own source and destination share ID,
                        // port and addresses is also flagged.
                        if (CheckForError(almBlockCollection, byteRow, (Byte)i, btmSlvSrcAddressIndex, btmSlvSrcAddressIndex) == false)
                        {
                            byCountSlave++;
                        }
                        if (CheckForError(almBlockCollection, byteRow, (Byte)i, btmSlvSrcAddressIndex, btmMstDstAddressIndex) == false)
                        {
                            byCountSlave++;
                        }
                        
                     }
                    if (byCountSlave > 0)
                    {
                        blnValidMapping = false;
                        dgMapping.Rows[byteRow].Cells[btmSlvSrcAddressIndex].ErrorText = ResrcF.GetString("Address are overlapping");
                    }
                    else
                    {
                        dgMapping.Rows[byteRow].Cells[btmSlvSrcAddressIndex].ErrorText = string.Empty;
                    }
                }
                
                byCountSlave = 0;
                // Destination ranges are compared the same way in every mode.
                for (Int32 i = 0; i <= almBlockCollection.Count - 1; i++)
                {
                    if (CheckForError(almBlockCollection, byteRow, (Byte)i, btmMstDstAddressIndex, btmMstDstAddressIndex) == false)
                    {
                        byCountSlave++;
                    }
                    if (CheckForError(almBlockCollection, byteRow, (Byte)i, btmMstDstAddressIndex,btmSlvSrcAddressIndex) == false)
                    {
                        byCountSlave++;
                    }
                }
                if (byCountSlave > 0)
                {
                    blnValidMapping = false;
                    dgMapping.Rows[byteRow].Cells[btmMstDstAddressIndex].ErrorText = ResrcF.GetString("Address are overlapping");
                }
                else
                {
                    dgMapping.Rows[byteRow].Cells[btmMstDstAddressIndex].ErrorText = string.Empty;
                }
                
                byCountSlave = 0;
                // Range check: any row whose address range ends past MAX_WORDBIT_COUNT gets
                // "Maximum range exceeded" on that address cell. The guard looks at the outer
                // row's address, and CheckForMemoryAddress passes rows with no address.
                for (Int32 i = 0; i <= almBlockCollection.Count - 1; i++)
                {
                    if (almBlockCollection[byteRow].strpSlaveSourceAddress != "")
                    {
                        if (CheckForMemoryAddress(almBlockCollection, (Byte)i, btmSlvSrcAddressIndex, btmSlvSrcAddressIndex) == false)
                        {
                            blnValidMapping = false;
                            byCountSlave++;
                            dgMapping.Rows[i].Cells[btmSlvSrcAddressIndex].ErrorText = "Maximum range exceeded";
                        }
                    }
                }

                byCountSlave = 0;
                for (Int32 i = 0; i <= almBlockCollection.Count - 1; i++)
                {
                    if (almBlockCollection[byteRow].strpMasterDestiAddress != "")
                    {
                        if (CheckForMemoryAddress(almBlockCollection, (Byte)i, btmMstDstAddressIndex, btmMstDstAddressIndex) == false)
                        {
                            blnValidMapping = false;
                            byCountSlave++;
                            dgMapping.Rows[i].Cells[btmMstDstAddressIndex].ErrorText = "Maximum range exceeded";
                        }
                    }
                }

                if (almBlockCollection != null)
                {
                    // The read-only destination rule from CheckForValidRow, marking both address
                    // cells; it reads the global block list, which every caller in this form also
                    // passes in.
                    if ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 0x01) == (Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver2ProtocolMode) & 0x01))
                    {
                        if ((Convert.ToInt32(clsGlobalVariables.ogAppdata.omProtocolInfo.Driver1ProtocolMode) & 0x01) == 1)
                        {
                            if ((clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byteRow].btmMasterDestiAddressType & 0xF0) == Convert.ToByte(clsGlobalVariables.enmRegisterRWType.READ_ONLY))
                            {
                                blnValidMapping = false;
                                dgMapping.Rows[byteRow].Cells[btmMstDstAddressIndex].ErrorText = ResrcF.GetString("msgDstReadOnly");
                                dgMapping.Rows[byteRow].Cells[btmSlvSrcAddressIndex].ErrorText = ResrcF.GetString("msgDstReadOnly");
                            }
                        }
                    }
                }

                if (almBlockCollection != null)
                {
                    // Once both addresses are set, differing low four bits of the two address
                    // types mark both cells with a literal message.
                    if (almBlockCollection[byteRow].strpSlaveSourceAddress != "" && almBlockCollection[byteRow].strpMasterDestiAddress != "")
                    {
                        if (!((almBlockCollection[byteRow].btmSlaveSourceAddressType & 0x0f) == (almBlockCollection[byteRow].btmMasterDestiAddressType & 0x0f)))
                        {
                            blnValidMapping = false;
                            dgMapping.Rows[byteRow].Cells[btmMstDstAddressIndex].ErrorText = "Slave/Source address type and Master/Destination Address type should be same.";
                            dgMapping.Rows[byteRow].Cells[btmSlvSrcAddressIndex].ErrorText = "Slave/Source address type and Master/Destination Address type should be same.";
                        }
                    }
                    
                }
            }
            return blnValidMapping;
        }

        /// <summary>
        /// Description  : This method is used to Check whether the memory address exceeded for the rows in grid.
        /// Argument    : 
        ///         1. System.ComponentModel.BindingList<clsMainProcessDataBlock> almBlockCollection  - BindingList of clsMainProcessDataBlock.
        ///         2. Byte btvCurrRowIndex - index of the current row.
        ///         3. Byte btvCurrColIndex - index of the current column.
        ///         4. Byte btvNextColndex - index of the next column.

        /// Return Value: bool            
        /// CreationDate: 20th September 2013
        /// </summary>
        private bool CheckForMemoryAddress(BindingList<clsMainProcessDataBlock> almBlockCollection, Byte btvCurrRowIndex, Byte btvCurrColIndex, Byte btvNextColndex)
        {
            long lnStartValueCurr = 0;
            long lnEndValueCurr = 0;
            Byte btmCurrSlaveID = 0;
            // Returns false when the chosen column's range ends past MAX_WORDBIT_COUNT; an empty
            // address returns true.
            if (btvCurrColIndex == btmSlvSrcAddressIndex)
            {
                if (almBlockCollection[btvCurrRowIndex].strpSlaveSourceAddress != "")
                {
                    // The first character of the address text is dropped before parsing, and the
                    // end is start plus count minus 1; for example text 45 with a count of 10
                    // gives start 5 and end 14.
                    lnStartValueCurr = Convert.ToInt64(almBlockCollection[btvCurrRowIndex].strpSlaveSourceAddress.Remove(0, 1));
                    lnEndValueCurr = Convert.ToInt64(almBlockCollection[btvCurrRowIndex].strpSlaveSourceAddress.Remove(0, 1)) + (almBlockCollection[btvCurrRowIndex].uipNoOfWdsBits - 1);
                    btmCurrSlaveID = almBlockCollection[btvCurrRowIndex].btpSlaveSourceID;                    
                }
                else
                {
                    return true;
                }
            }
            else
            {
                if (almBlockCollection[btvCurrRowIndex].strpMasterDestiAddress != "")
                {
                    lnStartValueCurr = Convert.ToInt64(almBlockCollection[btvCurrRowIndex].strpMasterDestiAddress.Remove(0, 1));
                    lnEndValueCurr = Convert.ToInt64(almBlockCollection[btvCurrRowIndex].strpMasterDestiAddress.Remove(0, 1)) + (almBlockCollection[btvCurrRowIndex].uipNoOfWdsBits - 1);
                    btmCurrSlaveID = almBlockCollection[btvCurrRowIndex].btpMasterDestiID;
                }
                else
                {
                    return true;
                }
            }
            // The source address type decides whether the limit applies, also when the destination
            // column is checked; bit and register addressing both use MAX_WORDBIT_COUNT, and other
            // types pass.
            if ((almBlockCollection[btvCurrRowIndex].btmSlaveSourceAddressType & 0x0f) == Convert.ToByte(clsGlobalVariables.enmRegisterType.BIT_ADDRESSED))
            {
                if (lnEndValueCurr > clsBlockProperties.MAX_WORDBIT_COUNT)
                {
                    return false;
                }
            }
            if ((almBlockCollection[btvCurrRowIndex].btmSlaveSourceAddressType & 0x0f) == Convert.ToByte(clsGlobalVariables.enmRegisterType.REGISTER_ADDRESSED))
            {
                if (lnEndValueCurr > clsBlockProperties.MAX_WORDBIT_COUNT)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Description  : This method is used to check whether the address range of a block overlaps
        ///                        the address range of another block on the same device and port.
        /// Argument    : 
        ///         1. System.ComponentModel.BindingList<clsMainProcessDataBlock> almBlockCollection  - BindingList of clsMainProcessDataBlock.
        ///         2. Byte btvCurrRowIndex - index of the current row.
        ///         3. Byte btvNextRowIndex - index of the next row.
        ///         4. Byte btvCurrColIndex - index of the current column.
        ///         5. Byte btvNextColndex - index of the next column.

        /// Return Value: bool            
        /// CreationDate: 20th September 2013
        /// </summary>
       
        private bool CheckForError(BindingList<clsMainProcessDataBlock> almBlockCollection, Byte btvCurrRowIndex, Byte btvNextRowIndex, Byte btvCurrColIndex, Byte btvNextColndex)
        {
            // Returns false when the two ranges share ID and port and overlap; comparing a cell
            // with itself, the same row and column, is never a conflict.
            if (btvCurrRowIndex == btvNextRowIndex & btvCurrColIndex == btvNextColndex)
            {
                return true;
            }
            else
            {
                long lnStartValueCurr = 0;
                long lnEndValueCurr = 0;
                long lnStartValueNext = 0;
                long lnEndValueNext = 0;
                Byte btmCurrSlaveID = 0;
                Byte btmNextSlaveID = 0;
                Byte btmCurrPortNumber = 0;
                Byte btmNextPortNumber = 0;
                if (btvCurrColIndex == btmSlvSrcAddressIndex)
                {
                    if (almBlockCollection[btvCurrRowIndex].strpSlaveSourceAddress != "")
                    {
                        // Unlike CheckForMemoryAddress, the whole address text is parsed; the
                        // range runs from start to start plus count minus 1, so 100 with a count
                        // of 10 covers 100 to 109.
                        lnStartValueCurr = Convert.ToInt64(almBlockCollection[btvCurrRowIndex].strpSlaveSourceAddress);
                        lnEndValueCurr = Convert.ToInt64(almBlockCollection[btvCurrRowIndex].strpSlaveSourceAddress) + (almBlockCollection[btvCurrRowIndex].uipNoOfWdsBits - 1);
                        btmCurrSlaveID = almBlockCollection[btvCurrRowIndex].btpSlaveSourceID;
                        btmCurrPortNumber = almBlockCollection[btvCurrRowIndex].btmSlaveSourcePort;
                    }
                    else
                    {
                        // An empty address on either side is never a conflict.
                        return true;
                    }
                }
                else
                {
                    if (almBlockCollection[btvCurrRowIndex].strpMasterDestiAddress != "")
                    {
                        lnStartValueCurr = Convert.ToInt64(almBlockCollection[btvCurrRowIndex].strpMasterDestiAddress);
                        lnEndValueCurr = Convert.ToInt64(almBlockCollection[btvCurrRowIndex].strpMasterDestiAddress) + (almBlockCollection[btvCurrRowIndex].uipNoOfWdsBits - 1);
                        btmCurrSlaveID = almBlockCollection[btvCurrRowIndex].btpMasterDestiID;
                        btmCurrPortNumber = almBlockCollection[btvCurrRowIndex].btmMasterDestiPort;
                    }
                    else
                    {
                        return true;
                    }
                }
                if (btvNextColndex == btmSlvSrcAddressIndex)
                {
                    if (almBlockCollection[btvNextRowIndex].strpSlaveSourceAddress != "")
                    {
                        lnStartValueNext = Convert.ToInt64(almBlockCollection[btvNextRowIndex].strpSlaveSourceAddress);
                        lnEndValueNext = Convert.ToInt64(almBlockCollection[btvNextRowIndex].strpSlaveSourceAddress) + (almBlockCollection[btvNextRowIndex].uipNoOfWdsBits - 1);
                        btmNextSlaveID = almBlockCollection[btvNextRowIndex].btpSlaveSourceID;
                        btmNextPortNumber = almBlockCollection[btvNextRowIndex].btmSlaveSourcePort;                        
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    if (almBlockCollection[btvNextRowIndex].strpMasterDestiAddress != "")
                    {
                        lnStartValueNext = Convert.ToInt64(almBlockCollection[btvNextRowIndex].strpMasterDestiAddress);
                        lnEndValueNext = Convert.ToInt64(almBlockCollection[btvNextRowIndex].strpMasterDestiAddress) + (almBlockCollection[btvNextRowIndex].uipNoOfWdsBits - 1);
                        btmNextSlaveID = almBlockCollection[btvNextRowIndex].btpMasterDestiID;
                        btmNextPortNumber = almBlockCollection[btvNextRowIndex].btmMasterDestiPort;                        
                    }
                    else
                    {
                        return true;
                    }
                }
                // Ranges only conflict on the same ID and port. The tests catch a start inside the
                // other range, an end inside it, and a range that starts earlier and reaches it:
                // 100 to 109 against 105 to 114 conflicts through its end, 100 to 120 against 105
                // to 110 through containment, while 100 to 109 and 110 to 119 only touch and pass.
                if (btmCurrSlaveID == btmNextSlaveID & btmCurrPortNumber == btmNextPortNumber)
                {
                    if ((lnStartValueCurr >= lnStartValueNext) & (lnStartValueCurr <= lnEndValueNext))
                    {
                        return false;
                    }
                    else if ((lnEndValueCurr >= lnStartValueNext) & (lnEndValueCurr <= lnEndValueNext))
                    {
                        return false;
                    }
                    else if (((lnStartValueCurr < lnStartValueNext)))
                    {
                        if (!((lnEndValueCurr < lnStartValueNext)))
                        {
                            return false;
                        }
                    }
                    else if (((lnStartValueCurr < lnEndValueNext)))
                    {
                        if (!((lnEndValueCurr < lnEndValueNext)))
                        {
                            return false;
                        }
                    }
                }
                
               
            }
            return true;
        }

        #region BPD Block

        /// <summary>
        /// Description  : Create BPD block for the background data Mapping calculation.
        ///                        Create 2 List , Driver 1 for source and Driver 2 for Master.
        /// Argument    : NA
        /// Return Value: None
        /// CreationDate: 20th September 2013
        /// </summary>
        private void CreateBPDBlock()
        {
            Byte byCnt = 0;
            // Both BPD lists are rebuilt from scratch, so entries made earlier are replaced by
            // ones derived from the current mappings.
            clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Clear();
            clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Clear();
            clsBackgroundProcessDataBlock objBackgroundProcessDataBlock = null;
            for (byCnt = 0; byCnt < clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection.Count; byCnt++)
            {
                // Each mapping gives one entry for its destination side with the destination
                // driver, ID, address, address type and count; it goes to the driver 1 group when
                // the destination port is 1 and to driver 2 otherwise, with its group reference
                // switched to match.
                objBackgroundProcessDataBlock = new clsBackgroundProcessDataBlock(clsGlobalVariables.ogAppdata.omD1BPDBlockGroup);
                objBackgroundProcessDataBlock.strmDriverName = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].strpMasterDestiDriverName;
                objBackgroundProcessDataBlock.btmSlaveID = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].btpMasterDestiID;
                objBackgroundProcessDataBlock.strmRegisterAddress = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].strpMasterDestiAddress;
                objBackgroundProcessDataBlock.strmFormatedRegAddress = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].strmMasterDestiFormatAdd;
                objBackgroundProcessDataBlock.btmMasterRegisterType = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].btmMasterDestiAddressType;
                //Find the register density
                if ((objBackgroundProcessDataBlock.btmMasterRegisterType == 0) || (objBackgroundProcessDataBlock.btmMasterRegisterType == 16))
                {
                    // Register types 0 and 16 get data type 1 and all others 2;
                    // CheckOverLappingAndMergeRows picks its cap from this value.
                    objBackgroundProcessDataBlock.btmDataType = 1;
                }
                else
                {
                    objBackgroundProcessDataBlock.btmDataType = 2;
                }
                objBackgroundProcessDataBlock.uimNoOfWdsBits = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].uipNoOfWdsBits;
                if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].btmMasterDestiPort == 1)
                {
                    clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Add(objBackgroundProcessDataBlock);
                }
                else
                {
                    objBackgroundProcessDataBlock.omBPDBlockGroup = clsGlobalVariables.ogAppdata.omD2BPDBlockGroup;
                    clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Add(objBackgroundProcessDataBlock);
                }
                // Add Source Address in Master mode.
                if (clsGeneralFunction.IsMasterMasterMode())
                {
                    // In master-master mode the source side becomes a second entry, routed by the
                    // source port and with btmSkipOnBlockFail 0, so three mappings give six
                    // entries.
                    objBackgroundProcessDataBlock = new clsBackgroundProcessDataBlock(clsGlobalVariables.ogAppdata.omD1BPDBlockGroup);
                    objBackgroundProcessDataBlock.strmDriverName = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].strpSlaveSourceDriverName;
                    objBackgroundProcessDataBlock.btmSlaveID = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].btpSlaveSourceID;
                    objBackgroundProcessDataBlock.strmRegisterAddress = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].strpSlaveSourceAddress;
                    objBackgroundProcessDataBlock.strmFormatedRegAddress = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].strmSlaveSourceFormatAdd;
                    objBackgroundProcessDataBlock.btmMasterRegisterType = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].btmSlaveSourceAddressType;
                    //Find the register density
                    if ((objBackgroundProcessDataBlock.btmMasterRegisterType == 0) || (objBackgroundProcessDataBlock.btmMasterRegisterType == 16))
                    {
                        objBackgroundProcessDataBlock.btmDataType = 1;
                    }
                    else
                    {
                        objBackgroundProcessDataBlock.btmDataType = 2;
                    }
                    objBackgroundProcessDataBlock.uimNoOfWdsBits = clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].uipNoOfWdsBits;
                    objBackgroundProcessDataBlock.btmSkipOnBlockFail = 0;
                    if (clsGlobalVariables.ogAppdata.omMPBlockGroup.almBlockCollection[byCnt].btmSlaveSourcePort == 1)
                    {
                        clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Add(objBackgroundProcessDataBlock);
                    }
                    else
                    {
                        objBackgroundProcessDataBlock.omBPDBlockGroup = clsGlobalVariables.ogAppdata.omD2BPDBlockGroup;
                        clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Add(objBackgroundProcessDataBlock);
                    }
                }

            }
            if (clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0)
            {   //Sort according to slave 
                // Rows are sorted by slave ID, then by the address, then by data type, so that the
                // merge pass sees candidates next to each other. The address is compared as a
                // number, as the merge pass reads it, so "20" sorts before "100".
                var Sorted = clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.OrderBy(p => p.btmSlaveID).ThenBy(p => Convert.ToInt64(p.strpRegisterAddress)).ThenBy(p => p.strpDataType);
                // The group's collection is replaced by a new sorted BindingList rather than
                // reordered in place, so anything holding the old list keeps the old order.
                clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection = new BindingList<clsBackgroundProcessDataBlock>(Sorted.ToList<clsBackgroundProcessDataBlock>());
            }
            if (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0)
            {   //Sort according to slave 
                // Driver 2 entries get the same ordering as driver 1.
                var Sorted = clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.OrderBy(p => p.btmSlaveID).ThenBy(p => Convert.ToInt64(p.strpRegisterAddress)).ThenBy(p => p.strpDataType);
                clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection = new BindingList<clsBackgroundProcessDataBlock>(Sorted.ToList<clsBackgroundProcessDataBlock>());
            }
        }

        /// <summary>
        /// Description  : This method is used for Checking overlapping in BPD block and merging adjacent rows.
        /// Argument    : 
        ///         1. System.ComponentModel.BindingList<clsBackgroundProcessDataBlock> almBPDBlockCollection  - BindingList of clsBackgroundProcessDataBlock.
        /// Return Value: None          
        /// CreationDate: 20th September 2013
        /// </summary>
        private void CheckOverLappingAndMergeRows(BindingList<clsBackgroundProcessDataBlock> almBPDBlockCollection)
        {
            // Walks the list once, comparing each entry with the next, and merges neighbors with
            // the same slave ID and data type whose ranges overlap or touch, within the data
            // type's cap; it expects the order produced in CreateBPDBlock, which places such
            // neighbors together.
            Byte byteIndex = 0;
            long lRowAddres = 0;
            long lNextRowAddress = 0;
            long lCurrentRowLastAddress = 0;
            long lNextRowLastAddress = 0;
            UInt16 ushCurrentRowDensity = 0;
            UInt16 ushNextRowDensity = 0;
            UInt16 ushRegisterMax = 0;

            
                    // Count is read on every pass, so removals shorten the loop; an empty list
                    // makes Count - 1 equal -1 and the body never runs.
                    for (byteIndex = 0; byteIndex < almBPDBlockCollection.Count - 1; byteIndex++)
                    {
                        if (almBPDBlockCollection[byteIndex].btmSlaveID == Convert.ToInt64(almBPDBlockCollection[byteIndex + 1].btmSlaveID))
                        {
                            
                            //if Density are same
                            if (almBPDBlockCollection[byteIndex].btmDataType == Convert.ToInt64(almBPDBlockCollection[byteIndex + 1].btmDataType))
                            {
                                
                                // Register entries may grow to REGISTER_MAX (120) words, all
                                // others to COIL_MAX (1960) bits.
                                if (almBPDBlockCollection[byteIndex].btmDataType == REGISTER_DATATYPE)
                                {
                                    ushRegisterMax = REGISTER_MAX;
                                }
                                else
                                {
                                    ushRegisterMax = COIL_MAX;
                                }
                                // Start and last address of both entries are taken from the
                                // address text; the counts are kept as the densities compared
                                // against the cap.
                                lRowAddres = Convert.ToInt64(almBPDBlockCollection[byteIndex].strmRegisterAddress);
                                lNextRowAddress = Convert.ToInt64(almBPDBlockCollection[byteIndex + 1].strmRegisterAddress);
                                lCurrentRowLastAddress = Convert.ToInt64(almBPDBlockCollection[byteIndex].strmRegisterAddress) + almBPDBlockCollection[byteIndex].uimNoOfWdsBits - 1;
                                lNextRowLastAddress = Convert.ToInt64(almBPDBlockCollection[byteIndex + 1].strmRegisterAddress) + almBPDBlockCollection[byteIndex + 1].uimNoOfWdsBits - 1;
                                ushCurrentRowDensity = almBPDBlockCollection[byteIndex].uimNoOfWdsBits;
                                ushNextRowDensity = almBPDBlockCollection[byteIndex + 1].uimNoOfWdsBits;
                                // Only a next entry that starts inside the current range or right
                                // after its last address is a candidate; a gap of one address or
                                // more leaves both entries alone.
                                if ((lNextRowAddress <= lCurrentRowLastAddress) | (lNextRowAddress - lCurrentRowLastAddress == 1))
                                {//Apending row
                                    if (lNextRowAddress - lCurrentRowLastAddress == 1)
                                    {
                                        // Touching entries merge only under the cap: 100 with 10
                                        // words and 110 with 5 become 100 with 15, while 100 with
                                        // 100 words and 200 with 30 would reach 130 and stay
                                        // apart.
                                        if ((ushCurrentRowDensity + ushNextRowDensity) <= ushRegisterMax )
                                        {
                                            almBPDBlockCollection[byteIndex].uimNoOfWdsBits = Convert.ToUInt16(almBPDBlockCollection[byteIndex].uimNoOfWdsBits +  almBPDBlockCollection[byteIndex + 1].uimNoOfWdsBits);
                                            almBPDBlockCollection.RemoveAt(byteIndex + 1);
                                            // Stepping back makes the loop increment land on the
                                            // same index, so the grown entry is compared with its
                                            // new neighbor; at index 0 the byte wraps to 255 and
                                            // the increment wraps it back to 0 under default
                                            // unchecked arithmetic.
                                            byteIndex--;
                                        }
                                    }
                                    else if (lNextRowLastAddress <= lCurrentRowLastAddress)
                                    {//Remove next row
                                        // A next entry lying wholly inside the current one, such
                                        // as 105 to 110 within 100 to 119, is dropped.
                                        almBPDBlockCollection.RemoveAt(byteIndex + 1);
                                        byteIndex--;
                                    }
                                    else if (lNextRowLastAddress > lCurrentRowLastAddress)
                                    {//modify density by removing overlapping part
                                        // For a partial overlap, the current row grows by the next
                                        // row's count minus the overlap, the addresses from the next
                                        // start to the current last address. For example, 100 with a
                                        // count of 10 and 105 with a count of 10 overlap by 5, so the
                                        // current row grows by 5 to 15.
                                        UInt16 ushOverlapDensityRemove = Convert.ToUInt16(Math.Abs(lCurrentRowLastAddress - lNextRowAddress) + 1);

                                        // If the merged row would pass the cap, both rows are left
                                        // as they are.
                                        if ((ushCurrentRowDensity + ushNextRowDensity - ushOverlapDensityRemove) <= ushRegisterMax)
                                        {
                                            UInt16 ushOverlapDensityAdd = Convert.ToUInt16(almBPDBlockCollection[byteIndex + 1].uimNoOfWdsBits - ushOverlapDensityRemove);
                                            almBPDBlockCollection[byteIndex].uimNoOfWdsBits = Convert.ToUInt16(almBPDBlockCollection[byteIndex].uimNoOfWdsBits + ushOverlapDensityAdd);
                                            almBPDBlockCollection.RemoveAt(byteIndex + 1);
                                            // As above, the same index is examined again after the
                                            // merge.
                                            byteIndex--;
                                        }
                                    }
                                }
                            }
                        }
                    }
        }

        /// <summary>
        /// Description  : This method is used for Calculating memory offset in BPD block. Returns false if Memory offset Exceeded the max limit 2000.
        /// </summary>
        /// <param name="almBPDBlockCollection">BackgroundProcessDataBlock</param>
        private bool CalculateMemoryOffset(BindingList<clsBackgroundProcessDataBlock> almBPDBlockCollection)
        {
            Byte byteIndex = 0;
            // Needs at least one entry: the first gets offset 0, and IsMemoryOffsetInRange only
            // calls this on a non-empty list.
            almBPDBlockCollection[0].uspDataMemoryOffset = 0;
            // Each pass sizes entry byteIndex - 1 in bytes, checks that its end stays within 2000,
            // and writes that end as the next entry's offset.
            for (byteIndex = 1; byteIndex <= almBPDBlockCollection.Count; byteIndex++)
            {
                UInt16 usWordsBits = almBPDBlockCollection[byteIndex - 1].uimNoOfWdsBits; // Length of row
                UInt32 uiOffsets = almBPDBlockCollection[byteIndex - 1].usmDataMemoryOffset; // Offset of current row
                string strmDataType = almBPDBlockCollection[byteIndex - 1].strpDataType; //Density of row
                // Entries whose strpDataType is Bit are packed eight to a byte, rounded up: 13
                // bits take 2 bytes, and 16 bits also take 2.
                if (strmDataType == "Bit")
                {
                    if ((usWordsBits % 8) != 0)
                    {
                        usWordsBits = (UInt16)((usWordsBits / 8) + 1);
                    }
                    else
                    {
                        usWordsBits = (UInt16)(usWordsBits / 8);
                    }
                    // An entry at offset 1990 needing 13 bytes would end at 2003 and fail.
                    if (((usWordsBits + uiOffsets) > 2000))
                    {
                        return false;
                    }
                }
                else
                {
                    // Other entries take two bytes per word, so 120 words need 240 bytes.
                    usWordsBits = (UInt16)(usWordsBits * 2);
                    if (((usWordsBits + uiOffsets) > 2000))
                    {
                        return false;
                    }
                }
                // The last entry has no successor; only its end is checked.
                if (byteIndex < almBPDBlockCollection.Count)
                {
                    almBPDBlockCollection[byteIndex].uspDataMemoryOffset = (UInt16)(usWordsBits + uiOffsets);
                }
                usWordsBits = 0;
                uiOffsets = 0;
            }
            // Every entry fits; the offsets written along the way are kept.
            return true;
        }
        #endregion

        /// <summary>
        /// Merges and lays out driver 1's BPD entries, then driver 2's, and returns false after a
        /// message at the first group that passes 2000 bytes, in which case driver 2 is not
        /// processed. The merge changes the lists even when false is returned; every caller in this
        /// form then clears both lists and sets BPDMode to 0.
        /// </summary>
        public bool IsMemoryOffsetInRange()
        {
            if (clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection.Count > 0)
            {
                CheckOverLappingAndMergeRows(clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection);
                if (CalculateMemoryOffset(clsGlobalVariables.ogAppdata.omD1BPDBlockGroup.almBPDBlockCollection) == false)
                {
                    MessageBox.Show("Background database memory exceeded 2KB size");
                    return false;
                }
            }
            if (clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection.Count > 0)
            {
                CheckOverLappingAndMergeRows(clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection);
                if (CalculateMemoryOffset(clsGlobalVariables.ogAppdata.omD2BPDBlockGroup.almBPDBlockCollection) == false)
                {
                    MessageBox.Show("Background database memory exceeded 2KB size");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Description  : This method is used to Enable or Disable the Context menu of dgMapping datagridview.   
        /// Argument    : 
        ///         1.  bool blnmEnable - Flag to decide the visiblity of the Context menues.        
        /// CreationDate: 01-10-2013
        /// </summary>
        private void ControlsEnable(bool blnmEnable)
        {
            // Enables or disables cut, insert, paste, copy and delete; Add New Block is left
            // enabled in every case.
            ctxtmnuCutBlock.Enabled = blnmEnable;
            ctxtmnuInsertBlock.Enabled = blnmEnable;
            ctxtmnuPasteBlock.Enabled = blnmEnable;
            ctxtmnuCopy.Enabled = blnmEnable;
            ctxtmnuDeleteBlock.Enabled = blnmEnable;
        }

        /// <summary>
        /// Description  : This method is used to show or hide the Context menu items.   
        /// Argument    : 
        ///         1.  bool blnmEnable - flag to decide the visiblity of the Context menues.          
        /// CreationDate: 01-10-2013
        /// </summary>
        private void ControlsVisible(bool blnmEnable)
        {
            // Shows or hides all seven context menu entries, separator included, so a read-only
            // grid gets an empty menu.
            ctxtmnuAddBlock.Visible = blnmEnable;
            ctxtmnuDeleteBlock.Visible = blnmEnable;
            ctxtmnuCutBlock.Visible = blnmEnable;
            ctxtmnuInsertBlock.Visible = blnmEnable;
            ctxtmnuPasteBlock.Visible = blnmEnable;
            ctxtmnuCopy.Visible = blnmEnable;
            toolStripSeparator2.Visible = blnmEnable;
        }

       
        
      
    }
}
