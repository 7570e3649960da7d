/*
 * Edits the free-text answer of one question, kept in the Question table's CustomAnswer column,
 * inside an embedded Word document. On load the Word control opens a template file, and once Word
 * reports it is running, AfterRunWord fills the question number and the stored answer and records
 * the trimmed text. Save writes the document back as binary, while exit compares the current text
 * with the recorded text and asks whether to save. QuestionID must be set before Word starts,
 * because both queries join it straight into their SQL text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using MelteVan.TreeHelper;
using MelteVan.WordApp;
using MelteVan.Question;

namespace MelteVan.QBank
{
    public class AEditor : FormBase
    {
        /// <summary>
        /// Set by the caller before showing the form and joined unquoted into both WHERE clauses,
        /// so it must already be valid SQL literal text.
        /// </summary>
        public string QuestionID;
        /// <summary>
        /// Trimmed text recorded right after loading; BeforeExit compares against it, so
        /// formatting-only edits that leave the text the same raise no prompt.
        /// </summary>
        private String OriginalText = "";
        private SplitContainer hSplit;
        private SplitContainer hSplit1;
        private WordControl oWeb;
        private System.Windows.Forms.Label label2;
        public PmtSoft.Windows.Forms.PmtTextBox dbedQuestionID;
        private Panel panel1;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnExit;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnSave;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnImport;
        private Aga.Controls.Tree.NodeControls.NodeTextBox ctQID;
        private Aga.Controls.Tree.NodeControls.NodeTextBox ctNbr;
        private Aga.Controls.Tree.NodeControls.NodeComboBox ctAnswer;
        private Aga.Controls.Tree.NodeControls.NodeComboBox ctAns;
        private Aga.Controls.Tree.NodeControls.NodeTextBox ctAnswers;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox ctSwap1;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox ctSwap2;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox ctSwap3;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox ctSwap4;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox ctSwap5;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox ctSkipAns;
        private Aga.Controls.Tree.NodeControls.NodeTextBox ctDiff1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox ctDiff2;
        private System.ComponentModel.IContainer components = null;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand;
        private System.Data.SqlClient.SqlDataAdapter sqlDataAdapter;
        private BindingSource bindData;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox2;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox3;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox4;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox5;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox6;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox7;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
        #region AEditor
        public AEditor()
        {
            InitializeComponent();
        }
       
        private void AEditor_Load(object sender, EventArgs e)
        {
            // The designer has no template file to open, so navigation runs only at runtime.
            if (!DesignMode)
                 oWeb.Navigate("NewQuestion.doc");
        }
       
        private void LoadContent()
        {
            
            // Rows[0] is read directly, so a QuestionID with no matching row throws here.
            var dt = DbConnect.Select(@"Select QuestionNbr, CustomAnswer From Question Where QuestionID=" + QuestionID, TreeHelper.ToolTipProvider.conn);
            
            dbedQuestionID.Text = dt.Rows[0]["QuestionNbr"].ToString();
            WordCommon.WriteToWord(oWeb.oWordDoc.Content, dt.Rows[0]["CustomAnswer"]);
           
            // Recorded after writing, so freshly loaded content counts as unchanged.
            OriginalText = oWeb.oWordDoc.Content.Text.Trim();
        }
       
        private void oWeb_AfterRunWord(object sender, EventArgs e)
        {
            // Loading waits for this event because it needs oWordDoc to exist.
            LoadContent();            
        }
             
        private bool SaveContent()
        {
            OleDbParameter answerParam = new OleDbParameter("CustomAnswer", OleDbType.VarBinary);
            answerParam.Value =WordCommon.ReadFromWord(oWeb.oWordDoc.Content);
            // The answer goes through a positional ? parameter as VarBinary, while QuestionID is
            // joined into the text.
            DbConnect.ExecSql("Update Question Set CustomAnswer=? Where QuestionID=" + QuestionID, TreeHelper.ToolTipProvider.conn, answerParam);                    
            // Returns true on every path that completes.
            return true;
        }
        
       
        private DialogResult BeforeExit()
        {
            // Yes means go on: unchanged text returns Yes with no prompt, Yes saves then returns
            // Yes, and No or Cancel is returned as chosen without saving.
            DialogResult o = DialogResult.Yes;
            if (OriginalText != oWeb.oWordDoc.Content.Text.Trim())
            {
                o = MsgBox.Show("Đáp án đã thay đổi, lưu lại không?", MsgBoxButton.YesNoCancel);
                if (o == DialogResult.Yes)
                    SaveContent();
                else
                return o;
            }
            return o;
        }

        protected override void RunCmdExit()
        {
            // Only Cancel keeps the form open, so both Yes and No close it.
            if (BeforeExit() != DialogResult.Cancel)
                Close();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            RunCmdExit();
        }
       
        private void AEditor_Resize(object sender, EventArgs e)
        {
            // Keeps the bottom-docked split 38 pixels shorter than the form, for example a height
            // of 613 gives 575.
            hSplit.Height = Height - 38;
        }

        private void bnSave_Click(object sender, EventArgs e)
        {
            // Text that is only whitespace counts as empty, and the save is refused.
            if (oWeb.oWordDoc.Content.Text.Trim() == "")
                MsgBox.Show("Chưa nhập nội dung đáp án!", PublicVars.msgTitle);
            else
                if (SaveContent())
                {
                    // Yes tells the caller that a save took place; closing follows at once, with
                    // no BeforeExit prompt.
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
        /// <summary>
        /// Lays out a bottom-docked split: its upper pane holds the disabled question-number box
        /// above the Word control, and its lower pane holds Import, Save and Exit. It also wires
        /// Load, Resize, AfterRunWord and the button clicks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AEditor));
            this.ctAns = new Aga.Controls.Tree.NodeControls.NodeComboBox();
            this.hSplit = new System.Windows.Forms.SplitContainer();
            this.hSplit1 = new System.Windows.Forms.SplitContainer();
            this.dbedQuestionID = new PmtSoft.Windows.Forms.PmtTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.oWeb = new MelteVan.WordApp.WordControl(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.bnImport = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnExit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnSave = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.ctQID = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.ctNbr = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.ctAnswer = new Aga.Controls.Tree.NodeControls.NodeComboBox();
            this.ctAnswers = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.ctSwap1 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSwap2 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSwap3 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSwap4 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSwap5 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSkipAns = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctDiff1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.ctDiff2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.sqlSelectCommand = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.nodeTextBox = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeCheckBox = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeCheckBox2 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox3 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox4 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox5 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox6 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox7 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            this.SuspendLayout();
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(794, 20);
            this.shadow.Text = "Sửa Đáp Án Câu Tự Luận";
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
            this.lblTitle.Text = "Sửa Đáp Án Câu Tự Luận";
            // 
            // ctAns
            // 
            this.ctAns.Column = 1;
            this.ctAns.DataPropertyName = "TheAnswer";
            this.ctAns.EditEnabled = true;
            this.ctAns.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.hSplit1.Panel1.Controls.Add(this.dbedQuestionID);
            this.hSplit1.Panel1.Controls.Add(this.label2);
            // 
            // hSplit1.Panel2
            // 
            this.hSplit1.Panel2.Controls.Add(this.oWeb);
            this.hSplit1.Size = new System.Drawing.Size(794, 490);
            this.hSplit1.SplitterDistance = 38;
            this.hSplit1.TabIndex = 0;
            // 
            // dbedQuestionID
            // 
            this.dbedQuestionID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dbedQuestionID.Enabled = false;
            this.dbedQuestionID.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dbedQuestionID.ForeColor = System.Drawing.Color.Navy;
            this.dbedQuestionID.Location = new System.Drawing.Point(83, 10);
            this.dbedQuestionID.Name = "dbedQuestionID";
            this.dbedQuestionID.Size = new System.Drawing.Size(143, 22);
            this.dbedQuestionID.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(17, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mã câu hỏi";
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
            this.bnImport.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnImport.BackColor = System.Drawing.Color.Transparent;
            this.bnImport.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnImport.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnImport.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnImport.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnImport.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnImport.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnImport.FadingSpeed = 35;
            this.bnImport.FlatAppearance.BorderSize = 0;
            this.bnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnImport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnImport.ForeColor = System.Drawing.Color.Navy;
            this.bnImport.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnImport.ImageList = this.images;
            this.bnImport.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnImport.ImageOffset = 0;
            this.bnImport.IsPressed = false;
            this.bnImport.KeepPress = false;
            this.bnImport.Location = new System.Drawing.Point(6, 17);
            this.bnImport.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnImport.MenuPos = new System.Drawing.Point(0, 0);
            this.bnImport.Name = "bnImport";
            this.bnImport.Radius = 4;
            this.bnImport.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Always;
            this.bnImport.Size = new System.Drawing.Size(83, 26);
            this.bnImport.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnImport.SplitDistance = 0;
            this.bnImport.TabIndex = 38;
            this.bnImport.Text = "Import";
            this.bnImport.Title = "";
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // bnExit
            // 
            this.bnExit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnExit.BackColor = System.Drawing.Color.Transparent;
            this.bnExit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExit.FadingSpeed = 35;
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnExit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnExit.ImageOffset = 0;
            this.bnExit.IsPressed = false;
            this.bnExit.KeepPress = false;
            this.bnExit.Location = new System.Drawing.Point(184, 17);
            this.bnExit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Always;
            this.bnExit.Size = new System.Drawing.Size(83, 26);
            this.bnExit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnExit.SplitDistance = 0;
            this.bnExit.TabIndex = 37;
            this.bnExit.Text = "Trở lại";
            this.bnExit.Title = "";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnSave
            // 
            this.bnSave.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnSave.BackColor = System.Drawing.Color.Transparent;
            this.bnSave.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSave.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSave.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSave.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSave.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSave.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSave.FadingSpeed = 35;
            this.bnSave.FlatAppearance.BorderSize = 0;
            this.bnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSave.ForeColor = System.Drawing.Color.Navy;
            this.bnSave.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnSave.ImageList = this.images;
            this.bnSave.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnSave.ImageOffset = 0;
            this.bnSave.IsPressed = false;
            this.bnSave.KeepPress = false;
            this.bnSave.Location = new System.Drawing.Point(95, 17);
            this.bnSave.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSave.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSave.Name = "bnSave";
            this.bnSave.Radius = 4;
            this.bnSave.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Always;
            this.bnSave.Size = new System.Drawing.Size(83, 26);
            this.bnSave.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnSave.SplitDistance = 0;
            this.bnSave.TabIndex = 35;
            this.bnSave.Text = "Lưu";
            this.bnSave.Title = "";
            this.bnSave.UseVisualStyleBackColor = true;
            this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
            // 
            // ctQID
            // 
            this.ctQID.DataPropertyName = "Descr";
            this.ctQID.MaskedTexBox = null;
            this.ctQID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctNbr
            // 
            this.ctNbr.Column = 1;
            this.ctNbr.DataPropertyName = "Nbr";
            this.ctNbr.MaskedTexBox = null;
            // 
            // ctAnswer
            // 
            this.ctAnswer.Column = 2;
            this.ctAnswer.DataPropertyName = "TheAnswer";
            this.ctAnswer.EditEnabled = true;
            this.ctAnswer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ctAnswers
            // 
            this.ctAnswers.Column = 3;
            this.ctAnswers.DataPropertyName = "NoOfAnswers";
            this.ctAnswers.EditEnabled = true;
            this.ctAnswers.MaskedTexBox = null;
            this.ctAnswers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctSwap1
            // 
            this.ctSwap1.Column = 4;
            this.ctSwap1.DataPropertyName = "A1Swap";
            this.ctSwap1.ShowUncheck = true;
            // 
            // ctSwap2
            // 
            this.ctSwap2.Column = 5;
            this.ctSwap2.DataPropertyName = "A2Swap";
            this.ctSwap2.ShowUncheck = true;
            // 
            // ctSwap3
            // 
            this.ctSwap3.Column = 6;
            this.ctSwap3.DataPropertyName = "A3Swap";
            this.ctSwap3.ShowUncheck = true;
            // 
            // ctSwap4
            // 
            this.ctSwap4.Column = 7;
            this.ctSwap4.DataPropertyName = "A4Swap";
            this.ctSwap4.ShowUncheck = true;
            // 
            // ctSwap5
            // 
            this.ctSwap5.Column = 8;
            this.ctSwap5.DataPropertyName = "A5Swap";
            this.ctSwap5.ShowUncheck = true;
            // 
            // ctSkipAns
            // 
            this.ctSkipAns.Column = 9;
            this.ctSkipAns.DataPropertyName = "SkipAnswers";
            this.ctSkipAns.ShowUncheck = true;
            // 
            // ctDiff1
            // 
            this.ctDiff1.Column = 10;
            this.ctDiff1.DataPropertyName = "Diff";
            this.ctDiff1.EditEnabled = true;
            this.ctDiff1.MaskedTexBox = null;
            this.ctDiff1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctDiff2
            // 
            this.ctDiff2.Column = 11;
            this.ctDiff2.DataPropertyName = "Dist";
            this.ctDiff2.EditEnabled = true;
            this.ctDiff2.MaskedTexBox = null;
            this.ctDiff2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sqlInsertCommand
            // 
            this.sqlInsertCommand.CommandText = resources.GetString("sqlInsertCommand.CommandText");
            this.sqlInsertCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@QuestionID", System.Data.SqlDbType.UniqueIdentifier, 0, "QuestionID"),
            new System.Data.SqlClient.SqlParameter("@QuestionNbr", System.Data.SqlDbType.VarChar, 0, "QuestionNbr"),
            new System.Data.SqlClient.SqlParameter("@SubjectID", System.Data.SqlDbType.UniqueIdentifier, 0, "SubjectID"),
            new System.Data.SqlClient.SqlParameter("@ClassID", System.Data.SqlDbType.UniqueIdentifier, 0, "ClassID"),
            new System.Data.SqlClient.SqlParameter("@MentalityTypeID", System.Data.SqlDbType.UniqueIdentifier, 0, "MentalityTypeID"),
            new System.Data.SqlClient.SqlParameter("@AuthorName", System.Data.SqlDbType.NVarChar, 0, "AuthorName"),
            new System.Data.SqlClient.SqlParameter("@Content", System.Data.SqlDbType.Image, 0, "Content"),
            new System.Data.SqlClient.SqlParameter("@Question", System.Data.SqlDbType.Image, 0, "Question"),
            new System.Data.SqlClient.SqlParameter("@NoOfAnswers", System.Data.SqlDbType.Int, 0, "NoOfAnswers"),
            new System.Data.SqlClient.SqlParameter("@TheAnswer", System.Data.SqlDbType.Int, 0, "TheAnswer"),
            new System.Data.SqlClient.SqlParameter("@Answer1", System.Data.SqlDbType.Image, 0, "Answer1"),
            new System.Data.SqlClient.SqlParameter("@Answer2", System.Data.SqlDbType.Image, 0, "Answer2"),
            new System.Data.SqlClient.SqlParameter("@Answer3", System.Data.SqlDbType.Image, 0, "Answer3"),
            new System.Data.SqlClient.SqlParameter("@Answer4", System.Data.SqlDbType.Image, 0, "Answer4"),
            new System.Data.SqlClient.SqlParameter("@Answer5", System.Data.SqlDbType.Image, 0, "Answer5"),
            new System.Data.SqlClient.SqlParameter("@Answer1SwapYN", System.Data.SqlDbType.Bit, 0, "Answer1SwapYN"),
            new System.Data.SqlClient.SqlParameter("@Answer2SwapYN", System.Data.SqlDbType.Bit, 0, "Answer2SwapYN"),
            new System.Data.SqlClient.SqlParameter("@Answer3SwapYN", System.Data.SqlDbType.Bit, 0, "Answer3SwapYN"),
            new System.Data.SqlClient.SqlParameter("@Answer4SwapYN", System.Data.SqlDbType.Bit, 0, "Answer4SwapYN"),
            new System.Data.SqlClient.SqlParameter("@Answer5SwapYN", System.Data.SqlDbType.Bit, 0, "Answer5SwapYN"),
            new System.Data.SqlClient.SqlParameter("@MaxAnswerLen", System.Data.SqlDbType.Int, 0, "MaxAnswerLen"),
            new System.Data.SqlClient.SqlParameter("@SkipAnswersYN", System.Data.SqlDbType.Bit, 0, "SkipAnswersYN"),
            new System.Data.SqlClient.SqlParameter("@GroupYN", System.Data.SqlDbType.Bit, 0, "GroupYN"),
            new System.Data.SqlClient.SqlParameter("@ChildYN", System.Data.SqlDbType.Bit, 0, "ChildYN"),
            new System.Data.SqlClient.SqlParameter("@ParentID", System.Data.SqlDbType.UniqueIdentifier, 0, "ParentID"),
            new System.Data.SqlClient.SqlParameter("@NoOfChildren", System.Data.SqlDbType.Int, 0, "NoOfChildren"),
            new System.Data.SqlClient.SqlParameter("@ChildSwapYN", System.Data.SqlDbType.Bit, 0, "ChildSwapYN"),
            new System.Data.SqlClient.SqlParameter("@ChildOrderNo", System.Data.SqlDbType.Int, 0, "ChildOrderNo"),
            new System.Data.SqlClient.SqlParameter("@NoOfUsedInTest", System.Data.SqlDbType.Int, 0, "NoOfUsedInTest"),
            new System.Data.SqlClient.SqlParameter("@NoOfUsedInExam", System.Data.SqlDbType.Int, 0, "NoOfUsedInExam"),
            new System.Data.SqlClient.SqlParameter("@SelectingCounter", System.Data.SqlDbType.Int, 0, "SelectingCounter"),
            new System.Data.SqlClient.SqlParameter("@DiffLvlSubjective", System.Data.SqlDbType.Float, 0, "DiffLvlSubjective"),
            new System.Data.SqlClient.SqlParameter("@DiffLvlAvgStat", System.Data.SqlDbType.Float, 0, "DiffLvlAvgStat"),
            new System.Data.SqlClient.SqlParameter("@DistincLvlSubjective", System.Data.SqlDbType.Float, 0, "DistincLvlSubjective"),
            new System.Data.SqlClient.SqlParameter("@DistincLvlAvgStat", System.Data.SqlDbType.Float, 0, "DistincLvlAvgStat"),
            new System.Data.SqlClient.SqlParameter("@TotalStatSample", System.Data.SqlDbType.Int, 0, "TotalStatSample"),
            new System.Data.SqlClient.SqlParameter("@InputDate", System.Data.SqlDbType.DateTime, 0, "InputDate"),
            new System.Data.SqlClient.SqlParameter("@CreatedDate", System.Data.SqlDbType.DateTime, 0, "CreatedDate"),
            new System.Data.SqlClient.SqlParameter("@LUpdateName", System.Data.SqlDbType.NVarChar, 0, "LUpdateName"),
            new System.Data.SqlClient.SqlParameter("@LUpdateDate", System.Data.SqlDbType.DateTime, 0, "LUpdateDate"),
            new System.Data.SqlClient.SqlParameter("@ApprovedYN", System.Data.SqlDbType.Bit, 0, "ApprovedYN"),
            new System.Data.SqlClient.SqlParameter("@ApprovedDate", System.Data.SqlDbType.DateTime, 0, "ApprovedDate"),
            new System.Data.SqlClient.SqlParameter("@ApprovedBy", System.Data.SqlDbType.NVarChar, 0, "ApprovedBy"),
            new System.Data.SqlClient.SqlParameter("@LockedYN", System.Data.SqlDbType.Bit, 0, "LockedYN"),
            new System.Data.SqlClient.SqlParameter("@LockedDate", System.Data.SqlDbType.DateTime, 0, "LockedDate"),
            new System.Data.SqlClient.SqlParameter("@ActiveYN", System.Data.SqlDbType.Bit, 0, "ActiveYN"),
            new System.Data.SqlClient.SqlParameter("@ActiveSetDate", System.Data.SqlDbType.DateTime, 0, "ActiveSetDate"),
            new System.Data.SqlClient.SqlParameter("@ActiveSetBy", System.Data.SqlDbType.NVarChar, 0, "ActiveSetBy"),
            new System.Data.SqlClient.SqlParameter("@CrtdDate", System.Data.SqlDbType.DateTime, 0, "CrtdDate"),
            new System.Data.SqlClient.SqlParameter("@CrtdUser", System.Data.SqlDbType.VarChar, 0, "CrtdUser"),
            new System.Data.SqlClient.SqlParameter("@CrtdPC", System.Data.SqlDbType.VarChar, 0, "CrtdPC"),
            new System.Data.SqlClient.SqlParameter("@CrtdProg", System.Data.SqlDbType.VarChar, 0, "CrtdProg"),
            new System.Data.SqlClient.SqlParameter("@LUpdProg", System.Data.SqlDbType.VarChar, 0, "LUpdProg"),
            new System.Data.SqlClient.SqlParameter("@LUpdDate", System.Data.SqlDbType.DateTime, 0, "LUpdDate"),
            new System.Data.SqlClient.SqlParameter("@LUpdUser", System.Data.SqlDbType.VarChar, 0, "LUpdUser"),
            new System.Data.SqlClient.SqlParameter("@LUpdPC", System.Data.SqlDbType.VarChar, 0, "LUpdPC"),
            new System.Data.SqlClient.SqlParameter("@f_phanban", System.Data.SqlDbType.TinyInt, 0, "f_phanban"),
            new System.Data.SqlClient.SqlParameter("@f_mucdo", System.Data.SqlDbType.TinyInt, 0, "f_mucdo")});
            // 
            // sqlUpdateCommand
            // 
            this.sqlUpdateCommand.CommandText = resources.GetString("sqlUpdateCommand.CommandText");
            this.sqlUpdateCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@QuestionID", System.Data.SqlDbType.UniqueIdentifier, 0, "QuestionID"),
            new System.Data.SqlClient.SqlParameter("@QuestionNbr", System.Data.SqlDbType.VarChar, 0, "QuestionNbr"),
            new System.Data.SqlClient.SqlParameter("@SubjectID", System.Data.SqlDbType.UniqueIdentifier, 0, "SubjectID"),
            new System.Data.SqlClient.SqlParameter("@ClassID", System.Data.SqlDbType.UniqueIdentifier, 0, "ClassID"),
            new System.Data.SqlClient.SqlParameter("@MentalityTypeID", System.Data.SqlDbType.UniqueIdentifier, 0, "MentalityTypeID"),
            new System.Data.SqlClient.SqlParameter("@AuthorName", System.Data.SqlDbType.NVarChar, 0, "AuthorName"),
            new System.Data.SqlClient.SqlParameter("@Content", System.Data.SqlDbType.Image, 0, "Content"),
            new System.Data.SqlClient.SqlParameter("@Question", System.Data.SqlDbType.Image, 0, "Question"),
            new System.Data.SqlClient.SqlParameter("@NoOfAnswers", System.Data.SqlDbType.Int, 0, "NoOfAnswers"),
            new System.Data.SqlClient.SqlParameter("@TheAnswer", System.Data.SqlDbType.Int, 0, "TheAnswer"),
            new System.Data.SqlClient.SqlParameter("@Answer1", System.Data.SqlDbType.Image, 0, "Answer1"),
            new System.Data.SqlClient.SqlParameter("@Answer2", System.Data.SqlDbType.Image, 0, "Answer2"),
            new System.Data.SqlClient.SqlParameter("@Answer3", System.Data.SqlDbType.Image, 0, "Answer3"),
            new System.Data.SqlClient.SqlParameter("@Answer4", System.Data.SqlDbType.Image, 0, "Answer4"),
            new System.Data.SqlClient.SqlParameter("@Answer5", System.Data.SqlDbType.Image, 0, "Answer5"),
            new System.Data.SqlClient.SqlParameter("@Answer1SwapYN", System.Data.SqlDbType.Bit, 0, "Answer1SwapYN"),
            new System.Data.SqlClient.SqlParameter("@Answer2SwapYN", System.Data.SqlDbType.Bit, 0, "Answer2SwapYN"),
            new System.Data.SqlClient.SqlParameter("@Answer3SwapYN", System.Data.SqlDbType.Bit, 0, "Answer3SwapYN"),
            new System.Data.SqlClient.SqlParameter("@Answer4SwapYN", System.Data.SqlDbType.Bit, 0, "Answer4SwapYN"),
            new System.Data.SqlClient.SqlParameter("@Answer5SwapYN", System.Data.SqlDbType.Bit, 0, "Answer5SwapYN"),
            new System.Data.SqlClient.SqlParameter("@MaxAnswerLen", System.Data.SqlDbType.Int, 0, "MaxAnswerLen"),
            new System.Data.SqlClient.SqlParameter("@SkipAnswersYN", System.Data.SqlDbType.Bit, 0, "SkipAnswersYN"),
            new System.Data.SqlClient.SqlParameter("@GroupYN", System.Data.SqlDbType.Bit, 0, "GroupYN"),
            new System.Data.SqlClient.SqlParameter("@ChildYN", System.Data.SqlDbType.Bit, 0, "ChildYN"),
            new System.Data.SqlClient.SqlParameter("@ParentID", System.Data.SqlDbType.UniqueIdentifier, 0, "ParentID"),
            new System.Data.SqlClient.SqlParameter("@NoOfChildren", System.Data.SqlDbType.Int, 0, "NoOfChildren"),
            new System.Data.SqlClient.SqlParameter("@ChildSwapYN", System.Data.SqlDbType.Bit, 0, "ChildSwapYN"),
            new System.Data.SqlClient.SqlParameter("@ChildOrderNo", System.Data.SqlDbType.Int, 0, "ChildOrderNo"),
            new System.Data.SqlClient.SqlParameter("@NoOfUsedInTest", System.Data.SqlDbType.Int, 0, "NoOfUsedInTest"),
            new System.Data.SqlClient.SqlParameter("@NoOfUsedInExam", System.Data.SqlDbType.Int, 0, "NoOfUsedInExam"),
            new System.Data.SqlClient.SqlParameter("@SelectingCounter", System.Data.SqlDbType.Int, 0, "SelectingCounter"),
            new System.Data.SqlClient.SqlParameter("@DiffLvlSubjective", System.Data.SqlDbType.Float, 0, "DiffLvlSubjective"),
            new System.Data.SqlClient.SqlParameter("@DiffLvlAvgStat", System.Data.SqlDbType.Float, 0, "DiffLvlAvgStat"),
            new System.Data.SqlClient.SqlParameter("@DistincLvlSubjective", System.Data.SqlDbType.Float, 0, "DistincLvlSubjective"),
            new System.Data.SqlClient.SqlParameter("@DistincLvlAvgStat", System.Data.SqlDbType.Float, 0, "DistincLvlAvgStat"),
            new System.Data.SqlClient.SqlParameter("@TotalStatSample", System.Data.SqlDbType.Int, 0, "TotalStatSample"),
            new System.Data.SqlClient.SqlParameter("@InputDate", System.Data.SqlDbType.DateTime, 0, "InputDate"),
            new System.Data.SqlClient.SqlParameter("@CreatedDate", System.Data.SqlDbType.DateTime, 0, "CreatedDate"),
            new System.Data.SqlClient.SqlParameter("@LUpdateName", System.Data.SqlDbType.NVarChar, 0, "LUpdateName"),
            new System.Data.SqlClient.SqlParameter("@LUpdateDate", System.Data.SqlDbType.DateTime, 0, "LUpdateDate"),
            new System.Data.SqlClient.SqlParameter("@ApprovedYN", System.Data.SqlDbType.Bit, 0, "ApprovedYN"),
            new System.Data.SqlClient.SqlParameter("@ApprovedDate", System.Data.SqlDbType.DateTime, 0, "ApprovedDate"),
            new System.Data.SqlClient.SqlParameter("@ApprovedBy", System.Data.SqlDbType.NVarChar, 0, "ApprovedBy"),
            new System.Data.SqlClient.SqlParameter("@LockedYN", System.Data.SqlDbType.Bit, 0, "LockedYN"),
            new System.Data.SqlClient.SqlParameter("@LockedDate", System.Data.SqlDbType.DateTime, 0, "LockedDate"),
            new System.Data.SqlClient.SqlParameter("@ActiveYN", System.Data.SqlDbType.Bit, 0, "ActiveYN"),
            new System.Data.SqlClient.SqlParameter("@ActiveSetDate", System.Data.SqlDbType.DateTime, 0, "ActiveSetDate"),
            new System.Data.SqlClient.SqlParameter("@ActiveSetBy", System.Data.SqlDbType.NVarChar, 0, "ActiveSetBy"),
            new System.Data.SqlClient.SqlParameter("@CrtdDate", System.Data.SqlDbType.DateTime, 0, "CrtdDate"),
            new System.Data.SqlClient.SqlParameter("@CrtdUser", System.Data.SqlDbType.VarChar, 0, "CrtdUser"),
            new System.Data.SqlClient.SqlParameter("@CrtdPC", System.Data.SqlDbType.VarChar, 0, "CrtdPC"),
            new System.Data.SqlClient.SqlParameter("@CrtdProg", System.Data.SqlDbType.VarChar, 0, "CrtdProg"),
            new System.Data.SqlClient.SqlParameter("@LUpdProg", System.Data.SqlDbType.VarChar, 0, "LUpdProg"),
            new System.Data.SqlClient.SqlParameter("@LUpdDate", System.Data.SqlDbType.DateTime, 0, "LUpdDate"),
            new System.Data.SqlClient.SqlParameter("@LUpdUser", System.Data.SqlDbType.VarChar, 0, "LUpdUser"),
            new System.Data.SqlClient.SqlParameter("@LUpdPC", System.Data.SqlDbType.VarChar, 0, "LUpdPC"),
            new System.Data.SqlClient.SqlParameter("@f_phanban", System.Data.SqlDbType.TinyInt, 0, "f_phanban"),
            new System.Data.SqlClient.SqlParameter("@f_mucdo", System.Data.SqlDbType.TinyInt, 0, "f_mucdo"),
            new System.Data.SqlClient.SqlParameter("@Original_QuestionID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "QuestionID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QuestionNbr", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "QuestionNbr", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_SubjectID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "SubjectID", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_SubjectID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "SubjectID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ClassID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ClassID", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ClassID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ClassID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_MentalityTypeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "MentalityTypeID", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_MentalityTypeID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MentalityTypeID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_AuthorName", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "AuthorName", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_AuthorName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "AuthorName", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_NoOfAnswers", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NoOfAnswers", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_NoOfAnswers", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "NoOfAnswers", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_TheAnswer", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TheAnswer", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_TheAnswer", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "TheAnswer", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Answer1SwapYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Answer1SwapYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Answer1SwapYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Answer1SwapYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Answer2SwapYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Answer2SwapYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Answer2SwapYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Answer2SwapYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Answer3SwapYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Answer3SwapYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Answer3SwapYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Answer3SwapYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Answer4SwapYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Answer4SwapYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Answer4SwapYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Answer4SwapYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Answer5SwapYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Answer5SwapYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Answer5SwapYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Answer5SwapYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_MaxAnswerLen", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "MaxAnswerLen", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_MaxAnswerLen", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MaxAnswerLen", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_SkipAnswersYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "SkipAnswersYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_SkipAnswersYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "SkipAnswersYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_GroupYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "GroupYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_GroupYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "GroupYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ChildYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ChildYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ChildYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ChildYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ParentID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ParentID", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ParentID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ParentID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_NoOfChildren", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NoOfChildren", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_NoOfChildren", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "NoOfChildren", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ChildSwapYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ChildSwapYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ChildSwapYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ChildSwapYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ChildOrderNo", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ChildOrderNo", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ChildOrderNo", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ChildOrderNo", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_NoOfUsedInTest", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NoOfUsedInTest", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_NoOfUsedInTest", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "NoOfUsedInTest", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_NoOfUsedInExam", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NoOfUsedInExam", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_NoOfUsedInExam", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "NoOfUsedInExam", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_SelectingCounter", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "SelectingCounter", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_SelectingCounter", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "SelectingCounter", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_DiffLvlSubjective", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "DiffLvlSubjective", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_DiffLvlSubjective", System.Data.SqlDbType.Float, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DiffLvlSubjective", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_DiffLvlAvgStat", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "DiffLvlAvgStat", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_DiffLvlAvgStat", System.Data.SqlDbType.Float, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DiffLvlAvgStat", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_DistincLvlSubjective", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "DistincLvlSubjective", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_DistincLvlSubjective", System.Data.SqlDbType.Float, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DistincLvlSubjective", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_DistincLvlAvgStat", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "DistincLvlAvgStat", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_DistincLvlAvgStat", System.Data.SqlDbType.Float, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DistincLvlAvgStat", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_TotalStatSample", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TotalStatSample", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_TotalStatSample", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "TotalStatSample", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_InputDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InputDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_InputDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "InputDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_CreatedDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CreatedDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_CreatedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "CreatedDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUpdateName", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUpdateName", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUpdateName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUpdateName", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUpdateDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUpdateDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUpdateDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUpdateDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ApprovedYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ApprovedYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ApprovedYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ApprovedYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ApprovedDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ApprovedDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ApprovedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ApprovedDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ApprovedBy", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ApprovedBy", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ApprovedBy", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ApprovedBy", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LockedYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LockedYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LockedYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LockedYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LockedDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LockedDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LockedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LockedDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ActiveYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ActiveYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ActiveYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ActiveSetDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveSetDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ActiveSetDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ActiveSetDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ActiveSetBy", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveSetBy", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ActiveSetBy", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ActiveSetBy", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_CrtdDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CrtdDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_CrtdDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "CrtdDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_CrtdUser", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CrtdUser", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_CrtdUser", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "CrtdUser", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_CrtdPC", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CrtdPC", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_CrtdPC", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "CrtdPC", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_CrtdProg", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CrtdProg", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_CrtdProg", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "CrtdProg", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUpdProg", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUpdProg", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUpdProg", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUpdProg", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUpdDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUpdDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUpdDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUpdDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUpdUser", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUpdUser", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUpdUser", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUpdUser", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUpdPC", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUpdPC", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUpdPC", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUpdPC", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_f_phanban", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "f_phanban", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_f_phanban", System.Data.SqlDbType.TinyInt, 0, System.Data.ParameterDirection.Input, false, 0, 0, "f_phanban", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_f_mucdo", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "f_mucdo", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_f_mucdo", System.Data.SqlDbType.TinyInt, 0, System.Data.ParameterDirection.Input, false, 0, 0, "f_mucdo", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand
            // 
            this.sqlDeleteCommand.CommandText = resources.GetString("sqlDeleteCommand.CommandText");
            this.sqlDeleteCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_QuestionID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "QuestionID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QuestionNbr", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "QuestionNbr", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_SubjectID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "SubjectID", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_SubjectID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "SubjectID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ClassID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ClassID", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ClassID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ClassID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_MentalityTypeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "MentalityTypeID", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_MentalityTypeID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MentalityTypeID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_AuthorName", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "AuthorName", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_AuthorName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "AuthorName", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_NoOfAnswers", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NoOfAnswers", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_NoOfAnswers", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "NoOfAnswers", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_TheAnswer", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TheAnswer", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_TheAnswer", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "TheAnswer", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Answer1SwapYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Answer1SwapYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Answer1SwapYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Answer1SwapYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Answer2SwapYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Answer2SwapYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Answer2SwapYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Answer2SwapYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Answer3SwapYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Answer3SwapYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Answer3SwapYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Answer3SwapYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Answer4SwapYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Answer4SwapYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Answer4SwapYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Answer4SwapYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Answer5SwapYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Answer5SwapYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Answer5SwapYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Answer5SwapYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_MaxAnswerLen", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "MaxAnswerLen", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_MaxAnswerLen", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MaxAnswerLen", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_SkipAnswersYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "SkipAnswersYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_SkipAnswersYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "SkipAnswersYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_GroupYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "GroupYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_GroupYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "GroupYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ChildYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ChildYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ChildYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ChildYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ParentID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ParentID", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ParentID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ParentID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_NoOfChildren", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NoOfChildren", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_NoOfChildren", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "NoOfChildren", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ChildSwapYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ChildSwapYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ChildSwapYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ChildSwapYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ChildOrderNo", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ChildOrderNo", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ChildOrderNo", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ChildOrderNo", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_NoOfUsedInTest", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NoOfUsedInTest", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_NoOfUsedInTest", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "NoOfUsedInTest", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_NoOfUsedInExam", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NoOfUsedInExam", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_NoOfUsedInExam", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "NoOfUsedInExam", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_SelectingCounter", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "SelectingCounter", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_SelectingCounter", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "SelectingCounter", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_DiffLvlSubjective", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "DiffLvlSubjective", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_DiffLvlSubjective", System.Data.SqlDbType.Float, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DiffLvlSubjective", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_DiffLvlAvgStat", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "DiffLvlAvgStat", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_DiffLvlAvgStat", System.Data.SqlDbType.Float, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DiffLvlAvgStat", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_DistincLvlSubjective", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "DistincLvlSubjective", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_DistincLvlSubjective", System.Data.SqlDbType.Float, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DistincLvlSubjective", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_DistincLvlAvgStat", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "DistincLvlAvgStat", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_DistincLvlAvgStat", System.Data.SqlDbType.Float, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DistincLvlAvgStat", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_TotalStatSample", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TotalStatSample", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_TotalStatSample", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "TotalStatSample", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_InputDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InputDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_InputDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "InputDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_CreatedDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CreatedDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_CreatedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "CreatedDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUpdateName", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUpdateName", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUpdateName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUpdateName", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUpdateDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUpdateDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUpdateDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUpdateDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ApprovedYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ApprovedYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ApprovedYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ApprovedYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ApprovedDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ApprovedDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ApprovedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ApprovedDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ApprovedBy", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ApprovedBy", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ApprovedBy", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ApprovedBy", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LockedYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LockedYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LockedYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LockedYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LockedDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LockedDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LockedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LockedDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ActiveYN", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveYN", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ActiveYN", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ActiveYN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ActiveSetDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveSetDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ActiveSetDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ActiveSetDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ActiveSetBy", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveSetBy", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ActiveSetBy", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ActiveSetBy", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_CrtdDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CrtdDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_CrtdDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "CrtdDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_CrtdUser", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CrtdUser", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_CrtdUser", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "CrtdUser", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_CrtdPC", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CrtdPC", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_CrtdPC", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "CrtdPC", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_CrtdProg", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CrtdProg", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_CrtdProg", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "CrtdProg", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUpdProg", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUpdProg", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUpdProg", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUpdProg", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUpdDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUpdDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUpdDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUpdDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUpdUser", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUpdUser", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUpdUser", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUpdUser", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUpdPC", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUpdPC", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUpdPC", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUpdPC", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_f_phanban", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "f_phanban", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_f_phanban", System.Data.SqlDbType.TinyInt, 0, System.Data.ParameterDirection.Input, false, 0, 0, "f_phanban", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_f_mucdo", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "f_mucdo", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_f_mucdo", System.Data.SqlDbType.TinyInt, 0, System.Data.ParameterDirection.Input, false, 0, 0, "f_mucdo", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDataAdapter
            // 
            this.sqlDataAdapter.DeleteCommand = this.sqlDeleteCommand;
            this.sqlDataAdapter.InsertCommand = this.sqlInsertCommand;
            this.sqlDataAdapter.SelectCommand = this.sqlSelectCommand;
            this.sqlDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Question", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("QuestionID", "QuestionID"),
                        new System.Data.Common.DataColumnMapping("QuestionNbr", "QuestionNbr"),
                        new System.Data.Common.DataColumnMapping("SubjectID", "SubjectID"),
                        new System.Data.Common.DataColumnMapping("ClassID", "ClassID"),
                        new System.Data.Common.DataColumnMapping("MentalityTypeID", "MentalityTypeID"),
                        new System.Data.Common.DataColumnMapping("AuthorName", "AuthorName"),
                        new System.Data.Common.DataColumnMapping("Content", "Content"),
                        new System.Data.Common.DataColumnMapping("Question", "Question"),
                        new System.Data.Common.DataColumnMapping("NoOfAnswers", "NoOfAnswers"),
                        new System.Data.Common.DataColumnMapping("TheAnswer", "TheAnswer"),
                        new System.Data.Common.DataColumnMapping("Answer1", "Answer1"),
                        new System.Data.Common.DataColumnMapping("Answer2", "Answer2"),
                        new System.Data.Common.DataColumnMapping("Answer3", "Answer3"),
                        new System.Data.Common.DataColumnMapping("Answer4", "Answer4"),
                        new System.Data.Common.DataColumnMapping("Answer5", "Answer5"),
                        new System.Data.Common.DataColumnMapping("Answer1SwapYN", "Answer1SwapYN"),
                        new System.Data.Common.DataColumnMapping("Answer2SwapYN", "Answer2SwapYN"),
                        new System.Data.Common.DataColumnMapping("Answer3SwapYN", "Answer3SwapYN"),
                        new System.Data.Common.DataColumnMapping("Answer4SwapYN", "Answer4SwapYN"),
                        new System.Data.Common.DataColumnMapping("Answer5SwapYN", "Answer5SwapYN"),
                        new System.Data.Common.DataColumnMapping("MaxAnswerLen", "MaxAnswerLen"),
                        new System.Data.Common.DataColumnMapping("SkipAnswersYN", "SkipAnswersYN"),
                        new System.Data.Common.DataColumnMapping("GroupYN", "GroupYN"),
                        new System.Data.Common.DataColumnMapping("ChildYN", "ChildYN"),
                        new System.Data.Common.DataColumnMapping("ParentID", "ParentID"),
                        new System.Data.Common.DataColumnMapping("NoOfChildren", "NoOfChildren"),
                        new System.Data.Common.DataColumnMapping("ChildSwapYN", "ChildSwapYN"),
                        new System.Data.Common.DataColumnMapping("ChildOrderNo", "ChildOrderNo"),
                        new System.Data.Common.DataColumnMapping("NoOfUsedInTest", "NoOfUsedInTest"),
                        new System.Data.Common.DataColumnMapping("NoOfUsedInExam", "NoOfUsedInExam"),
                        new System.Data.Common.DataColumnMapping("SelectingCounter", "SelectingCounter"),
                        new System.Data.Common.DataColumnMapping("DiffLvlSubjective", "DiffLvlSubjective"),
                        new System.Data.Common.DataColumnMapping("DiffLvlAvgStat", "DiffLvlAvgStat"),
                        new System.Data.Common.DataColumnMapping("DistincLvlSubjective", "DistincLvlSubjective"),
                        new System.Data.Common.DataColumnMapping("DistincLvlAvgStat", "DistincLvlAvgStat"),
                        new System.Data.Common.DataColumnMapping("TotalStatSample", "TotalStatSample"),
                        new System.Data.Common.DataColumnMapping("InputDate", "InputDate"),
                        new System.Data.Common.DataColumnMapping("CreatedDate", "CreatedDate"),
                        new System.Data.Common.DataColumnMapping("LUpdateName", "LUpdateName"),
                        new System.Data.Common.DataColumnMapping("LUpdateDate", "LUpdateDate"),
                        new System.Data.Common.DataColumnMapping("ApprovedYN", "ApprovedYN"),
                        new System.Data.Common.DataColumnMapping("ApprovedDate", "ApprovedDate"),
                        new System.Data.Common.DataColumnMapping("ApprovedBy", "ApprovedBy"),
                        new System.Data.Common.DataColumnMapping("LockedYN", "LockedYN"),
                        new System.Data.Common.DataColumnMapping("LockedDate", "LockedDate"),
                        new System.Data.Common.DataColumnMapping("ActiveYN", "ActiveYN"),
                        new System.Data.Common.DataColumnMapping("ActiveSetDate", "ActiveSetDate"),
                        new System.Data.Common.DataColumnMapping("ActiveSetBy", "ActiveSetBy"),
                        new System.Data.Common.DataColumnMapping("CrtdDate", "CrtdDate"),
                        new System.Data.Common.DataColumnMapping("CrtdUser", "CrtdUser"),
                        new System.Data.Common.DataColumnMapping("CrtdPC", "CrtdPC"),
                        new System.Data.Common.DataColumnMapping("CrtdProg", "CrtdProg"),
                        new System.Data.Common.DataColumnMapping("LUpdProg", "LUpdProg"),
                        new System.Data.Common.DataColumnMapping("LUpdDate", "LUpdDate"),
                        new System.Data.Common.DataColumnMapping("LUpdUser", "LUpdUser"),
                        new System.Data.Common.DataColumnMapping("LUpdPC", "LUpdPC"),
                        new System.Data.Common.DataColumnMapping("f_phanban", "f_phanban"),
                        new System.Data.Common.DataColumnMapping("f_mucdo", "f_mucdo")})});
            this.sqlDataAdapter.UpdateCommand = this.sqlUpdateCommand;
            // 
            // nodeTextBox
            // 
            this.nodeTextBox.DataPropertyName = "Descr";
            this.nodeTextBox.MaskedTexBox = null;
            this.nodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nodeCheckBox
            // 
            this.nodeCheckBox.Column = 2;
            this.nodeCheckBox.DataPropertyName = "ChildSwapYN";
            this.nodeCheckBox.ShowUncheck = true;
            // 
            // nodeTextBox2
            // 
            this.nodeTextBox2.Column = 3;
            this.nodeTextBox2.DataPropertyName = "NoOfAnswers";
            this.nodeTextBox2.EditEnabled = true;
            this.nodeTextBox2.MaskedTexBox = null;
            this.nodeTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nodeCheckBox2
            // 
            this.nodeCheckBox2.Column = 4;
            this.nodeCheckBox2.DataPropertyName = "A1Swap";
            this.nodeCheckBox2.ShowUncheck = true;
            // 
            // nodeCheckBox3
            // 
            this.nodeCheckBox3.Column = 5;
            this.nodeCheckBox3.DataPropertyName = "A2Swap";
            this.nodeCheckBox3.ShowUncheck = true;
            // 
            // nodeCheckBox4
            // 
            this.nodeCheckBox4.Column = 6;
            this.nodeCheckBox4.DataPropertyName = "A3Swap";
            this.nodeCheckBox4.ShowUncheck = true;
            // 
            // nodeCheckBox5
            // 
            this.nodeCheckBox5.Column = 7;
            this.nodeCheckBox5.DataPropertyName = "A4Swap";
            this.nodeCheckBox5.ShowUncheck = true;
            // 
            // nodeCheckBox6
            // 
            this.nodeCheckBox6.Column = 8;
            this.nodeCheckBox6.DataPropertyName = "A5Swap";
            this.nodeCheckBox6.ShowUncheck = true;
            // 
            // nodeCheckBox7
            // 
            this.nodeCheckBox7.Column = 9;
            this.nodeCheckBox7.DataPropertyName = "SkipAnswers";
            this.nodeCheckBox7.ShowUncheck = true;
            // 
            // nodeTextBox3
            // 
            this.nodeTextBox3.Column = 10;
            this.nodeTextBox3.DataPropertyName = "Diff";
            this.nodeTextBox3.EditEnabled = true;
            this.nodeTextBox3.MaskedTexBox = null;
            this.nodeTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nodeTextBox4
            // 
            this.nodeTextBox4.Column = 11;
            this.nodeTextBox4.DataPropertyName = "Dist";
            this.nodeTextBox4.EditEnabled = true;
            this.nodeTextBox4.MaskedTexBox = null;
            this.nodeTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // AEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.hSplit);
            this.Name = "AEditor";
            this.Text = "Chương Trình Quản Lý Và Xuất Đề Thi Trắc Nghiệm Cho Hệ Thống Moodle";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AEditor_Load);
            this.Resize += new System.EventHandler(this.AEditor_Resize);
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
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
