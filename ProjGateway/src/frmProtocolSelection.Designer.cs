namespace ProjGateway
{
    partial class frmProtocolSelection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProtocolSelection));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.treDriver1Treeview = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.rtxDir1ProtoDesc = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rtxDir1Proto = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboDriver1Ver = new System.Windows.Forms.ComboBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.treDriver2Treeview = new System.Windows.Forms.TreeView();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboDriver2Ver = new System.Windows.Forms.ComboBox();
            this.rtxDir2ProtoDesc = new System.Windows.Forms.RichTextBox();
            this.rtxDir2Proto = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gpProtocolSelection = new System.Windows.Forms.GroupBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEnableMapping = new System.Windows.Forms.Button();
            this.lklblClickhere = new System.Windows.Forms.LinkLabel();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.gpProtocolSelection.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.TabStop = false;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.treDriver1Treeview);
            // 
            // splitContainer3.Panel2
            // 
            resources.ApplyResources(this.splitContainer3.Panel2, "splitContainer3.Panel2");
            this.splitContainer3.Panel2.Controls.Add(this.label4);
            this.splitContainer3.Panel2.Controls.Add(this.rtxDir1ProtoDesc);
            this.splitContainer3.Panel2.Controls.Add(this.label3);
            this.splitContainer3.Panel2.Controls.Add(this.rtxDir1Proto);
            this.splitContainer3.Panel2.Controls.Add(this.label1);
            this.splitContainer3.Panel2.Controls.Add(this.cboDriver1Ver);
            this.splitContainer3.TabStop = false;
            // 
            // treDriver1Treeview
            // 
            this.treDriver1Treeview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treDriver1Treeview, "treDriver1Treeview");
            this.treDriver1Treeview.Name = "treDriver1Treeview";
            this.treDriver1Treeview.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treDriver1Treeview_AfterSelect);
            this.treDriver1Treeview.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treDriver1Treeview_NodeMouseClick);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            this.label4.Tag = "Driver Version";
            // 
            // rtxDir1ProtoDesc
            // 
            this.rtxDir1ProtoDesc.BackColor = System.Drawing.SystemColors.Window;
            this.rtxDir1ProtoDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.rtxDir1ProtoDesc, "rtxDir1ProtoDesc");
            this.rtxDir1ProtoDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rtxDir1ProtoDesc.Name = "rtxDir1ProtoDesc";
            this.rtxDir1ProtoDesc.ReadOnly = true;
            this.rtxDir1ProtoDesc.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            this.label3.Tag = "Protocol Description";
            // 
            // rtxDir1Proto
            // 
            this.rtxDir1Proto.BackColor = System.Drawing.SystemColors.Window;
            this.rtxDir1Proto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.rtxDir1Proto, "rtxDir1Proto");
            this.rtxDir1Proto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rtxDir1Proto.Name = "rtxDir1Proto";
            this.rtxDir1Proto.ReadOnly = true;
            this.rtxDir1Proto.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            this.label1.Tag = "Selected Protocol";
            // 
            // cboDriver1Ver
            // 
            this.cboDriver1Ver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDriver1Ver, "cboDriver1Ver");
            this.cboDriver1Ver.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.cboDriver1Ver.FormattingEnabled = true;
            this.cboDriver1Ver.Name = "cboDriver1Ver";
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.treDriver2Treeview);
            // 
            // splitContainer4.Panel2
            // 
            resources.ApplyResources(this.splitContainer4.Panel2, "splitContainer4.Panel2");
            this.splitContainer4.Panel2.Controls.Add(this.label8);
            this.splitContainer4.Panel2.Controls.Add(this.label5);
            this.splitContainer4.Panel2.Controls.Add(this.cboDriver2Ver);
            this.splitContainer4.Panel2.Controls.Add(this.rtxDir2ProtoDesc);
            this.splitContainer4.Panel2.Controls.Add(this.rtxDir2Proto);
            this.splitContainer4.Panel2.Controls.Add(this.label2);
            this.splitContainer4.TabStop = false;
            // 
            // treDriver2Treeview
            // 
            this.treDriver2Treeview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treDriver2Treeview, "treDriver2Treeview");
            this.treDriver2Treeview.Name = "treDriver2Treeview";
            this.treDriver2Treeview.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treDriver2Treeview_AfterSelect);
            this.treDriver2Treeview.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treDriver2Treeview_NodeMouseClick);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Name = "label8";
            this.label8.Tag = "Driver Version";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            this.label5.Tag = "Protocol Description";
            // 
            // cboDriver2Ver
            // 
            this.cboDriver2Ver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDriver2Ver, "cboDriver2Ver");
            this.cboDriver2Ver.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.cboDriver2Ver.FormattingEnabled = true;
            this.cboDriver2Ver.Name = "cboDriver2Ver";
            // 
            // rtxDir2ProtoDesc
            // 
            this.rtxDir2ProtoDesc.BackColor = System.Drawing.SystemColors.Window;
            this.rtxDir2ProtoDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.rtxDir2ProtoDesc, "rtxDir2ProtoDesc");
            this.rtxDir2ProtoDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rtxDir2ProtoDesc.Name = "rtxDir2ProtoDesc";
            this.rtxDir2ProtoDesc.ReadOnly = true;
            this.rtxDir2ProtoDesc.TabStop = false;
            // 
            // rtxDir2Proto
            // 
            this.rtxDir2Proto.BackColor = System.Drawing.SystemColors.Window;
            this.rtxDir2Proto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.rtxDir2Proto, "rtxDir2Proto");
            this.rtxDir2Proto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rtxDir2Proto.Name = "rtxDir2Proto";
            this.rtxDir2Proto.ReadOnly = true;
            this.rtxDir2Proto.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            this.label2.Tag = "Selected Protocol";
            // 
            // gpProtocolSelection
            // 
            this.gpProtocolSelection.Controls.Add(this.splitContainer2);
            resources.ApplyResources(this.gpProtocolSelection, "gpProtocolSelection");
            this.gpProtocolSelection.Name = "gpProtocolSelection";
            this.gpProtocolSelection.TabStop = false;
            this.gpProtocolSelection.Tag = "Select Protocol";
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.Tag = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.Tag = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.btnNext);
            this.flowLayoutPanel1.Controls.Add(this.btnBack);
            this.flowLayoutPanel1.Controls.Add(this.btnEnableMapping);
            this.flowLayoutPanel1.Controls.Add(this.lklblClickhere);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // btnEnableMapping
            // 
            resources.ApplyResources(this.btnEnableMapping, "btnEnableMapping");
            this.btnEnableMapping.Name = "btnEnableMapping";
            this.btnEnableMapping.Tag = "Enable Mapping";
            this.btnEnableMapping.UseVisualStyleBackColor = true;
            this.btnEnableMapping.Click += new System.EventHandler(this.btnEnableMapping_Click);
            // 
            // lklblClickhere
            // 
            resources.ApplyResources(this.lklblClickhere, "lklblClickhere");
            this.lklblClickhere.Name = "lklblClickhere";
            this.lklblClickhere.TabStop = true;
            this.lklblClickhere.UseCompatibleTextRendering = true;
            this.lklblClickhere.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklblClickhere_LinkClicked);
            // 
            // frmProtocolSelection
            // 
            this.AcceptButton = this.btnNext;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.gpProtocolSelection);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProtocolSelection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "BlankSpace";
            this.Load += new System.EventHandler(this.frmProtocolSelection_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProtocolSelection_FormClosing);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.gpProtocolSelection.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        internal System.Windows.Forms.GroupBox gpProtocolSelection;
        internal System.Windows.Forms.SplitContainer splitContainer2;
        internal System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox rtxDir1ProtoDesc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox rtxDir1Proto;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboDriver1Ver;
        internal System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Button btnNext;
        internal System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.TreeView treDriver1Treeview;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboDriver2Ver;
        private System.Windows.Forms.RichTextBox rtxDir2ProtoDesc;
        private System.Windows.Forms.RichTextBox rtxDir2Proto;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TreeView treDriver2Treeview;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnEnableMapping;
        public System.Windows.Forms.LinkLabel lklblClickhere;
    }
}
