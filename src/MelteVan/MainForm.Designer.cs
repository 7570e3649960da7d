namespace MelteVan {
	partial class MainForm {
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
            Aga.Controls.Tree.TreeColumn treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn5 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn6 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn7 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel2 = new Aga.Controls.Tree.TreeModel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.made = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.tvExam = new Aga.Controls.Tree.PmtTree();
            this.popupExam = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuExamAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExamDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExamEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExamRestoreSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPack = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeTextBox = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.lblExam = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tvSubject = new Aga.Controls.Tree.PmtTree();
            this.popupSubject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSubAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSubDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSubEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSubPaper = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFull1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQSyn = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.tenmon = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.slthuc = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label4 = new System.Windows.Forms.Label();
            this.bnQuit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnBank = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnSubDelete = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnSubEdit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnSubAdd = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnExamDelete = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnExamEdit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnExamAdd = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.popupExam.SuspendLayout();
            this.popupSubject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(0, 588);
            // 
            // shadow
            // 
            this.shadow.BackColor = System.Drawing.Color.Transparent;
            this.shadow.ForeColor = System.Drawing.Color.YellowGreen;
            this.shadow.Size = new System.Drawing.Size(944, 20);
            this.shadow.Text = "Quản lý câu hỏi";
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(343, 581);
            this.bnOK1.Visible = false;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(406, 581);
            this.bnExit1.Visible = false;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Azure;
            this.panelHeader.Size = new System.Drawing.Size(944, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 542);
            this.stInfo.Size = new System.Drawing.Size(944, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 824;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(944, 20);
            this.lblTitle.Text = "Quản lý câu hỏi";
            // 
            // made
            // 
            this.made.Column = 1;
            this.made.DataPropertyName = "Nbr";
            this.made.MaskedTexBox = null;
            // 
            // tvExam
            // 
            this.tvExam.BackColor = System.Drawing.SystemColors.Window;
            this.tvExam.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn1.BgColor = System.Drawing.Color.White;
            treeColumn1.Header = "";
            treeColumn1.Width = 10;
            treeColumn2.BgColor = System.Drawing.Color.White;
            treeColumn2.Header = "Mã môn học";
            treeColumn2.Width = 100;
            treeColumn3.BgColor = System.Drawing.Color.White;
            treeColumn3.Header = "Tên môn học";
            treeColumn3.Width = 250;
            this.tvExam.Columns.Add(treeColumn1);
            this.tvExam.Columns.Add(treeColumn2);
            this.tvExam.Columns.Add(treeColumn3);
            this.tvExam.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvExam.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvExam.ContextMenuStrip = this.popupExam;
            this.tvExam.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvExam.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvExam.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tvExam.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvExam.ForeColor = System.Drawing.Color.Navy;
            this.tvExam.FullRowSelect = true;
            this.tvExam.GridLineColor = System.Drawing.Color.LightGray;
            this.tvExam.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvExam.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvExam.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvExam.Location = new System.Drawing.Point(0, 56);
            this.tvExam.Model = treeModel1;
            this.tvExam.Name = "tvExam";
            this.tvExam.NodeControls.Add(this.nodeTextBox);
            this.tvExam.NodeControls.Add(this.nodeTextBox2);
            this.tvExam.NodeControls.Add(this.nodeTextBox3);
            this.tvExam.SelectedNode = null;
            this.tvExam.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvExam.ShowColumnHeader = true;
            this.tvExam.ShowGrid = true;
            this.tvExam.Size = new System.Drawing.Size(343, 400);
            this.tvExam.TabIndex = 0;
            this.tvExam.TabStop = false;
            this.tvExam.UnselectWhenNullRow = false;
            this.tvExam.UseColumns = true;
            this.tvExam.DeleteKeyDown += new System.EventHandler(this.tvExam_DeleteKeyDown);
            this.tvExam.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvExam_NodeMouseDoubleClick);
            this.tvExam.SelectionChanged += new System.EventHandler(this.tvExam_SelectionChanged);
            // 
            // popupExam
            // 
            this.popupExam.Font = new System.Drawing.Font("Tahoma", 8F);
            this.popupExam.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExamAdd,
            this.toolStripSeparator9,
            this.mnuExamDelete,
            this.toolStripSeparator10,
            this.mnuExamEdit,
            this.mnuExamRestoreSep,
            this.mnuPack});
            this.popupExam.Name = "contextMenu";
            this.popupExam.Size = new System.Drawing.Size(209, 110);
            this.popupExam.Opening += new System.ComponentModel.CancelEventHandler(this.popupExam_Opening);
            // 
            // mnuExamAdd
            // 
            this.mnuExamAdd.Image = global::MelteVan.Properties.Resources.document_new;
            this.mnuExamAdd.Name = "mnuExamAdd";
            this.mnuExamAdd.Size = new System.Drawing.Size(208, 22);
            this.mnuExamAdd.Text = "Thêm môn học";
            this.mnuExamAdd.Click += new System.EventHandler(this.bnExamAdd_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(205, 6);
            // 
            // mnuExamDelete
            // 
            this.mnuExamDelete.Image = global::MelteVan.Properties.Resources.list_delete;
            this.mnuExamDelete.Name = "mnuExamDelete";
            this.mnuExamDelete.Size = new System.Drawing.Size(208, 22);
            this.mnuExamDelete.Text = "Hủy môn học";
            this.mnuExamDelete.Click += new System.EventHandler(this.bnExamDelete_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(205, 6);
            // 
            // mnuExamEdit
            // 
            this.mnuExamEdit.Image = global::MelteVan.Properties.Resources.document_edit;
            this.mnuExamEdit.Name = "mnuExamEdit";
            this.mnuExamEdit.Size = new System.Drawing.Size(208, 22);
            this.mnuExamEdit.Text = "Sửa thông tin";
            this.mnuExamEdit.Click += new System.EventHandler(this.bnExamEdit_Click);
            // 
            // mnuExamRestoreSep
            // 
            this.mnuExamRestoreSep.Name = "mnuExamRestoreSep";
            this.mnuExamRestoreSep.Size = new System.Drawing.Size(205, 6);
            // 
            // mnuPack
            // 
            this.mnuPack.Name = "mnuPack";
            this.mnuPack.Size = new System.Drawing.Size(208, 22);
            this.mnuPack.Text = "Tối ưu dữ liệu lưu trữ (pack)";
            this.mnuPack.Visible = false;
            this.mnuPack.Click += new System.EventHandler(this.mnuPack_Click);
            // 
            // nodeTextBox
            // 
            this.nodeTextBox.DataPropertyName = "NullString";
            this.nodeTextBox.MaskedTexBox = null;
            // 
            // nodeTextBox2
            // 
            this.nodeTextBox2.Column = 1;
            this.nodeTextBox2.DataPropertyName = "Nbr";
            this.nodeTextBox2.MaskedTexBox = null;
            // 
            // nodeTextBox3
            // 
            this.nodeTextBox3.Column = 2;
            this.nodeTextBox3.DataPropertyName = "Descr";
            this.nodeTextBox3.MaskedTexBox = null;
            // 
            // lblExam
            // 
            this.lblExam.BackColor = System.Drawing.Color.White;
            this.lblExam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExam.ForeColor = System.Drawing.Color.Red;
            this.lblExam.Location = new System.Drawing.Point(0, 24);
            this.lblExam.Name = "lblExam";
            this.lblExam.Size = new System.Drawing.Size(343, 25);
            this.lblExam.TabIndex = 1;
            this.lblExam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-2, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Môn học đang xử lý";
            // 
            // lblSubject
            // 
            this.lblSubject.BackColor = System.Drawing.Color.White;
            this.lblSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSubject.ForeColor = System.Drawing.Color.Red;
            this.lblSubject.Location = new System.Drawing.Point(0, 24);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(572, 25);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Danh mục câu hỏi đang xử lý";
            // 
            // tvSubject
            // 
            this.tvSubject.BackColor = System.Drawing.SystemColors.Window;
            this.tvSubject.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn4.BgColor = System.Drawing.Color.White;
            treeColumn4.Header = "";
            treeColumn4.Width = 10;
            treeColumn5.BgColor = System.Drawing.Color.White;
            treeColumn5.Header = "Mã Danh Mục";
            treeColumn5.Width = 85;
            treeColumn6.BgColor = System.Drawing.Color.White;
            treeColumn6.Header = "Tên danh mục";
            treeColumn6.Width = 400;
            treeColumn7.BgColor = System.Drawing.Color.White;
            treeColumn7.Header = "Số câu hỏi";
            treeColumn7.Width = 75;
            this.tvSubject.Columns.Add(treeColumn4);
            this.tvSubject.Columns.Add(treeColumn5);
            this.tvSubject.Columns.Add(treeColumn6);
            this.tvSubject.Columns.Add(treeColumn7);
            this.tvSubject.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvSubject.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvSubject.ContextMenuStrip = this.popupSubject;
            this.tvSubject.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvSubject.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvSubject.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tvSubject.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvSubject.ForeColor = System.Drawing.Color.Navy;
            this.tvSubject.FullRowSelect = true;
            this.tvSubject.GridLineColor = System.Drawing.Color.LightGray;
            this.tvSubject.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvSubject.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvSubject.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvSubject.Location = new System.Drawing.Point(0, 56);
            this.tvSubject.MainColumn = 1;
            this.tvSubject.Model = treeModel2;
            this.tvSubject.Name = "tvSubject";
            this.tvSubject.NodeControls.Add(this.nodeTextBox4);
            this.tvSubject.NodeControls.Add(this.made);
            this.tvSubject.NodeControls.Add(this.nodeTextBox1);
            this.tvSubject.NodeControls.Add(this.tenmon);
            this.tvSubject.NodeControls.Add(this.slthuc);
            this.tvSubject.SelectedNode = null;
            this.tvSubject.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvSubject.ShowColumnHeader = true;
            this.tvSubject.ShowGrid = true;
            this.tvSubject.ShowLines = false;
            this.tvSubject.ShowNodeToolTips = true;
            this.tvSubject.Size = new System.Drawing.Size(575, 400);
            this.tvSubject.TabIndex = 1;
            this.tvSubject.TabStop = false;
            this.tvSubject.UnselectWhenNullRow = true;
            this.tvSubject.UseColumns = true;
            this.tvSubject.DeleteKeyDown += new System.EventHandler(this.tvExam_DeleteKeyDown);
            this.tvSubject.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvSubject_NodeMouseDoubleClick);
            this.tvSubject.SelectionChanged += new System.EventHandler(this.tvSubject_SelectionChanged);
            // 
            // popupSubject
            // 
            this.popupSubject.Font = new System.Drawing.Font("Tahoma", 8F);
            this.popupSubject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSubAdd,
            this.toolStripSeparator2,
            this.mnuSubDelete,
            this.toolStripSeparator1,
            this.mnuSubEdit,
            this.toolStripMenuItem1,
            this.mnuSubPaper,
            this.mnuFull1,
            this.mnuQSyn});
            this.popupSubject.Name = "contextMenu";
            this.popupSubject.Size = new System.Drawing.Size(190, 138);
            this.popupSubject.Opening += new System.ComponentModel.CancelEventHandler(this.popupSubject_Opening);
            // 
            // mnuSubAdd
            // 
            this.mnuSubAdd.Image = global::MelteVan.Properties.Resources.document_new;
            this.mnuSubAdd.Name = "mnuSubAdd";
            this.mnuSubAdd.Size = new System.Drawing.Size(189, 22);
            this.mnuSubAdd.Text = "Thêm danh mục câu hỏi";
            this.mnuSubAdd.Click += new System.EventHandler(this.bnSubAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuSubDelete
            // 
            this.mnuSubDelete.Image = global::MelteVan.Properties.Resources.list_delete;
            this.mnuSubDelete.Name = "mnuSubDelete";
            this.mnuSubDelete.Size = new System.Drawing.Size(189, 22);
            this.mnuSubDelete.Text = "Xóa danh mục câu hỏi";
            this.mnuSubDelete.Click += new System.EventHandler(this.bnSubDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuSubEdit
            // 
            this.mnuSubEdit.Image = global::MelteVan.Properties.Resources.document_edit;
            this.mnuSubEdit.Name = "mnuSubEdit";
            this.mnuSubEdit.Size = new System.Drawing.Size(189, 22);
            this.mnuSubEdit.Text = "Sửa thông tin";
            this.mnuSubEdit.Click += new System.EventHandler(this.bnSubEdit_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuSubPaper
            // 
            this.mnuSubPaper.Image = global::MelteVan.Properties.Resources.export;
            this.mnuSubPaper.Name = "mnuSubPaper";
            this.mnuSubPaper.Size = new System.Drawing.Size(189, 22);
            this.mnuSubPaper.Text = "Xem/Sửa && Xuất câu hỏi";
            this.mnuSubPaper.Click += new System.EventHandler(this.bnBank_Click);
            // 
            // mnuFull1
            // 
            this.mnuFull1.Name = "mnuFull1";
            this.mnuFull1.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuQSyn
            // 
            this.mnuQSyn.Name = "mnuQSyn";
            this.mnuQSyn.Size = new System.Drawing.Size(189, 22);
            this.mnuQSyn.Text = "Đồng bộ câu hỏi";
            this.mnuQSyn.Visible = false;
            this.mnuQSyn.Click += new System.EventHandler(this.mnuQBank_Click);
            // 
            // nodeTextBox4
            // 
            this.nodeTextBox4.DataPropertyName = "NullString";
            this.nodeTextBox4.MaskedTexBox = null;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.Column = 2;
            this.nodeTextBox1.DataPropertyName = "Descr";
            this.nodeTextBox1.MaskedTexBox = null;
            // 
            // tenmon
            // 
            this.tenmon.Column = 3;
            this.tenmon.DataPropertyName = "ParentDescr";
            this.tenmon.MaskedTexBox = null;
            // 
            // slthuc
            // 
            this.slthuc.Column = 3;
            this.slthuc.DataPropertyName = "RealNumOfQuests";
            this.slthuc.MaskedTexBox = null;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(18, 26);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvExam);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.lblExam);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tvSubject);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.lblSubject);
            this.splitContainer1.Size = new System.Drawing.Size(926, 456);
            this.splitContainer1.SplitterDistance = 343;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 73;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(366, 498);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(1, 22);
            this.label4.TabIndex = 74;
            // 
            // bnQuit
            // 
            this.bnQuit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnQuit.BackColor = System.Drawing.Color.Transparent;
            this.bnQuit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnQuit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnQuit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnQuit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnQuit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnQuit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnQuit.FadingSpeed = 35;
            this.bnQuit.FlatAppearance.BorderSize = 0;
            this.bnQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnQuit.ForeColor = System.Drawing.Color.Navy;
            this.bnQuit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.Standalone;
            this.bnQuit.Image = ((System.Drawing.Image)(resources.GetObject("bnQuit.Image")));
            this.bnQuit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnQuit.ImageOffset = 0;
            this.bnQuit.IsPressed = false;
            this.bnQuit.KeepPress = false;
            this.bnQuit.Location = new System.Drawing.Point(875, 498);
            this.bnQuit.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnQuit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnQuit.Name = "bnQuit";
            this.bnQuit.Radius = 4;
            this.bnQuit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Mouseover;
            this.bnQuit.Size = new System.Drawing.Size(66, 26);
            this.bnQuit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnQuit.SplitDistance = 0;
            this.bnQuit.TabIndex = 12;
            this.bnQuit.Text = "Thoát";
            this.bnQuit.Title = "";
            this.bnQuit.UseVisualStyleBackColor = true;
            this.bnQuit.Click += new System.EventHandler(this.bnQuit_Click);
            // 
            // bnBank
            // 
            this.bnBank.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnBank.BackColor = System.Drawing.Color.Transparent;
            this.bnBank.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnBank.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnBank.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnBank.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnBank.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnBank.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnBank.FadingSpeed = 35;
            this.bnBank.FlatAppearance.BorderSize = 0;
            this.bnBank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnBank.ForeColor = System.Drawing.Color.Navy;
            this.bnBank.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.Standalone;
            this.bnBank.Image = global::MelteVan.Properties.Resources.export;
            this.bnBank.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnBank.ImageOffset = 0;
            this.bnBank.IsPressed = false;
            this.bnBank.KeepPress = false;
            this.bnBank.Location = new System.Drawing.Point(606, 497);
            this.bnBank.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnBank.MenuPos = new System.Drawing.Point(0, 0);
            this.bnBank.Name = "bnBank";
            this.bnBank.Radius = 4;
            this.bnBank.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Mouseover;
            this.bnBank.Size = new System.Drawing.Size(152, 26);
            this.bnBank.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnBank.SplitDistance = 0;
            this.bnBank.TabIndex = 7;
            this.bnBank.Text = "Xem/Sửa & Xuất câu hỏi";
            this.bnBank.Title = "";
            this.bnBank.UseVisualStyleBackColor = true;
            this.bnBank.Click += new System.EventHandler(this.bnBank_Click);
            // 
            // bnSubDelete
            // 
            this.bnSubDelete.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnSubDelete.BackColor = System.Drawing.Color.Transparent;
            this.bnSubDelete.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSubDelete.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSubDelete.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSubDelete.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSubDelete.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSubDelete.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSubDelete.FadingSpeed = 35;
            this.bnSubDelete.FlatAppearance.BorderSize = 0;
            this.bnSubDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSubDelete.ForeColor = System.Drawing.Color.Navy;
            this.bnSubDelete.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.Standalone;
            this.bnSubDelete.Image = ((System.Drawing.Image)(resources.GetObject("bnSubDelete.Image")));
            this.bnSubDelete.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnSubDelete.ImageOffset = 0;
            this.bnSubDelete.IsPressed = false;
            this.bnSubDelete.KeepPress = false;
            this.bnSubDelete.Location = new System.Drawing.Point(538, 498);
            this.bnSubDelete.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnSubDelete.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSubDelete.Name = "bnSubDelete";
            this.bnSubDelete.Radius = 4;
            this.bnSubDelete.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Mouseover;
            this.bnSubDelete.Size = new System.Drawing.Size(62, 26);
            this.bnSubDelete.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnSubDelete.SplitDistance = 0;
            this.bnSubDelete.TabIndex = 6;
            this.bnSubDelete.Text = "Xóa";
            this.bnSubDelete.Title = "";
            this.bnSubDelete.UseVisualStyleBackColor = true;
            this.bnSubDelete.Click += new System.EventHandler(this.bnSubDelete_Click);
            // 
            // bnSubEdit
            // 
            this.bnSubEdit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnSubEdit.BackColor = System.Drawing.Color.Transparent;
            this.bnSubEdit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSubEdit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSubEdit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSubEdit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSubEdit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSubEdit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSubEdit.FadingSpeed = 35;
            this.bnSubEdit.FlatAppearance.BorderSize = 0;
            this.bnSubEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSubEdit.ForeColor = System.Drawing.Color.Navy;
            this.bnSubEdit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.Standalone;
            this.bnSubEdit.Image = global::MelteVan.Properties.Resources.document_edit;
            this.bnSubEdit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnSubEdit.ImageOffset = 0;
            this.bnSubEdit.IsPressed = false;
            this.bnSubEdit.KeepPress = false;
            this.bnSubEdit.Location = new System.Drawing.Point(459, 497);
            this.bnSubEdit.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnSubEdit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSubEdit.Name = "bnSubEdit";
            this.bnSubEdit.Radius = 4;
            this.bnSubEdit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Mouseover;
            this.bnSubEdit.Size = new System.Drawing.Size(62, 26);
            this.bnSubEdit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnSubEdit.SplitDistance = 0;
            this.bnSubEdit.TabIndex = 5;
            this.bnSubEdit.Text = "Sửa";
            this.bnSubEdit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.bnSubEdit.Title = "";
            this.bnSubEdit.UseVisualStyleBackColor = true;
            this.bnSubEdit.Click += new System.EventHandler(this.bnSubEdit_Click);
            // 
            // bnSubAdd
            // 
            this.bnSubAdd.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnSubAdd.BackColor = System.Drawing.Color.Transparent;
            this.bnSubAdd.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSubAdd.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSubAdd.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSubAdd.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSubAdd.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSubAdd.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSubAdd.FadingSpeed = 35;
            this.bnSubAdd.FlatAppearance.BorderSize = 0;
            this.bnSubAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSubAdd.ForeColor = System.Drawing.Color.Navy;
            this.bnSubAdd.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.Standalone;
            this.bnSubAdd.Image = global::MelteVan.Properties.Resources.document_new;
            this.bnSubAdd.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bnSubAdd.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnSubAdd.ImageOffset = 0;
            this.bnSubAdd.IsPressed = false;
            this.bnSubAdd.KeepPress = false;
            this.bnSubAdd.Location = new System.Drawing.Point(383, 496);
            this.bnSubAdd.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnSubAdd.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSubAdd.Name = "bnSubAdd";
            this.bnSubAdd.Radius = 4;
            this.bnSubAdd.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Mouseover;
            this.bnSubAdd.Size = new System.Drawing.Size(70, 26);
            this.bnSubAdd.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnSubAdd.SplitDistance = 0;
            this.bnSubAdd.TabIndex = 4;
            this.bnSubAdd.Text = "Thêm";
            this.bnSubAdd.Title = "";
            this.bnSubAdd.UseVisualStyleBackColor = true;
            this.bnSubAdd.Click += new System.EventHandler(this.bnSubAdd_Click);
            // 
            // bnExamDelete
            // 
            this.bnExamDelete.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnExamDelete.BackColor = System.Drawing.Color.Transparent;
            this.bnExamDelete.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExamDelete.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExamDelete.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExamDelete.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExamDelete.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExamDelete.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExamDelete.FadingSpeed = 35;
            this.bnExamDelete.FlatAppearance.BorderSize = 0;
            this.bnExamDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExamDelete.ForeColor = System.Drawing.Color.Navy;
            this.bnExamDelete.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.Standalone;
            this.bnExamDelete.Image = global::MelteVan.Properties.Resources.list_delete;
            this.bnExamDelete.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnExamDelete.ImageOffset = 0;
            this.bnExamDelete.IsPressed = false;
            this.bnExamDelete.KeepPress = false;
            this.bnExamDelete.Location = new System.Drawing.Point(221, 497);
            this.bnExamDelete.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnExamDelete.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExamDelete.Name = "bnExamDelete";
            this.bnExamDelete.Radius = 4;
            this.bnExamDelete.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Mouseover;
            this.bnExamDelete.Size = new System.Drawing.Size(79, 26);
            this.bnExamDelete.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnExamDelete.SplitDistance = 0;
            this.bnExamDelete.TabIndex = 3;
            this.bnExamDelete.Text = "Xóa";
            this.bnExamDelete.Title = "";
            this.bnExamDelete.UseVisualStyleBackColor = true;
            this.bnExamDelete.Click += new System.EventHandler(this.bnExamDelete_Click);
            // 
            // bnExamEdit
            // 
            this.bnExamEdit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnExamEdit.BackColor = System.Drawing.Color.Transparent;
            this.bnExamEdit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExamEdit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExamEdit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExamEdit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExamEdit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExamEdit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExamEdit.FadingSpeed = 35;
            this.bnExamEdit.FlatAppearance.BorderSize = 0;
            this.bnExamEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExamEdit.ForeColor = System.Drawing.Color.Navy;
            this.bnExamEdit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.Standalone;
            this.bnExamEdit.Image = global::MelteVan.Properties.Resources.document_edit;
            this.bnExamEdit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnExamEdit.ImageOffset = 0;
            this.bnExamEdit.IsPressed = false;
            this.bnExamEdit.KeepPress = false;
            this.bnExamEdit.Location = new System.Drawing.Point(118, 497);
            this.bnExamEdit.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnExamEdit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExamEdit.Name = "bnExamEdit";
            this.bnExamEdit.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.bnExamEdit.Radius = 4;
            this.bnExamEdit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Mouseover;
            this.bnExamEdit.Size = new System.Drawing.Size(79, 26);
            this.bnExamEdit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnExamEdit.SplitDistance = 0;
            this.bnExamEdit.TabIndex = 2;
            this.bnExamEdit.Text = "Sửa";
            this.bnExamEdit.Title = "";
            this.bnExamEdit.UseVisualStyleBackColor = true;
            this.bnExamEdit.Click += new System.EventHandler(this.bnExamEdit_Click);
            // 
            // bnExamAdd
            // 
            this.bnExamAdd.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnExamAdd.BackColor = System.Drawing.Color.Transparent;
            this.bnExamAdd.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExamAdd.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExamAdd.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExamAdd.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExamAdd.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExamAdd.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExamAdd.FadingSpeed = 35;
            this.bnExamAdd.FlatAppearance.BorderSize = 0;
            this.bnExamAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExamAdd.ForeColor = System.Drawing.Color.Navy;
            this.bnExamAdd.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.Standalone;
            this.bnExamAdd.Image = global::MelteVan.Properties.Resources.document_new;
            this.bnExamAdd.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnExamAdd.ImageOffset = 0;
            this.bnExamAdd.IsPressed = false;
            this.bnExamAdd.KeepPress = false;
            this.bnExamAdd.Location = new System.Drawing.Point(18, 497);
            this.bnExamAdd.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnExamAdd.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExamAdd.Name = "bnExamAdd";
            this.bnExamAdd.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.bnExamAdd.Radius = 4;
            this.bnExamAdd.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Mouseover;
            this.bnExamAdd.Size = new System.Drawing.Size(79, 26);
            this.bnExamAdd.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnExamAdd.SplitDistance = 0;
            this.bnExamAdd.TabIndex = 1;
            this.bnExamAdd.Text = "Thêm";
            this.bnExamAdd.Title = "";
            this.bnExamAdd.UseVisualStyleBackColor = true;
            this.bnExamAdd.Click += new System.EventHandler(this.bnExamAdd_Click);
            // 
            // MainForm
            // 
            this.AllowSizing = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(944, 542);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bnQuit);
            this.Controls.Add(this.bnBank);
            this.Controls.Add(this.bnSubDelete);
            this.Controls.Add(this.bnSubEdit);
            this.Controls.Add(this.bnSubAdd);
            this.Controls.Add(this.bnExamDelete);
            this.Controls.Add(this.bnExamEdit);
            this.Controls.Add(this.bnExamAdd);
            this.Controls.Add(this.splitContainer1);
            this.Name = "MainForm";
            this.ShowInTaskbar = true;
            this.Text = "WORD2MOODLEXML";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.bnExamAdd, 0);
            this.Controls.SetChildIndex(this.bnExamEdit, 0);
            this.Controls.SetChildIndex(this.bnExamDelete, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnSubAdd, 0);
            this.Controls.SetChildIndex(this.bnSubEdit, 0);
            this.Controls.SetChildIndex(this.bnSubDelete, 0);
            this.Controls.SetChildIndex(this.bnBank, 0);
            this.Controls.SetChildIndex(this.bnQuit, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.popupExam.ResumeLayout(false);
            this.popupSubject.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		private Aga.Controls.Tree.PmtTree tvSubject;
		private System.Windows.Forms.ContextMenuStrip popupSubject;
		private System.Windows.Forms.ToolStripMenuItem mnuSubAdd;
		private System.Windows.Forms.ToolStripMenuItem mnuSubEdit;
		private System.Windows.Forms.ToolStripMenuItem mnuSubDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem mnuSubPaper;
		private Aga.Controls.Tree.PmtTree tvExam;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ContextMenuStrip popupExam;
		private System.Windows.Forms.ToolStripMenuItem mnuExamAdd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem mnuExamDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem mnuExamEdit;
		private System.Windows.Forms.ToolStripSeparator mnuExamRestoreSep;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Label lblExam;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private Aga.Controls.Tree.NodeControls.NodeTextBox slthuc;
		private System.Windows.Forms.ToolStripMenuItem mnuPack;

		private PmtSoft.Windows.Forms.PmtMenuButton bnExamAdd;
        private PmtSoft.Windows.Forms.PmtMenuButton bnExamDelete;
        private PmtSoft.Windows.Forms.PmtMenuButton bnExamEdit;
		private PmtSoft.Windows.Forms.PmtMenuButton bnSubDelete;
		private PmtSoft.Windows.Forms.PmtMenuButton bnSubEdit;
		private PmtSoft.Windows.Forms.PmtMenuButton bnSubAdd;
		private PmtSoft.Windows.Forms.PmtMenuButton bnBank;
		private PmtSoft.Windows.Forms.PmtMenuButton bnQuit;
		private System.Windows.Forms.ToolStripSeparator mnuFull1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuQSyn;
		private Aga.Controls.Tree.NodeControls.NodeTextBox tenmon;
        private Aga.Controls.Tree.NodeControls.NodeTextBox made;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
	}
}
