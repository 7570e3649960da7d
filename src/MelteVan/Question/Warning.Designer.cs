namespace MelteVan.Question
{
    partial class WarningForm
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
            this.txtWarning = new PmtSoft.Windows.Forms.PmtTextBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(18, 347);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(545, 20);
            this.shadow.Text = "(Tiêu đề Form)";
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(356, 355);
            this.bnOK1.Visible = false;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(444, 355);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Azure;
            this.panelHeader.Size = new System.Drawing.Size(545, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 393);
            this.stInfo.Size = new System.Drawing.Size(545, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 425;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(545, 20);
            // 
            // txtWarning
            // 
            this.txtWarning.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtWarning.ForeColor = System.Drawing.Color.Navy;
            this.txtWarning.Location = new System.Drawing.Point(18, 42);
            this.txtWarning.Multiline = true;
            this.txtWarning.Name = "txtWarning";
            this.txtWarning.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtWarning.Size = new System.Drawing.Size(511, 284);
            this.txtWarning.TabIndex = 3;
            // 
            // WarningForm
            // 
            this.AllowSizing = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 393);
            this.Controls.Add(this.txtWarning);
            this.Name = "WarningForm";
            this.Text = "WORD2MOODLEXML";
            this.Load += new System.EventHandler(this.WarningForm_Load);
            this.Controls.SetChildIndex(this.txtWarning, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        public PmtSoft.Windows.Forms.PmtTextBox txtWarning;
    }
}
