/*
 * Serves as the base window for print previews: a WordControl (oWeb) hosts the document, above a
 * row of buttons and a progress bar. Content is written only once two things have both happened:
 * oWeb has raised AfterRunWord and the form has raised Shown, whichever comes last triggers the
 * write. RunLoadContent locks the Print and Page Setup buttons, enables Stop, and calls the
 * virtual LoadContent. A subclass overrides LoadContent, writes its content, and then calls the
 * base version to reset the progress bar and restore the buttons. The Stop button only sets
 * BrokenByUser, which subclass code is expected to read while it writes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using MelteVan.WordApp;

namespace MelteVan.Print
{
    /// <summary>
    /// Cửa sổ in chung (PrintBank, PrintStdSwap): văn bản Word oWeb, các nút In, Định dạng trang, Ngừng in,
    /// Trở lại và thanh tiến độ. Khi văn bản đã sẵn sàng (AfterRunWord), LoadContent của lớp con ghi nội dung vào.
    /// </summary>
    public class PrintForm : FormBase
    {
        private string templateFile = "QPrintPreview.doc";
        private int numPages = 1;
        private bool showMessage = true;
        private bool closeWhenLoaded = false;
        private bool brokenByUser = false;

        /// <summary>
        /// shown and pending form a handshake between the Shown and AfterRunWord events. Each
        /// AfterRunWord leads to exactly one RunLoadContent, either immediately or once the form is
        /// shown.
        /// </summary>
        private bool shown = false;
        private bool pending = false;

        protected MelteVan.WordApp.WordControl oWeb;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnExit;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnPrint;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnPageSetup;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnStopPrint;
        protected System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel panelButtons;
        private System.ComponentModel.IContainer components = null;

        public PrintForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Văn bản mẫu mà lớp con mở vào oWeb.
        /// </summary>
        public string TemplateFile
        {
            get { return templateFile; }
            set { templateFile = value; }
        }

        /// <summary>
        /// Số văn bản (đề) được in.
        /// </summary>
        public int NumPages
        {
            get { return numPages; }
            set { numPages = value; }
        }

        /// <summary>
        /// Báo cho người dùng khi đã lưu văn bản.
        /// </summary>
        public bool ShowMessage
        {
            get { return showMessage; }
            set { showMessage = value; }
        }

        /// <summary>
        /// Đóng cửa sổ khi đã ghi xong nội dung.
        /// </summary>
        public bool CloseWhenLoaded
        {
            get { return closeWhenLoaded; }
            set { closeWhenLoaded = value; }
        }

        /// <summary>
        /// Người dùng đã bấm "Ngừng in".
        /// </summary>
        public bool BrokenByUser
        {
            get { return brokenByUser; }
            set { brokenByUser = value; }
        }

        /// <summary>
        /// Ghi nội dung vào văn bản; lớp con ghi rồi gọi base.LoadContent() để kết thúc.
        /// </summary>
        public virtual void LoadContent()
        {
            progressBar.Value = 0;
            bnStopPrint.Enabled = false;
            bnPrint.Enabled = true;
            bnPageSetup.Enabled = true;
        }

        private void RunLoadContent()
        {
            // The flag is cleared at every start, so a Stop pressed during an earlier run does not
            // cancel this one.
            BrokenByUser = false;
            bnStopPrint.Enabled = true;
            bnPrint.Enabled = false;
            bnPageSetup.Enabled = false;
            LoadContent();
            // The form closes only if it is still undisposed and visible after LoadContent
            // returns; if it was closed or hidden meanwhile, nothing more happens.
            if (CloseWhenLoaded && !IsDisposed && Visible)
            {
                Close();
            }
        }

        private void oWeb_AfterRunWord(object sender, EventArgs e)
        {
            // Văn bản sẵn sàng trước khi cửa sổ hiện ra: ghi nội dung khi cửa sổ đã hiện
            if (shown)
            {
                RunLoadContent();
            }
            else
            {
                // The document became ready before the form appeared; the load is deferred to
                // PrintForm_Shown.
                pending = true;
            }
        }

        private void PrintForm_Shown(object sender, EventArgs e)
        {
            // shown is set before pending is tested, so an AfterRunWord arriving after this point
            // loads content directly.
            shown = true;
            if (pending)
            {
                pending = false;
                RunLoadContent();
            }
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends FormBase's exit command through the same Close path that the Trở lại button uses.
        /// </summary>
        protected override void RunCmdExit()
        {
            Close();
        }

        private void bnStopPrint_Click(object sender, EventArgs e)
        {
            // Only raises the flag; writing stops only where the subclass's LoadContent checks
            // BrokenByUser.
            BrokenByUser = true;
        }

        private void bnPrint_Click(object sender, EventArgs e)
        {
            // The Print button only shows a message telling the user that the document was saved
            // and should be printed from a word processor.
            MsgBox.Show("Không tìm thấy máy in.\nVăn bản đã được lưu, hãy mở và in bằng chương trình soạn thảo.", PublicVars.msgTitle);
        }

        private void bnPageSetup_Click(object sender, EventArgs e)
        {
            MsgBox.Show("Không tìm thấy máy in để định dạng trang.", PublicVars.msgTitle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// bnPrint and bnPageSetup start disabled and are first enabled by base.LoadContent. Both
        /// the AfterRunWord and Shown handlers are attached here, which the loading handshake
        /// depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.oWeb = new MelteVan.WordApp.WordControl(this.components);
            this.panelButtons = new System.Windows.Forms.Panel();
            this.bnStopPrint = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.bnPageSetup = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnPrint = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnExit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(634, 20);
            this.shadow.Text = "In Câu Hỏi";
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
            this.panelHeader.Size = new System.Drawing.Size(634, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 455);
            this.stInfo.Size = new System.Drawing.Size(634, 0);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(634, 20);
            this.lblTitle.Text = "In Câu Hỏi";
            // 
            // oWeb
            // 
            this.oWeb.BackColor = System.Drawing.Color.White;
            this.oWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oWeb.Location = new System.Drawing.Point(0, 20);
            this.oWeb.Name = "oWeb";
            this.oWeb.Size = new System.Drawing.Size(634, 391);
            this.oWeb.TabIndex = 0;
            this.oWeb.AfterRunWord += new System.EventHandler(this.oWeb_AfterRunWord);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.bnStopPrint);
            this.panelButtons.Controls.Add(this.progressBar);
            this.panelButtons.Controls.Add(this.bnPageSetup);
            this.panelButtons.Controls.Add(this.bnPrint);
            this.panelButtons.Controls.Add(this.bnExit);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 411);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(634, 44);
            this.panelButtons.TabIndex = 1;
            // 
            // bnStopPrint
            // 
            this.bnStopPrint.BackColor = System.Drawing.Color.Transparent;
            this.bnStopPrint.FlatAppearance.BorderSize = 0;
            this.bnStopPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnStopPrint.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnStopPrint.ForeColor = System.Drawing.Color.Navy;
            this.bnStopPrint.Location = new System.Drawing.Point(8, 16);
            this.bnStopPrint.Name = "bnStopPrint";
            this.bnStopPrint.Radius = 4;
            this.bnStopPrint.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Always;
            this.bnStopPrint.Size = new System.Drawing.Size(130, 26);
            this.bnStopPrint.TabIndex = 4;
            this.bnStopPrint.Text = "Ngừng in";
            this.bnStopPrint.UseVisualStyleBackColor = true;
            this.bnStopPrint.Click += new System.EventHandler(this.bnStopPrint_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(146, 20);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(208, 18);
            this.progressBar.TabIndex = 3;
            // 
            // bnPageSetup
            // 
            this.bnPageSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnPageSetup.BackColor = System.Drawing.Color.Transparent;
            this.bnPageSetup.Enabled = false;
            this.bnPageSetup.FlatAppearance.BorderSize = 0;
            this.bnPageSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnPageSetup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnPageSetup.ForeColor = System.Drawing.Color.Navy;
            this.bnPageSetup.Location = new System.Drawing.Point(362, 16);
            this.bnPageSetup.Name = "bnPageSetup";
            this.bnPageSetup.Radius = 4;
            this.bnPageSetup.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Always;
            this.bnPageSetup.Size = new System.Drawing.Size(118, 26);
            this.bnPageSetup.TabIndex = 2;
            this.bnPageSetup.Text = "Định dạng trang";
            this.bnPageSetup.UseVisualStyleBackColor = true;
            this.bnPageSetup.Click += new System.EventHandler(this.bnPageSetup_Click);
            // 
            // bnPrint
            // 
            this.bnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnPrint.BackColor = System.Drawing.Color.Transparent;
            this.bnPrint.Enabled = false;
            this.bnPrint.FlatAppearance.BorderSize = 0;
            this.bnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnPrint.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnPrint.ForeColor = System.Drawing.Color.Navy;
            this.bnPrint.Location = new System.Drawing.Point(486, 16);
            this.bnPrint.Name = "bnPrint";
            this.bnPrint.Radius = 4;
            this.bnPrint.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Always;
            this.bnPrint.Size = new System.Drawing.Size(70, 26);
            this.bnPrint.TabIndex = 1;
            this.bnPrint.Text = "In";
            this.bnPrint.UseVisualStyleBackColor = true;
            this.bnPrint.Click += new System.EventHandler(this.bnPrint_Click);
            // 
            // bnExit
            // 
            this.bnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnExit.BackColor = System.Drawing.Color.Transparent;
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.Location = new System.Drawing.Point(562, 16);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Always;
            this.bnExit.Size = new System.Drawing.Size(70, 26);
            this.bnExit.TabIndex = 0;
            this.bnExit.Text = "Trở lại";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // PrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.Controls.Add(this.oWeb);
            this.Controls.Add(this.panelButtons);
            this.Name = "PrintForm";
            this.Text = "WORD2MOODLEXML";
            this.Shown += new System.EventHandler(this.PrintForm_Shown);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.panelButtons, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.oWeb, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
