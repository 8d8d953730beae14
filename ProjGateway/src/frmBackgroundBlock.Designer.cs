namespace ProjGateway
{
    partial class frmBackgroundBlock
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
            this.gbBPD = new System.Windows.Forms.GroupBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRepeatCycleNote = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbBPD
            // 
            this.gbBPD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBPD.Location = new System.Drawing.Point(10, 40);
            this.gbBPD.Name = "gbBPD";
            this.gbBPD.Padding = new System.Windows.Forms.Padding(10);
            this.gbBPD.Size = new System.Drawing.Size(870, 491);
            this.gbBPD.TabIndex = 0;
            this.gbBPD.TabStop = false;
            this.gbBPD.Text = "Background Data Block";
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnNext.Location = new System.Drawing.Point(780, 8);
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
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnBack.Location = new System.Drawing.Point(699, 8);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 4;
            this.btnBack.Tag = "Back";
            this.btnBack.Text = "<< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblRepeatCycleNote);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(10, 531);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(870, 38);
            this.panel1.TabIndex = 1;
            // 
            // lblRepeatCycleNote
            // 
            this.lblRepeatCycleNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRepeatCycleNote.AutoSize = true;
            this.lblRepeatCycleNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepeatCycleNote.ForeColor = System.Drawing.Color.DarkRed;
            this.lblRepeatCycleNote.Location = new System.Drawing.Point(3, 13);
            this.lblRepeatCycleNote.Name = "lblRepeatCycleNote";
            this.lblRepeatCycleNote.Size = new System.Drawing.Size(328, 13);
            this.lblRepeatCycleNote.TabIndex = 6;
            this.lblRepeatCycleNote.Text = "Note : Repeat cycle is not applicable, if BPD is enabled.";
            this.lblRepeatCycleNote.Visible = false;
            // 
            // frmBackgroundBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 579);
            this.ControlBox = false;
            this.Controls.Add(this.gbBPD);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmBackgroundBlock";
            this.Padding = new System.Windows.Forms.Padding(10, 40, 10, 10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "BlankSpace";
            this.Load += new System.EventHandler(this.frmBackgroundBlock_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBackgroundBlock_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblRepeatCycleNote;
        public System.Windows.Forms.GroupBox gbBPD;
    }
}
