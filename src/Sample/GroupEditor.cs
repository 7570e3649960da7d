/*
 * Lets the user edit the lead-in content of one question group, stored in SamplePaperGroup.Content
 * for the row matching PaperID and GroupNo. On load, the Word control opens the NewQuestion.doc
 * template. Once Word is running, AfterRunWord calls LoadContent, which writes the stored content
 * into the document and records its trimmed text as a baseline. Saving reads the document back as
 * binary and runs an Update, then an Insert if the Update returns 0. Closing compares the document
 * text with the baseline and offers to save, discard or stay.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using MelteVan.Question;
using MelteVan.WordApp;

namespace MelteVan.Sample
{
    /// <summary>
    /// Sửa nội dung (phần dẫn) của một nhóm câu hỏi: SamplePaperGroup.Content của nhóm GroupNo trong danh mục PaperID.
    /// </summary>
    public class GroupEditor : FormBase
    {
        public string GroupNo;
        public string PaperID;

        /// <summary>
        /// Trimmed document text as last loaded or saved; FormClosing compares against it. Only
        /// plain text is compared, so a change to formatting alone does not trigger the save
        /// prompt.
        /// </summary>
        private string OriginalText = "";

        private SplitContainer hSplit;
        private SplitContainer hSplit1;
        private WordControl oWeb;
        private System.Windows.Forms.Label label2;
        private PmtSoft.Windows.Forms.PmtTextBox dbedGroupNo;
        private Panel panel1;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnExit;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnSave;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnImport;
        private System.ComponentModel.IContainer components = null;

        #region GroupEditor
        public GroupEditor()
        {
            InitializeComponent();
        }

        private void GroupEditor_Load(object sender, EventArgs e)
        {
            dbedGroupNo.Text = GroupNo;
            if (!DesignMode)
            {
                oWeb.Navigate("NewQuestion.doc");
            }
        }

        private string Where()
        {
            // Shared by the Select and the Update, so both address the same row.
            return " Where PaperID=" + PubFuncs.ToGuid(PaperID) + " And GroupNo=" + SampleCommon.ToInt(GroupNo).ToString();
        }

        private void LoadContent()
        {
            DataTable dt = DbConnect.Select("Select Content From SamplePaperGroup" + Where());
            // With no stored row, the document keeps the template's content, and that content
            // becomes the baseline.
            if (dt.Rows.Count > 0)
            {
                WordCommon.WriteToWord(oWeb.oWordDoc.Content, dt.Rows[0]["Content"]);
            }
            // The baseline is taken after the content is written, so loading does not count as an
            // edit.
            OriginalText = oWeb.oWordDoc.Content.Text.Trim();
        }

        private void oWeb_AfterRunWord(object sender, EventArgs e)
        {
            LoadContent();
        }

        private bool SaveContent()
        {
            try
            {
                // Reading oWordDoc first pulls the user's edits from the control's text box into
                // the document, so what is saved is what the user sees.
                object content = WordCommon.ReadFromWord(oWeb.oWordDoc.Content);
                OleDbParameter p = new OleDbParameter("Content", OleDbType.VarBinary);
                p.Value = content;
                // A return of 0 from the Update leads to an Insert of a new row with the same
                // content.
                if (DbConnect.ExecSql("Update SamplePaperGroup Set Content=?" + Where(), p) == 0)
                {
                    p = new OleDbParameter("Content", OleDbType.VarBinary);
                    p.Value = content;
                    DbConnect.ExecSql("Insert Into SamplePaperGroup(PaperID,GroupNo,Content) Values(" + PubFuncs.ToGuid(PaperID) + ","
                        + SampleCommon.ToInt(GroupNo).ToString() + ",?)", p);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show("Lỗi khi lưu nội dung nhóm:\n" + ex.Message, PublicVars.msgTitle);
                return false;
            }
            // The baseline is reset only after a successful save, so a failed save still counts as
            // unsaved.
            OriginalText = oWeb.oWordDoc.Content.Text.Trim();
            return true;
        }

        protected override void RunCmdExit()
        {
            Close();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void GroupEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Returns without asking if a save already set DialogResult to Yes, if no document is
            // open, or if the text matches the baseline.
            if (DialogResult == DialogResult.Yes || oWeb.oWordDoc == null || OriginalText == oWeb.oWordDoc.Content.Text.Trim())
            {
                return;
            }
            DialogResult o = MsgBox.Show("Nội dung nhóm đã thay đổi, lưu lại không?", PublicVars.msgTitle,
                MsgBoxButton.YesNoCancel, MsgBoxIcon.Question);
            if (o == DialogResult.Yes)
            {
                if (SaveContent())
                {
                    DialogResult = DialogResult.Yes;
                }
                else
                {
                    // A failed save cancels the close, so the edits are not lost.
                    e.Cancel = true;
                }
            }
            else if (o == DialogResult.Cancel)
            {
                // Cancel keeps the form open; No falls through and closes without saving.
                e.Cancel = true;
            }
        }

        private void GroupEditor_Resize(object sender, EventArgs e)
        {
            // Keeps the bottom-docked split container 38 pixels shorter than the form.
            hSplit.Height = Height - 38;
        }

        private void bnSave_Click(object sender, EventArgs e)
        {
            if (SaveContent())
            {
                // Setting Yes before Close makes FormClosing skip its prompt.
                DialogResult = DialogResult.Yes;
                Close();
            }
        }

        private void bnImport_Click(object sender, EventArgs e)
        {
            QEditor.OpenWord(oWeb.oWordDoc);
        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.hSplit = new System.Windows.Forms.SplitContainer();
            this.hSplit1 = new System.Windows.Forms.SplitContainer();
            this.dbedGroupNo = new PmtSoft.Windows.Forms.PmtTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.oWeb = new MelteVan.WordApp.WordControl(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.bnImport = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnExit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnSave = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hSplit)).BeginInit();
            this.hSplit.Panel1.SuspendLayout();
            this.hSplit.Panel2.SuspendLayout();
            this.hSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hSplit1)).BeginInit();
            this.hSplit1.Panel1.SuspendLayout();
            this.hSplit1.Panel2.SuspendLayout();
            this.hSplit1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(794, 20);
            this.shadow.Text = "Sửa Nội Dung Nhóm Câu Hỏi";
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Visible = false;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Visible = false;
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(794, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 575);
            this.stInfo.Size = new System.Drawing.Size(794, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 674;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(794, 20);
            this.lblTitle.Text = "Sửa Nội Dung Nhóm Câu Hỏi";
            // 
            // hSplit
            // 
            this.hSplit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.hSplit.Location = new System.Drawing.Point(0, 23);
            this.hSplit.Name = "hSplit";
            this.hSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // hSplit.Panel1
            // 
            this.hSplit.Panel1.Controls.Add(this.hSplit1);
            // 
            // hSplit.Panel2
            // 
            this.hSplit.Panel2.Controls.Add(this.panel1);
            this.hSplit.Size = new System.Drawing.Size(794, 552);
            this.hSplit.SplitterDistance = 490;
            this.hSplit.TabIndex = 4;
            // 
            // hSplit1
            // 
            this.hSplit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hSplit1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.hSplit1.Location = new System.Drawing.Point(0, 0);
            this.hSplit1.Name = "hSplit1";
            this.hSplit1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // hSplit1.Panel1
            // 
            this.hSplit1.Panel1.Controls.Add(this.dbedGroupNo);
            this.hSplit1.Panel1.Controls.Add(this.label2);
            // 
            // hSplit1.Panel2
            // 
            this.hSplit1.Panel2.Controls.Add(this.oWeb);
            this.hSplit1.Size = new System.Drawing.Size(794, 490);
            this.hSplit1.SplitterDistance = 38;
            this.hSplit1.TabIndex = 0;
            // 
            // dbedGroupNo
            // 
            this.dbedGroupNo.Enabled = false;
            this.dbedGroupNo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dbedGroupNo.ForeColor = System.Drawing.Color.Navy;
            this.dbedGroupNo.Location = new System.Drawing.Point(83, 10);
            this.dbedGroupNo.Name = "dbedGroupNo";
            this.dbedGroupNo.Size = new System.Drawing.Size(143, 22);
            this.dbedGroupNo.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(17, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Nhóm";
            // 
            // oWeb
            // 
            this.oWeb.BackColor = System.Drawing.Color.White;
            this.oWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oWeb.Location = new System.Drawing.Point(0, 0);
            this.oWeb.Name = "oWeb";
            this.oWeb.Size = new System.Drawing.Size(794, 448);
            this.oWeb.TabIndex = 0;
            this.oWeb.AfterRunWord += new System.EventHandler(this.oWeb_AfterRunWord);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bnImport);
            this.panel1.Controls.Add(this.bnExit);
            this.panel1.Controls.Add(this.bnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(513, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(281, 58);
            this.panel1.TabIndex = 1;
            // 
            // bnImport
            // 
            this.bnImport.BackColor = System.Drawing.Color.Transparent;
            this.bnImport.FlatAppearance.BorderSize = 0;
            this.bnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnImport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnImport.ForeColor = System.Drawing.Color.Navy;
            this.bnImport.ImageList = this.images;
            this.bnImport.Location = new System.Drawing.Point(6, 17);
            this.bnImport.Name = "bnImport";
            this.bnImport.Radius = 4;
            this.bnImport.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Always;
            this.bnImport.Size = new System.Drawing.Size(83, 26);
            this.bnImport.TabIndex = 38;
            this.bnImport.Text = "Nhập";
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // bnExit
            // 
            this.bnExit.BackColor = System.Drawing.Color.Transparent;
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.Location = new System.Drawing.Point(184, 17);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Always;
            this.bnExit.Size = new System.Drawing.Size(83, 26);
            this.bnExit.TabIndex = 37;
            this.bnExit.Text = "Trở lại";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnSave
            // 
            this.bnSave.BackColor = System.Drawing.Color.Transparent;
            this.bnSave.FlatAppearance.BorderSize = 0;
            this.bnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSave.ForeColor = System.Drawing.Color.Navy;
            this.bnSave.ImageList = this.images;
            this.bnSave.Location = new System.Drawing.Point(95, 17);
            this.bnSave.Name = "bnSave";
            this.bnSave.Radius = 4;
            this.bnSave.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Always;
            this.bnSave.Size = new System.Drawing.Size(83, 26);
            this.bnSave.TabIndex = 35;
            this.bnSave.Text = "Lưu";
            this.bnSave.UseVisualStyleBackColor = true;
            this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
            // 
            // GroupEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.hSplit);
            this.Name = "GroupEditor";
            this.Text = "Chương Trình Quản Lý Và Xuất Đề Thi Trắc Nghiệm Cho Hệ Thống Moodle";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GroupEditor_FormClosing);
            this.Load += new System.EventHandler(this.GroupEditor_Load);
            this.Resize += new System.EventHandler(this.GroupEditor_Resize);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.hSplit, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.hSplit.Panel1.ResumeLayout(false);
            this.hSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hSplit)).EndInit();
            this.hSplit.ResumeLayout(false);
            this.hSplit1.Panel1.ResumeLayout(false);
            this.hSplit1.Panel1.PerformLayout();
            this.hSplit1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hSplit1)).EndInit();
            this.hSplit1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
