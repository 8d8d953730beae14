namespace ProjGateway
{
    partial class frmProductSelection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gpProductSelection = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treProductSelection = new System.Windows.Forms.TreeView();
            this.rtxSelectedproduct = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rtxProductDesc = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboFirwVersion = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNext = new System.Windows.Forms.Button();
            this.lklblClickhere = new System.Windows.Forms.LinkLabel();
            this.gpProductSelection.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpProductSelection
            // 
            this.gpProductSelection.Controls.Add(this.splitContainer1);
            this.gpProductSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpProductSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpProductSelection.Location = new System.Drawing.Point(10, 40);
            this.gpProductSelection.Name = "gpProductSelection";
            this.gpProductSelection.Padding = new System.Windows.Forms.Padding(10);
            this.gpProductSelection.Size = new System.Drawing.Size(950, 472);
            this.gpProductSelection.TabIndex = 0;
            this.gpProductSelection.TabStop = false;
            this.gpProductSelection.Tag = "Select Product";
            this.gpProductSelection.Text = "Select Product";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(10, 23);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.treProductSelection);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.rtxSelectedproduct);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.rtxProductDesc);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.cboFirwVersion);
            this.splitContainer1.Panel2.Controls.Add(this.label7);
            this.splitContainer1.Panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer1.Size = new System.Drawing.Size(930, 439);
            this.splitContainer1.SplitterDistance = 484;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // treProductSelection
            // 
            this.treProductSelection.AllowDrop = true;
            this.treProductSelection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treProductSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treProductSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treProductSelection.Location = new System.Drawing.Point(0, 0);
            this.treProductSelection.Name = "treProductSelection";
            this.treProductSelection.Size = new System.Drawing.Size(482, 437);
            this.treProductSelection.TabIndex = 1;
            this.treProductSelection.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treProductSelection_AfterSelect);
            this.treProductSelection.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treProductSelection_NodeMouseClick);
            // 
            // rtxSelectedproduct
            // 
            this.rtxSelectedproduct.BackColor = System.Drawing.SystemColors.Window;
            this.rtxSelectedproduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtxSelectedproduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxSelectedproduct.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rtxSelectedproduct.Location = new System.Drawing.Point(123, 60);
            this.rtxSelectedproduct.Name = "rtxSelectedproduct";
            this.rtxSelectedproduct.ReadOnly = true;
            this.rtxSelectedproduct.Size = new System.Drawing.Size(295, 27);
            this.rtxSelectedproduct.TabIndex = 25;
            this.rtxSelectedproduct.TabStop = false;
            this.rtxSelectedproduct.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 24;
            this.label2.Tag = "Selected Product";
            this.label2.Text = "Selected Product-";
            // 
            // rtxProductDesc
            // 
            this.rtxProductDesc.BackColor = System.Drawing.SystemColors.Window;
            this.rtxProductDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtxProductDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxProductDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rtxProductDesc.Location = new System.Drawing.Point(123, 104);
            this.rtxProductDesc.Name = "rtxProductDesc";
            this.rtxProductDesc.ReadOnly = true;
            this.rtxProductDesc.Size = new System.Drawing.Size(295, 110);
            this.rtxProductDesc.TabIndex = 23;
            this.rtxProductDesc.TabStop = false;
            this.rtxProductDesc.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(11, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 22;
            this.label3.Tag = "Product Description";
            this.label3.Text = "Product Description -";
            // 
            // cboFirwVersion
            // 
            this.cboFirwVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFirwVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFirwVersion.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.cboFirwVersion.FormattingEnabled = true;
            this.cboFirwVersion.Location = new System.Drawing.Point(123, 20);
            this.cboFirwVersion.Name = "cboFirwVersion";
            this.cboFirwVersion.Size = new System.Drawing.Size(65, 21);
            this.cboFirwVersion.TabIndex = 2;
            this.cboFirwVersion.SelectionChangeCommitted += new System.EventHandler(this.cboFirwVersion_SelectionChangeCommitted);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(11, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 13);
            this.label7.TabIndex = 20;
            this.label7.Tag = "Firmware Version";
            this.label7.Text = "Firmware Version -";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btnNext);
            this.flowLayoutPanel1.Controls.Add(this.lklblClickhere);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 512);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(7);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(950, 50);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(858, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.Tag = "Next";
            this.btnNext.Text = "Next >>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lklblClickhere
            // 
            this.lklblClickhere.AutoSize = true;
            this.lklblClickhere.LinkArea = new System.Windows.Forms.LinkArea(151, 11);
            this.lklblClickhere.Location = new System.Drawing.Point(347, 10);
            this.lklblClickhere.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.lklblClickhere.Name = "lklblClickhere";
            this.lklblClickhere.Size = new System.Drawing.Size(498, 30);
            this.lklblClickhere.TabIndex = 0;
            this.lklblClickhere.TabStop = true;
            this.lklblClickhere.Text = "Selection is disabled due to mapping configuration. To change the product configuration you have\r\n to clear the mapping configuration.To clear mapping Click here.";
            this.lklblClickhere.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklblClickhere.UseCompatibleTextRendering = true;
            this.lklblClickhere.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklblClickhere_LinkClicked);
            // 
            // frmProductSelection
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(970, 572);
            this.ControlBox = false;
            this.Controls.Add(this.gpProductSelection);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProductSelection";
            this.Padding = new System.Windows.Forms.Padding(10, 40, 10, 10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "BlankSpace";
            this.Load += new System.EventHandler(this.frmProductSelection_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProductSelection_FormClosing);
            this.gpProductSelection.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.GroupBox gpProductSelection;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        internal System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.SplitContainer splitContainer1;
        internal System.Windows.Forms.TreeView treProductSelection;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboFirwVersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox rtxProductDesc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox rtxSelectedproduct;
        private System.Windows.Forms.LinkLabel lklblClickhere;
    }
}
