/*
 * A form that edits exam questions in a hosted Word document and writes them to the Question
 * table. On load a new question shows the next number from PubFuncs.QGetNextNbr, and once Word is
 * running LoadContent fills in a stored question when editing and records the trimmed text as the
 * baseline for change detection. Saving goes through SaveContent, which picks SaveNew or
 * SaveEdited. Both copy the table's columns into an all-object DataTable, let QUtils.Save fill or
 * rewrite rows from the document, then write each row with a parameterized Insert or Update.
 * Closing with changed text asks whether to save and can cancel the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using MelteVan.TreeHelper;
using MelteVan.WordApp;

namespace MelteVan.Question
{
    /// <summary>
    /// Soạn câu hỏi: thêm câu hỏi mới (gõ hoặc nhập từ tập tin Word/RTF) hoặc sửa một câu hỏi đã có.
    /// Nội dung được QUtils.Save phân tích thành các dòng của bảng Question.
    /// </summary>
    public class QEditor : FormBase
    {
        /// <summary>
        /// Key of the question being edited, used only when IsEdited is true; it is passed through
        /// PubFuncs.ToGuid into the SQL text.
        /// </summary>
        public string QuestionID;
        /// <summary>
        /// Selects the mode: true loads stored content and saves with SaveEdited, false shows a new
        /// number and saves with SaveNew.
        /// </summary>
        public bool IsEdited = false;
        /// <summary>
        /// Tree node refreshed from the first saved row after an edit; when null, no refresh
        /// happens.
        /// </summary>
        public QuestionNode CurrentQuestion;

        /// <summary>
        /// Trimmed document text at load or after the last successful save; IsChanged compares
        /// against it.
        /// </summary>
        private string OriginalText = "";

        // Các cột QUtils.Save ghi vào dòng câu hỏi
        private static readonly string[] ParsedColumns = new string[] {
            "QuestionID", "QuestionNbr", "SubjectID", "OSubjectID", "GroupNo", "ClassID", "DiffID",
            "Content", "Question", "NoOfAnswers", "TheAnswer", "MaxAnswerLen", "SkipAnswersYN",
            "Answer1", "Answer2", "Answer3", "Answer4", "Answer5",
            "Answer1SwapYN", "Answer2SwapYN", "Answer3SwapYN", "Answer4SwapYN", "Answer5SwapYN",
            "GroupYN", "ChildYN", "ParentID", "NoOfChildren", "ChildOrderNo", "ChildSwapYN" };

        private SplitContainer hSplit;
        private SplitContainer hSplit1;
        private WordControl oWeb;
        private System.Windows.Forms.Label label2;
        public PmtSoft.Windows.Forms.PmtTextBox dbedQuestionID;
        private Panel panel1;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnExit;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnSave;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnImport;
        private System.ComponentModel.IContainer components = null;

        #region QEditor
        public QEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Các chữ cái đáp án A, B, C... cho n lựa chọn (danh sách của ô chọn đáp án trên cây câu hỏi).
        /// </summary>
        public static List<object> BuildTheAnswerCombo(int n)
        {
            // A non-positive count falls back to QUtils.miDefaultNoOfAnswers, and the result is
            // capped at six, so n = 8 gives the letters for 1 through 6.
            if (n <= 0)
            {
                n = QUtils.miDefaultNoOfAnswers;
            }
            n = Math.Min(n, 6);
            List<object> items = new List<object>();
            for (int i = 1; i <= n; i++)
            {
                items.Add(QUtils.ChangeToABC(i));
            }
            return items;
        }

        /// <summary>
        /// Chọn một tập tin Word/RTF và đưa nội dung của nó vào văn bản.
        /// </summary>
        public static bool OpenWord(Microsoft.Office.Interop.Word.Document doc)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Nhập nội dung từ tập tin";
                dlg.Filter = "Văn bản Word, RTF (*.doc;*.rtf)|*.doc;*.rtf|Văn bản (*.txt)|*.txt|Tất cả các tập tin (*.*)|*.*";
                dlg.CheckFileExists = true;
                // A cancelled dialog returns false and leaves the document untouched.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                return OpenWord(doc, dlg.FileName);
            }
        }

        /// <summary>
        /// Thay nội dung văn bản bằng nội dung tập tin fileName (RTF, hoặc văn bản thường).
        /// </summary>
        public static bool OpenWord(Microsoft.Office.Interop.Word.Document doc, string fileName)
        {
            try
            {
                object missing = Type.Missing;
                object no = false;
                // The three false arguments are Word's ConfirmConversions, Link and Attachment
                // flags, so the file is inserted into the whole Content range without a conversion
                // prompt.
                doc.Content.InsertFile(fileName, ref missing, ref no, ref no, ref no);
            }
            catch (Exception ex)
            {
                // Any failure is reported to the user with the exception text and returned as
                // false rather than thrown.
                MsgBox.Show("Không đọc được nội dung tập tin " + fileName + ".\nHãy lưu tập tin dưới dạng RTF rồi nhập lại.\n"
                    + ex.Message, PublicVars.msgTitle);
                return false;
            }
            return true;
        }

        private void QEditor_Load(object sender, EventArgs e)
        {
            if (!IsEdited)
            {
                // Mã câu hỏi mà QUtils.Save sẽ cấp cho câu hỏi đầu tiên
                dbedQuestionID.Text = PubFuncs.QGetNextNbr(PublicVars.CurPaperID);
            }
            // Skipped in the designer; content loading waits for the control's AfterRunWord event.
            if (!DesignMode)
            {
                oWeb.Navigate("NewQuestion.doc");
            }
        }

        private void LoadContent()
        {
            if (IsEdited)
            {
                // Only the first returned row is used; if none is found, the number field and
                // document keep their current contents.
                DataTable dt = DbConnect.Select("Select QuestionNbr, Content From Question Where QuestionID=" + PubFuncs.ToGuid(QuestionID),
                    ToolTipProvider.conn);
                if (dt.Rows.Count > 0)
                {
                    dbedQuestionID.Text = dt.Rows[0]["QuestionNbr"].ToString();
                    WordCommon.WriteToWord(oWeb.oWordDoc.Content, dt.Rows[0]["Content"]);
                }
            }
            // Set in both modes, so for a new question the baseline is whatever the opened
            // document already holds.
            OriginalText = oWeb.oWordDoc.Content.Text.Trim();
        }

        /// <summary>
        /// LoadContent reads oWeb.oWordDoc, so it runs from this event instead of from Load.
        /// </summary>
        private void oWeb_AfterRunWord(object sender, EventArgs e)
        {
            LoadContent();
        }

        /// <summary>
        /// Save results follow a string protocol: "error" means failure, other text is shown as a
        /// message, and empty text means silent success. Exceptions become "error" plus a message
        /// box.
        /// </summary>
        private bool SaveContent()
        {
            Program.StartWait(this);
            string msg;
            string error = "";
            try
            {
                msg = IsEdited ? SaveEdited() : SaveNew();
            }
            catch (Exception ex)
            {
                msg = "error";
                error = ex.Message;
            }
            // The wait state ends before any message box, on success and failure alike, because
            // the catch swallows the exception.
            Program.StopWait();
            if (error != "")
            {
                MsgBox.Show("Lỗi khi lưu câu hỏi:\n" + error, PublicVars.msgTitle);
            }
            if (msg == "error")
            {
                return false;
            }
            if (msg != "")
            {
                MsgBox.Show(msg, PublicVars.msgTitle);
            }
            // Refreshing the baseline after success stops the close handler from asking again.
            OriginalText = oWeb.oWordDoc.Content.Text.Trim();
            return true;
        }

        // Câu hỏi mới: phân tích toàn bộ văn bản và thêm các dòng vào bảng Question
        private string SaveNew()
        {
            // The 1=0 condition returns no rows, only the table's columns.
            DataTable schema = DbConnect.Select("Select * From Question Where 1=0", ToolTipProvider.conn);
            DataTable tb = ObjectTable(schema);

            string msg = QUtils.Save(oWeb.oWordDoc, ref tb);
            if (msg == "error")
            {
                return msg;
            }
            // A parse that produced no rows counts as a failure so nothing is inserted.
            if (tb.Rows.Count == 0)
            {
                MsgBox.Show("Không nhận dạng được câu hỏi nào!", PublicVars.msgTitle);
                return "error";
            }

            foreach (DataRow r in tb.Rows)
            {
                // Each row is its own Insert over the table's columns only, so extra ParsedColumns
                // absent from the table are never written.
                InsertRow(r, schema);
            }
            return msg.Trim();
        }

        // Sửa câu hỏi: phân tích lại văn bản vào các dòng cũ (câu hỏi và các câu con) rồi cập nhật
        private string SaveEdited()
        {
            string id = PubFuncs.ToGuid(QuestionID);
            // Fetches the question row together with every row whose ParentID is that question.
            DataTable schema = DbConnect.Select("Select * From Question Where QuestionID=" + id + " Or ParentID=" + id,
                ToolTipProvider.conn);
            DataTable tb = ObjectTable(schema);
            if (tb.Rows.Count == 0)
            {
                MsgBox.Show("Không tìm thấy câu hỏi!", PublicVars.msgTitle);
                return "error";
            }

            List<DataRow> list = new List<DataRow>();
            foreach (DataRow r in tb.Rows)
            {
                list.Add(r);
            }
            // câu hỏi trước, các câu con sau theo thứ tự
            list.Sort(delegate(DataRow a, DataRow b)
            {
                int ca = Sample.SampleCommon.IsTrue(a["ChildYN"]) ? 1 : 0;
                int cb = Sample.SampleCommon.IsTrue(b["ChildYN"]) ? 1 : 0;
                if (ca != cb)
                {
                    return ca.CompareTo(cb);
                }
                return Sample.SampleCommon.ToInt(a["ChildOrderNo"]).CompareTo(Sample.SampleCommon.ToInt(b["ChildOrderNo"]));
            });
            DataRow[] rows = list.ToArray();

            QUtils.CorrectRange(oWeb.oWordDoc);
            // This overload rewrites the existing rows in place instead of appending new ones.
            string msg = QUtils.Save(oWeb.oWordDoc.Content, ref rows);
            if (msg == "error")
            {
                return msg;
            }

            foreach (DataRow r in rows)
            {
                // Only columns whose values changed are written for each row.
                UpdateRow(r, schema);
            }

            if (CurrentQuestion != null)
            {
                // The RichTextBox exists only for this call and is disposed right after.
                using (RichTextBox box = new RichTextBox())
                {
                    Sample.SampleCommon.SetQuestionValues(CurrentQuestion, rows[0], box);
                }
            }
            return msg.Trim();
        }

        // Bảng có các cột của bảng Question (và các cột QUtils ghi), kiểu object, với các dòng của bảng nguồn
        private static DataTable ObjectTable(DataTable source)
        {
            // Columns are typed object so QUtils can store any value; bool columns and names
            // ending in YN default to false for new rows.
            DataTable tb = new DataTable("Question");
            foreach (DataColumn c in source.Columns)
            {
                DataColumn col = tb.Columns.Add(c.ColumnName, typeof(object));
                if (c.DataType == typeof(bool) || c.ColumnName.EndsWith("YN"))
                {
                    col.DefaultValue = false;
                }
            }
            foreach (string name in ParsedColumns)
            {
                if (!tb.Columns.Contains(name))
                {
                    DataColumn col = tb.Columns.Add(name, typeof(object));
                    if (name.EndsWith("YN"))
                    {
                        col.DefaultValue = false;
                    }
                }
            }
            foreach (DataRow r in source.Rows)
            {
                DataRow n = tb.NewRow();
                foreach (DataColumn c in source.Columns)
                {
                    n[c.ColumnName] = r[c];
                }
                tb.Rows.Add(n);
            }
            // Marks the copied values as the Original version that UpdateRow compares against;
            // reading the Original version of an Added row would throw.
            tb.AcceptChanges();
            return tb;
        }

        // Giá trị ghi vào cột: mã {guid} dạng chuỗi thành Guid cho các cột Guid
        private static object DbValue(object value, Type dbType)
        {
            string s = value as string;
            // Only strings starting with a brace, bound for non-string columns, are tried as
            // Guids; unparseable text and all other values pass through unchanged.
            if (s != null && dbType != typeof(string) && s.StartsWith("{"))
            {
                Guid g;
                if (Guid.TryParse(s, out g))
                {
                    return g;
                }
            }
            return value;
        }

        private static OleDbParameter NewParameter(string name, object value, Type dbType)
        {
            object v = DbValue(value, dbType);
            OleDbParameter p = new OleDbParameter(name, v);
            // Byte arrays are typed VarBinary explicitly.
            if (v is byte[])
            {
                p.OleDbType = OleDbType.VarBinary;
            }
            return p;
        }

        /// <summary>
        /// Null and DBNull values are left out, so a row with only QuestionID and Content produces
        /// Insert Into Question(QuestionID,Content) Values(?,?). OleDb binds the ? markers by
        /// position, so parameters are added in column order.
        /// </summary>
        private static void InsertRow(DataRow r, DataTable schema)
        {
            StringBuilder cols = new StringBuilder();
            StringBuilder vals = new StringBuilder();
            List<OleDbParameter> pars = new List<OleDbParameter>();
            foreach (DataColumn c in schema.Columns)
            {
                object v = r[c.ColumnName];
                if (v == null || v == DBNull.Value)
                {
                    continue;
                }
                if (cols.Length > 0)
                {
                    cols.Append(",");
                    vals.Append(",");
                }
                cols.Append(c.ColumnName);
                vals.Append("?");
                pars.Add(NewParameter(c.ColumnName, v, c.DataType));
            }
            DbConnect.ExecSql("Insert Into Question(" + cols.ToString() + ") Values(" + vals.ToString() + ")",
                ToolTipProvider.conn, pars.ToArray());
        }

        private static void UpdateRow(DataRow r, DataTable schema)
        {
            StringBuilder sets = new StringBuilder();
            List<OleDbParameter> pars = new List<OleDbParameter>();
            foreach (DataColumn c in schema.Columns)
            {
                // The key is skipped because it appears in the Where clause.
                if (c.ColumnName == "QuestionID")
                {
                    continue;
                }
                object v = r[c.ColumnName];
                object o = r[c.ColumnName, DataRowVersion.Original];
                // Unchanged values are skipped; a row with no changes sends no statement at all.
                if (object.Equals(v, o))
                {
                    continue;
                }
                if (sets.Length > 0)
                {
                    sets.Append(",");
                }
                sets.Append(c.ColumnName + "=?");
                pars.Add(NewParameter(c.ColumnName, v, c.DataType));
            }
            if (sets.Length > 0)
            {
                DbConnect.ExecSql("Update Question Set " + sets.ToString() + " Where QuestionID=" + PubFuncs.ToGuid(r["QuestionID"]),
                    ToolTipProvider.conn, pars.ToArray());
            }
        }

        private bool IsChanged()
        {
            // Only the trimmed plain text is compared, so formatting-only edits do not count as
            // changes.
            return OriginalText != oWeb.oWordDoc.Content.Text.Trim();
        }

        protected override void RunCmdExit()
        {
            Close();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void QEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No prompt when the form already closed with Yes after saving, when no Word document
            // exists, or when the text is unchanged.
            if (DialogResult == DialogResult.Yes || oWeb.oWordDoc == null || !IsChanged())
            {
                return;
            }
            DialogResult o = MsgBox.Show("Câu hỏi đã thay đổi, lưu lại không?", PublicVars.msgTitle,
                MsgBoxButton.YesNoCancel, MsgBoxIcon.Question);
            // Yes saves and keeps the form open if saving fails, Cancel keeps it open, and No
            // closes without saving.
            if (o == DialogResult.Yes)
            {
                if (SaveContent())
                {
                    DialogResult = DialogResult.Yes;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else if (o == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        private void QEditor_Resize(object sender, EventArgs e)
        {
            // Keeps the bottom-docked splitter 38 pixels shorter than the form.
            hSplit.Height = Height - 38;
        }

        private void bnSave_Click(object sender, EventArgs e)
        {
            // Empty text is refused before any save is attempted.
            if (oWeb.oWordDoc.Content.Text.Trim() == "")
            {
                MsgBox.Show("Chưa nhập nội dung câu hỏi!", PublicVars.msgTitle);
            }
            else if (SaveContent())
            {
                // Setting Yes before Close lets the closing handler skip its prompt.
                DialogResult = DialogResult.Yes;
                Close();
            }
        }

        private void bnImport_Click(object sender, EventArgs e)
        {
            // The import result is ignored; a failed or cancelled import leaves the document as it
            // was.
            OpenWord(oWeb.oWordDoc);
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
        /// Lays out a number field and label over the Word control, with a right-docked button
        /// panel below, and wires the AfterRunWord, Load, FormClosing and Resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.hSplit = new System.Windows.Forms.SplitContainer();
            this.hSplit1 = new System.Windows.Forms.SplitContainer();
            this.dbedQuestionID = new PmtSoft.Windows.Forms.PmtTextBox();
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
            this.shadow.Text = "Soạn Câu Hỏi";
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
            this.lblTitle.Text = "Soạn Câu Hỏi";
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
            // QEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.hSplit);
            this.Name = "QEditor";
            this.Text = "Chương Trình Quản Lý Và Xuất Đề Thi Trắc Nghiệm Cho Hệ Thống Moodle";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QEditor_FormClosing);
            this.Load += new System.EventHandler(this.QEditor_Load);
            this.Resize += new System.EventHandler(this.QEditor_Resize);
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
