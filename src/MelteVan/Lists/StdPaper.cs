/*
 * Adds or edits one Subject record, which has a code and a description. Load fills tbSubj with
 * every Subject row and binds the two text boxes to the single row that matches SubjectID. For a
 * new record it reuses the last loaded row under a freshly generated ID. RunCmdDefault writes the
 * record with direct SQL and, for new records, calls proc_CopySubject with the reused row's former
 * ID as the source. When an edited code changes, it renames the exam folder and removes cached
 * papers, then updates PublicVars before closing with DialogResult.Yes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PmtSoft.Data;
using PmtSoft.Windows.Forms;
using System.IO;
using System.Data.OleDb;


namespace MelteVan.Lists
{
    public class StdPaper : FormBase
    {
        /// <summary>
        /// True when the form was opened with a SubjectID, meaning an existing record is being
        /// edited; set in Load.
        /// </summary>
        private bool edited = false;
        /// <summary>
        /// Original SubjectID of the last loaded row, captured in Load before that row is re-keyed
        /// for a new record; passed to proc_CopySubject as the source.
        /// </summary>
        private Guid subSource; //Tu ket qua chon
        /// <summary>
        /// Set by the caller before the form loads: empty means add, otherwise it holds the GUID
        /// text of the record to edit.
        /// </summary>
        public string SubjectID = "";

        private DataTable tbSubj = new DataTable();
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel1;
        private PmtSoft.Windows.Forms.PmtTextBox txtNbr;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel2;
        private PmtSoft.Windows.Forms.PmtTextBox txtDescr;
        private System.Data.OleDb.OleDbCommand sqlSelectCommand1;
        private System.Data.OleDb.OleDbCommand sqlInsertCommand1;
        private System.Data.OleDb.OleDbCommand sqlUpdateCommand1;
        private System.Data.OleDb.OleDbCommand sqlDeleteCommand1;
        private System.Data.OleDb.OleDbDataAdapter OleDbDataAdapter;
        private System.Windows.Forms.BindingSource bindData;
        /// <summary>
        /// Code of the edited record as loaded, compared with the saved code to detect a rename.
        /// </summary>
        string oldNbr = null;

        public StdPaper()
        {
            InitializeComponent();

        }

        private void Invisible()
        {
        
        }

        private void StdPaper_Load(object sender, System.EventArgs e)
        {
            if (!FullFunction)
            {
                Height = 120; //Tra ve dang thu gon
            }

            //--- Init connection for Adapter
            sqlSelectCommand1.Connection = this.oleDbConnection;
            sqlInsertCommand1.Connection = this.oleDbConnection;
            sqlUpdateCommand1.Connection = this.oleDbConnection;

            // Loads all Subject rows; this must happen before the new-record branch below, which
            // depends on the row count.
            OleDbDataAdapter.Fill(tbSubj);

            // Must be read before the new-record branch assigns SubjectID, or every opening would
            // count as an edit.
            edited = (this.SubjectID != "");


            bindData = new BindingSource(tbSubj, tbSubj.TableName);

            if (this.SubjectID == "") //Them moi
            {

                this.SubjectID = PubFuncs.GetNewGUID();
                //Cac dong du lieu duoc copy vao, uu tien Add moi
                if (tbSubj.Rows.Count == 0)
                {
                    // With no row to reuse, a blank row carrying only the new ID gives the
                    // bindings something to show.
                    DataRow row = tbSubj.NewRow();
                    row["SubjectID"] = this.SubjectID;
                    tbSubj.Rows.Add(row);
                }
                else
                {
                    // The last row becomes the new record in memory only: its old ID is kept for
                    // the copy step, then its ID, code and description are replaced so the form
                    // starts empty.
                    this.subSource = (Guid)tbSubj.Rows[tbSubj.Rows.Count - 1]["SubjectID"];

                    tbSubj.Rows[tbSubj.Rows.Count - 1]["SubjectID"] = this.SubjectID;

                    tbSubj.Rows[tbSubj.Rows.Count - 1]["SubjectNbr"] = "";
                    tbSubj.Rows[tbSubj.Rows.Count - 1]["Descr"] = "";
                }
            }

            // Convert turns the ID text into a Guid so the filter can compare it with the Guid
            // column, leaving only the row with this ID as Current.
            bindData.Filter = "[SubjectID]=Convert('" + this.SubjectID + "','System.Guid')";
            if (edited) oldNbr = ((DataRowView)bindData.Current)["SubjectNbr"].ToString();


            // OnValidation pushes typed text into the row only when the control validates;
            // RunCmdDefault calls EndEdit but builds its SQL from the text boxes directly.
            txtNbr.DataBindings.Add("Text", bindData, "SubjectNbr", true, DataSourceUpdateMode.OnValidation);
            txtDescr.DataBindings.Add("Text", bindData, "Descr", true, DataSourceUpdateMode.OnValidation);
        }

        protected override void RunCmdDefault()
        {
            // Trimmed in place so the value that is checked, saved and used as a folder name is
            // the same.
            txtNbr.Text = txtNbr.Text.Trim();

            if (txtNbr.Text.Trim() == "")
            {
                MsgBox.Show("Mã danh mục không rỗng!");
                txtNbr.Focus();
                return;
            }

            //Kiem tra hop le roi moi cat di
            if (CheckOption())
            {
                // Taken before EndEdit so the new-record branch can read the row's SubjectID for
                // proc_CopySubject.
                DataRowView iRow = (DataRowView)bindData.Current;
                bindData.EndEdit();

                string ParentID = PubFuncs.ToGuid(System.Guid.NewGuid());

                if (edited)
                {
                    // OleDb binds ? placeholders by position, so the two parameters must stay in
                    // SubjectNbr, Descr order; the ID goes into the SQL text.
                    DbConnect.ExecSql("Update Subject Set " +
                                                        "SubjectNbr=?" +
                                                        ",Descr=?" +
                                                        " Where SubjectID=" + this.SubjectID
                                                        , oleDbConnection,
                                                        new OleDbParameter("@SubjectNbr", OleDbType.VarWChar) { Value = txtNbr.Text.Trim() },
                                                        new OleDbParameter("@Descr", OleDbType.VarWChar) { Value = txtDescr.Text.Trim() });
                }
                else
                {
                    try
                    {
                        if (FullFunction)
                            Directory.CreateDirectory(Path.Combine(PublicVars.ExamDir, txtNbr.Text.Trim()));
                    }
                    catch { }

                    // Only the code and description are parameters; the count and ExecutingTimeAmt
                    // start at 0, text1 to text5 are empty, and both IDs go into the SQL text.
                    DbConnect.ExecSql("Insert Into Subject(" +
                                                    "SubjectID," +
                                                    "SubjectNbr," +
                                                    "Descr," +
                                                    "NoOfQuestions," +
                                                    "text1," +
                                                    "text2," +
                                                    "text3," +
                                                    "text4," +
                                                    "text5," +
                                                    "ParentID," +
                                                    "ExecutingTimeAmt" +
                                                    ") Values(" +
                                                    this.SubjectID + "," +
                                                    "?," +
                                                    "?," +
                                                    "0" + ",'" +
                                                    "" + "','" +
                                                    "" + "','" +
                                                    "" + "','" +
                                                    "" + "','" +
                                                    "" + "'," +
                                                    ParentID + "," +
                                                    "0" +')',
                                                    new OleDbParameter("@SubjectNbr", OleDbType.VarWChar) { Value = txtNbr.Text.Trim() },
                                                    new OleDbParameter("@Descr", OleDbType.VarWChar) { Value = txtDescr.Text.Trim() });

                    // Everything in this block is best effort: if the copy, the lookup or a
                    // default update throws, the inserted row stays and the form still closes.
                    try
                    {
                        //Copy tu MainSubject
                        DbConnect.ExecSql("proc_CopySubject", CommandType.StoredProcedure, new OleDbParameter("@subDest", OleDbType.Guid) { Value = (Guid)iRow["SubjectID"] }, new OleDbParameter("@subSource", OleDbType.Guid) { Value = this.subSource }
                     );

                        DataRow row = DbConnect.Select("Select * From Subject Where SubjectNbr=?", this.oleDbConnection,
                            new OleDbParameter("@SubjectNbr", OleDbType.VarWChar) { Value = txtNbr.Text }).Rows[0];

                        //Thiet lap mac dinh ban dau cho Template, Header & Footer
                        if (string.IsNullOrEmpty(row["TemplateID"].ToString()))
                        {
                            DbConnect.ExecSql("Update Subject Set TemplateID=" + PublicVars.DefaultTemplate + " Where SubjectID=" + this.SubjectID, this.oleDbConnection);
                        }
                        if (string.IsNullOrEmpty(row["HeaderID"].ToString()))
                        {
                            DbConnect.ExecSql("Update Subject Set HeaderID=" + PublicVars.DefaultHeader + " Where SubjectID=" + this.SubjectID, this.oleDbConnection);
                        }
                        if (string.IsNullOrEmpty(row["FooterID"].ToString()))
                        {
                            DbConnect.ExecSql("Update Subject Set FooterID=" + PublicVars.DefaultFooter + " Where SubjectID=" + this.SubjectID, this.oleDbConnection);
                        }

                    }
                    catch
                    { }
                }


                //Kiem tra 
                if (edited)
                {
                    // When oldNbr equals CurPaper in lower case, CurPaper takes the new code; the
                    // folder and cache paths below are built from CurPaper as it stands after this
                    // step.
                    if (oldNbr == PublicVars.CurPaper.ToLower())
                    {
                        PublicVars.CurPaper = txtNbr.Text;
                    }

                    //Remove File Cache khi thay doi Ma Danh Muc
                    if (oldNbr != txtNbr.Text)
                    {
                        // This is plain concatenation: with ExamDir "D:\Exam\" and CurPaper
                        // "TOAN", the cache file becomes "D:\Exam\_TOAN_degoc.doc".
                        string path = PublicVars.ExamDir + "_" + PublicVars.CurPaper + "_";


                        try
                        {

                            // If the folder is missing or the target already exists, MoveTo
                            // throws, and that error is ignored.
                            DirectoryInfo info = new DirectoryInfo(Path.Combine(PublicVars.ExamDir, PublicVars.CurPaper));
                            info.MoveTo(Path.Combine(PublicVars.ExamDir, txtNbr.Text.Trim()));
                        }
                        catch
                        { }
                        // The message appears only if at least one cached file existed; each
                        // delete is tried on its own so that one failure does not skip the other.
                        if (System.IO.File.Exists(path + "degoc.doc") || System.IO.File.Exists(path + "dechuan.doc"))
                        {
                            try
                            {
                                System.IO.File.Delete(path + "degoc.doc");
                            }
                            catch
                            {
                            }
                            try
                            {
                                System.IO.File.Delete(path + "dechuan.doc");
                            }
                            catch
                            {
                            }
                            MsgBox.Show("Mã môn thi thay đổi, các file đề thi gốc và đề thi chuẩn đã hủy."+"\n"+"Cần in lại đề thi gốc và đề thi chuẩn (với mã đề thi mới).");
                        }
                    }
                }
                // Runs for both add and edit, so after saving, CurPaper holds the saved code.
                PublicVars.CurPaper = txtNbr.Text;
                PublicVars.SubParentID = PublicVars.CurPaperID;

                this.DialogResult = DialogResult.Yes;
                Close();
            }
        }
        private bool CheckOption()
        {
            // Always accepts, so saving is gated only by the empty-code check.
            return true;
        }
        #region DesignerCode
        private System.ComponentModel.IContainer components = null;

        private void bnOK_Click(object sender, System.EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
            this.txtNbr = new PmtSoft.Windows.Forms.PmtTextBox();
            this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
            this.txtDescr = new PmtSoft.Windows.Forms.PmtTextBox();
            this.sqlSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
            this.OleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.panelHeader.SuspendLayout();
            this.statusBarPanel1.BeginInit();
            this.statusBarPanel2.BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(206, 303);
            this.LineLabel.Size = new System.Drawing.Size(132, 69);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(433, 20);
            this.shadow.Text = "Thêm/Sửa Danh Mục Câu Hỏi";
            // 
            // bnOK1
            // 
            this.bnOK1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(257, 108);
            this.bnOK1.TabIndex = 4;
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(349, 108);
            this.bnExit1.TabIndex = 5;
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Azure;
            this.panelHeader.Size = new System.Drawing.Size(433, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 141);
            this.stInfo.Size = new System.Drawing.Size(433, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 313;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(433, 20);
            this.lblTitle.Text = "Thêm/Sửa Danh Mục Câu Hỏi";
            // 
            // pmtLabel1
            // 
            this.pmtLabel1.AutoSize = true;
            this.pmtLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel1.Location = new System.Drawing.Point(31, 44);
            this.pmtLabel1.Name = "pmtLabel1";
            this.pmtLabel1.Size = new System.Drawing.Size(83, 13);
            this.pmtLabel1.TabIndex = 2;
            this.pmtLabel1.Text = "Mã danh mục";
            // 
            // txtNbr
            // 
            this.txtNbr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNbr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtNbr.ForeColor = System.Drawing.Color.Navy;
            this.txtNbr.Location = new System.Drawing.Point(128, 41);
            this.txtNbr.MaxLength = 50;
            this.txtNbr.Name = "txtNbr";
            this.txtNbr.Size = new System.Drawing.Size(129, 20);
            this.txtNbr.TabIndex = 1;
            // 
            // pmtLabel2
            // 
            this.pmtLabel2.AutoSize = true;
            this.pmtLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel2.Location = new System.Drawing.Point(31, 78);
            this.pmtLabel2.Name = "pmtLabel2";
            this.pmtLabel2.Size = new System.Drawing.Size(88, 13);
            this.pmtLabel2.TabIndex = 7;
            this.pmtLabel2.Text = "Tên danh mục";
            // 
            // txtDescr
            // 
            this.txtDescr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtDescr.ForeColor = System.Drawing.Color.Navy;
            this.txtDescr.Location = new System.Drawing.Point(128, 75);
            this.txtDescr.MaxLength = 100;
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new System.Drawing.Size(281, 20);
            this.txtDescr.TabIndex = 2;
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "Select * From Subject";
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO [Subject] ([SubjectID], [SubjectNbr], [Descr], [text1], [text2], [tex" +
                "t3], [text4], [text5]) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"),
            new System.Data.OleDb.OleDbParameter("SubjectNbr", System.Data.OleDb.OleDbType.VarChar, 0, "SubjectNbr"),
            new System.Data.OleDb.OleDbParameter("text1", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
            new System.Data.OleDb.OleDbParameter("text1", System.Data.OleDb.OleDbType.VarWChar, 0, "text1"),
            new System.Data.OleDb.OleDbParameter("text2", System.Data.OleDb.OleDbType.VarWChar, 0, "text2"),
            new System.Data.OleDb.OleDbParameter("text3", System.Data.OleDb.OleDbType.VarWChar, 0, "text3"),
            new System.Data.OleDb.OleDbParameter("text4", System.Data.OleDb.OleDbType.VarWChar, 0, "text4"),
            new System.Data.OleDb.OleDbParameter("text5", System.Data.OleDb.OleDbType.VarWChar, 0, "text5")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = @"UPDATE [Subject] SET [SubjectID] = ?, [SubjectNbr] = ?, [Descr] = ?, [text1] = ?, [text2] = ?, [text3] = ?, [text4] = ?, [text5] = ? WHERE ([SubjectID] = ?)";
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"),
            new System.Data.OleDb.OleDbParameter("SubjectNbr", System.Data.OleDb.OleDbType.VarChar, 0, "SubjectNbr"),
            new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
            new System.Data.OleDb.OleDbParameter("text1", System.Data.OleDb.OleDbType.VarWChar, 0, "text1"),
            new System.Data.OleDb.OleDbParameter("text2", System.Data.OleDb.OleDbType.VarWChar, 0, "text2"),
            new System.Data.OleDb.OleDbParameter("text3", System.Data.OleDb.OleDbType.VarWChar, 0, "text3"),
            new System.Data.OleDb.OleDbParameter("text4", System.Data.OleDb.OleDbType.VarWChar, 0, "text4"),
            new System.Data.OleDb.OleDbParameter("text5", System.Data.OleDb.OleDbType.VarWChar, 0, "text5"),
            new System.Data.OleDb.OleDbParameter("Original_SubjectID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [Subject] WHERE ([SubjectID] = Original_SubjectID)";
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_SubjectID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
            // 
            // OleDbDataAdapter
            // 
            this.OleDbDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.OleDbDataAdapter.InsertCommand = this.sqlInsertCommand1;
            this.OleDbDataAdapter.SelectCommand = this.sqlSelectCommand1;
            this.OleDbDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Subject", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("SubjectID", "SubjectID"),
            new System.Data.Common.DataColumnMapping("SubjectNbr", "SubjectNbr"),
            new System.Data.Common.DataColumnMapping("Descr", "Descr"),
            new System.Data.Common.DataColumnMapping("Prefix", "Prefix"),
            new System.Data.Common.DataColumnMapping("NoOfAnswersMin", "NoOfAnswersMin"),
            new System.Data.Common.DataColumnMapping("NoOfAnswersMax", "NoOfAnswersMax"),
            new System.Data.Common.DataColumnMapping("CrtdDate", "CrtdDate"),
            new System.Data.Common.DataColumnMapping("CrtdUser", "CrtdUser"),
            new System.Data.Common.DataColumnMapping("CrtdPC", "CrtdPC"),
            new System.Data.Common.DataColumnMapping("CrtdProg", "CrtdProg"),
            new System.Data.Common.DataColumnMapping("LUpdProg", "LUpdProg"),
            new System.Data.Common.DataColumnMapping("LUpdDate", "LUpdDate"),
            new System.Data.Common.DataColumnMapping("LUpdUser", "LUpdUser"),
            new System.Data.Common.DataColumnMapping("text1", "text1"),
            new System.Data.Common.DataColumnMapping("text2", "text2"),
            new System.Data.Common.DataColumnMapping("text3", "text3"),
            new System.Data.Common.DataColumnMapping("text4", "text4"),
            new System.Data.Common.DataColumnMapping("text5", "text5"),
            new System.Data.Common.DataColumnMapping("f_comucdo", "f_comucdo")})});
            this.OleDbDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // StdPaper
            // 
            this.AllowSizing = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 141);
            this.Controls.Add(this.txtDescr);
            this.Controls.Add(this.pmtLabel1);
            this.Controls.Add(this.txtNbr);
            this.Controls.Add(this.pmtLabel2);
            this.Name = "StdPaper";
            this.ShowInTaskbar = true;
            this.Text = "MS WORD TO MOODLE XML";
            this.Load += new System.EventHandler(this.StdPaper_Load);
            this.Controls.SetChildIndex(this.pmtLabel2, 0);
            this.Controls.SetChildIndex(this.txtNbr, 0);
            this.Controls.SetChildIndex(this.pmtLabel1, 0);
            this.Controls.SetChildIndex(this.txtDescr, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.panelHeader.ResumeLayout(false);
            this.statusBarPanel1.EndInit();
            this.statusBarPanel2.EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
