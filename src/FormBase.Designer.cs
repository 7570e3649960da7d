namespace MelteVan
{
    partial class FormBase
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
            this.components = new System.ComponentModel.Container();
            this.gLine1 = new System.Windows.Forms.GroupBox();
            this.shadow = new PmtSoft.Windows.Forms.PmtLabel();
            this.LineLabel = new System.Windows.Forms.GroupBox();
            this.oleDbConnection = new System.Data.OleDb.OleDbConnection();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.bnExit1 = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnOK1 = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panelHeader.Controls.Add(this.shadow);
            this.panelHeader.Size = new System.Drawing.Size(515, 20);
            this.panelHeader.Controls.SetChildIndex(this.shadow, 0);
            this.panelHeader.Controls.SetChildIndex(this.lblTitle, 0);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 400);
            this.stInfo.Size = new System.Drawing.Size(515, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 395;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.FontShadow = System.Drawing.Color.White;
            this.lblTitle.ForeColor = System.Drawing.Color.Blue;
            this.lblTitle.Location = new System.Drawing.Point(15, 0);
            this.lblTitle.Size = new System.Drawing.Size(523, 20);
            this.lblTitle.TextChanged += new System.EventHandler(this.lblTitle_TextChanged);
            this.lblTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.lblTitle_Paint);
            // 
            // gLine1
            // 
            this.gLine1.Location = new System.Drawing.Point(0, 23);
            this.gLine1.Name = "gLine1";
            this.gLine1.Size = new System.Drawing.Size(517, 2);
            this.gLine1.TabIndex = 66;
            this.gLine1.TabStop = false;
            // 
            // shadow
            // 
            this.shadow.Font = new System.Drawing.Font("Tahoma", 8F);
            this.shadow.FontShadow = System.Drawing.Color.Transparent;
            this.shadow.ForeColor = System.Drawing.Color.White;
            this.shadow.Location = new System.Drawing.Point(181, 4);
            this.shadow.Name = "shadow";
            this.shadow.Size = new System.Drawing.Size(80, 13);
            this.shadow.TabIndex = 67;
            this.shadow.Text = "Shadowed Title";
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-1, 199);
            this.LineLabel.Name = "LineLabel";
            this.LineLabel.Size = new System.Drawing.Size(517, 2);
            this.LineLabel.TabIndex = 67;
            this.LineLabel.TabStop = false;
            // 
            // images
            // 
            this.images.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.images.ImageSize = new System.Drawing.Size(16, 16);
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // bnExit1
            // 
            this.bnExit1.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.none;
            this.bnExit1.BackColor = System.Drawing.Color.Transparent;
            this.bnExit1.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExit1.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExit1.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExit1.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExit1.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExit1.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExit1.FadingSpeed = 35;
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExit1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExit1.ForeColor = System.Drawing.Color.Navy;
            this.bnExit1.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.none;
            this.bnExit1.Image = global::MelteVan.Properties.Resources.go_previous;
            this.bnExit1.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Right;
            this.bnExit1.ImageOffset = 0;
            this.bnExit1.IsPressed = false;
            this.bnExit1.KeepPress = false;
            this.bnExit1.Location = new System.Drawing.Point(317, 248);
            this.bnExit1.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnExit1.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExit1.Name = "bnExit1";
            this.bnExit1.Radius = 4;
            this.bnExit1.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Mouse;
            this.bnExit1.Size = new System.Drawing.Size(72, 26);
            this.bnExit1.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.none;
            this.bnExit1.SplitDistance = 0;
            this.bnExit1.TabIndex = 74;
            this.bnExit1.Text = "Trở về";
            this.bnExit1.Title = "";
            this.bnExit1.UseVisualStyleBackColor = true;
            this.bnExit1.Click += new System.EventHandler(this.bnExit1_Click);
            // 
            // bnOK1
            // 
            this.bnOK1.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.none;
            this.bnOK1.BackColor = System.Drawing.Color.Transparent;
            this.bnOK1.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnOK1.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnOK1.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnOK1.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnOK1.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnOK1.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnOK1.FadingSpeed = 35;
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnOK1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOK1.ForeColor = System.Drawing.Color.Navy;
            this.bnOK1.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.none;
            this.bnOK1.Image = global::MelteVan.Properties.Resources.save;
            this.bnOK1.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Right;
            this.bnOK1.ImageOffset = 0;
            this.bnOK1.IsPressed = false;
            this.bnOK1.KeepPress = false;
            this.bnOK1.Location = new System.Drawing.Point(232, 248);
            this.bnOK1.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnOK1.MenuPos = new System.Drawing.Point(0, 0);
            this.bnOK1.Name = "bnOK1";
            this.bnOK1.Radius = 4;
            this.bnOK1.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Mouse;
            this.bnOK1.Size = new System.Drawing.Size(72, 26);
            this.bnOK1.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.none;
            this.bnOK1.SplitDistance = 0;
            this.bnOK1.TabIndex = 73;
            this.bnOK1.Text = "Lưu";
            this.bnOK1.Title = "";
            this.bnOK1.UseVisualStyleBackColor = true;
            this.bnOK1.Click += new System.EventHandler(this.bnOK1_Click);
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(515, 400);
            this.Controls.Add(this.bnExit1);
            this.Controls.Add(this.bnOK1);
            this.Controls.Add(this.LineLabel);
            this.Controls.Add(this.gLine1);
            this.Name = "FormBase";
            this.ShowInTaskbar = false;
            this.Text = "Chương Trình Quản Lý Và Xuất Đề Thi Trắc Nghiệm Cho Hệ Thống Moodle";
            this.Activated += new System.EventHandler(this.FormBase_Activated);
            this.Load += new System.EventHandler(this.FormBase_Load);
            this.Resize += new System.EventHandler(this.FormBase_Resize);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
