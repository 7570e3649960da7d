/*
 * Shared static helpers for the exam-paper screens. They parse and format dates through one fixed
 * culture, load settings from the XML file beside the executable into PublicVars, and fill list
 * controls from query results. They also number questions in a tree and apply header, footer,
 * template, lock and delete actions to the papers selected in a PmtTree. SQL text is built with
 * ids wrapped by ToGuid, and tree actions read the paper object from each selected
 * TreeNodeAdv.Tag, then refresh the tree so changed node fields are redrawn. LoadPubVars fills the
 * PublicVars values that FormatText and DeleteSwap read later.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using PmtSoft.Windows.Forms;
using Aga.Controls.Tree;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Export.Excel;
using PerpetuumSoft.Reporting.Export.Pdf;
using MelteVan.TreeHelper;
using HtmlAgilityPack;
using Word = Microsoft.Office.Interop.Word;
using DRAVOLIA.Utilities.FontConvert;
using PerpetuumSoft.Reporting;
using PerpetuumSoft.Reporting.DataSource;
using System.Xml.Linq;

namespace MelteVan
{
    class PubFuncs
    {
        /// <summary>
        /// One culture shared by DateFromString and DateToString, so both sides use the same
        /// day/month/year pattern with 24-hour time.
        /// </summary>
        static System.Globalization.CultureInfo dateCulture;

        static PubFuncs()
        {
            // The en-US base is kept, but its short date pattern is replaced, so parsing follows
            // dd/MM/yyyy HH:mm rather than the US month-first order.
            dateCulture = new System.Globalization.CultureInfo("en-US");
            dateCulture.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy HH:mm";
        }
        public static DateTime DateFromString(string date)
        {
            DateTime d;
            // Only the first 16 characters are parsed, which is the length of dd/MM/yyyy HH:mm, so
            // any trailing seconds or extra text is dropped. Shorter strings are parsed whole. A
            // null string throws on Length.
            if (date.Length > 16)
            {
                d = Convert.ToDateTime(date.Substring(0, 16), dateCulture);
            }
            else
            {
                d = Convert.ToDateTime(date, dateCulture);
            }
            return d;
        }

        public static string DateToString(DateTime date)
        {
            return Convert.ToString(date, dateCulture);
        }

        /// <summary>
        /// Builds a membership set: every row's field value becomes a key mapped to 0, so callers
        /// can test with ContainsKey. Hashtable.Add throws ArgumentException if two rows hold the
        /// same value.
        /// </summary>
        public static Hashtable GetIdList(DataTable tb, string field)
        {
            Hashtable h = new Hashtable();
            foreach (DataRow r in tb.Rows)
            {
                h.Add(r[field], 0);
            }
            return h;
        }

        /// <summary>
        /// Copies settings into PublicVars. Reads outside a try let their exceptions propagate to
        /// the caller. Reads inside a try leave the earlier PublicVars value in place when they
        /// fail.
        /// </summary>
        public static void LoadPubVars()
        {
            // ExitApp ends the process, so nothing below runs when the settings file is absent.
            if (!File.Exists(Application.ExecutablePath + ".xml"))
            {
                MessageBox.Show("Lỗi hệ thống, không thấy file: " + Application.ExecutablePath + ".xml");
                ExitApp(false);
            }
            PublicVars.Reg = Config.ReadStrSetting("Code");
            PublicVars.RegCoName1 = Config.ReadStrSetting("RegCoName1");
            PublicVars.RegCoName2 = Config.ReadStrSetting("RegCoName2");
            PublicVars.RegInfoLine1 = Config.ReadStrSetting("RegInfoLine1");
            PublicVars.RegInfoLine2 = Config.ReadStrSetting("RegInfoLine2");
            PublicVars.CurDir = Application.StartupPath;
            try
            {
                PublicVars.DataDir = Config.ReadStrSetting("DataDir");
                // An empty DataDir setting, or a failed read, falls back to a Data folder under
                // the startup directory.
                if (string.IsNullOrEmpty(PublicVars.DataDir)) PublicVars.DataDir = Path.Combine(PublicVars.CurDir, "Data");
            }
            catch
            {
                PublicVars.DataDir = Path.Combine(PublicVars.CurDir, "Data");
            }
            PublicVars.CodeTable = Config.ReadStrSetting("CodeTable");
            try
            {
                PublicVars.StringFile = Config.ReadStrSetting("StringFile");
            }
            catch
            {

            }
            try
            {
                // Both colours share one try, so if the first read throws, the second is never
                // attempted. Trim on a null value throws and is caught here.
                PublicVars.QuestNoColor = Config.ReadStrSetting("QuestNoColor").Trim();
                PublicVars.QuestABColor = Config.ReadStrSetting("QuestABColor").Trim();
            }
            catch
            {

            }
            try
            {
                PublicVars.NextIDType = Config.ReadStrSetting("NextIDType");
            }
            catch
            {
            }
            PublicVars.CurExam = Config.ReadStrSetting("CurExam");

            // The current paper comes from the CurSubject key.
            PublicVars.CurPaper = Config.ReadStrSetting("CurSubject");

            try
            {
                string s = Config.ReadStrSetting("QuestNoText");
                // An empty QuestNoText setting is replaced by the built-in question prefix.
                if (string.IsNullOrEmpty(s)) s = "Câu ";
                PublicVars.QuestNoText = s;
            }
            catch
            {

            }

        }

        /// <summary>
        /// Fills a list control from a query. If the text holds no "select " in any letter case, it
        /// is treated as a table name. For example, "Subject" with fields SubjectID and Descr
        /// becomes "Select SubjectID, Descr From Subject". With addRowAll, an extra first row
        /// carries DBNull as its value, so choosing it gives SelectedValue DBNull. An empty
        /// rowAllText gets the default caption.
        /// </summary>
        private static void BindList(ref ListControl lst, string sql, string valField, string disField, bool addRowAll)
        {
            BindList(ref lst, sql, valField, disField, addRowAll, "");
        }
        private static void BindList(ref ListControl lst, string sql, string valField, string disField, bool addRowAll, string rowAllText)
        {
            if (sql.ToLower().IndexOf("select ") < 0)
                sql = "Select " + valField + ", " + disField + " From " + sql;
            if (rowAllText == "") rowAllText = "Tất cả";
            DataTable tb = DbConnect.Select(sql);
            if (addRowAll)
            {
                DataRow row = tb.NewRow();
                row[valField] = DBNull.Value;
                row[disField] = rowAllText;
                // The extra row is inserted at index 0 before binding, so it shows at the top of
                // the list.
                tb.Rows.InsertAt(row, 0);
            }
            lst.DataSource = tb;
            lst.ValueMember = valField;
            lst.DisplayMember = disField;
        }

        public static void BindListbox(ref ListBox lst, string sql, string valField, string disField, bool addRowAll)
        {
            // A ref argument must match the parameter type exactly, so the ListBox is copied into
            // a ListControl local. BindList only sets properties on that same object.
            ListControl b = lst;
            BindList(ref b, sql, valField, disField, addRowAll);

        }
        /// <summary>
        /// This overload always adds the leading all-rows entry.
        /// </summary>
        public static void BindListbox(ref ListBox lst, string sql, string valField, string disField)
        {
            BindListbox(ref lst, sql, valField, disField, true);
        }

        public static void BindCombo(ref PmtComboBox cbo, string sql, string valField, string disField, bool addRowAll, string rowAllText)
        {
            ListControl b = cbo;
            BindList(ref b, sql, valField, disField, addRowAll, rowAllText);
        }
        public static void BindCombo(ref PmtComboBox cbo, string sql, string valField, string disField, bool addRowAll)
        {
            ListControl b = cbo;
            BindList(ref b, sql, valField, disField, addRowAll);
        }
        public static void BindCombo(ref PmtComboBox cbo, string sql, string valField, string disField)
        {
            BindCombo(ref cbo, sql, valField, disField, true);
        }
        /// <summary>
        /// Returns an empty string when no Subject row has this id.
        /// </summary>
        public static string GetSubjDescr(string subjectID)
        {
            DataTable tb = DbConnect.Select("Select Descr From Subject Where SubjectID=" + ToGuid(subjectID));
            if (tb.Rows.Count == 0)
                return "";
            else
                return tb.Rows[0]["Descr"].ToString();
        }

        public static string GetNewGUID()
        {
            // Wraps the default 36-character hyphenated GUID in braces, giving the same braced
            // form that ToGuid produces.
            return "{" + Guid.NewGuid().ToString() + "}";
        }
        public static string ToGuid(string id)
        {
            // Null, empty and already-braced ids are returned unchanged. Anything else is wrapped,
            // so "abc" becomes "{abc}" and "{abc}" stays as it is. The result is pasted into SQL
            // text without quotes.
            if (id == null || id == "" || id.IndexOf("{") == 0)
                return id;
            else
                return "{" + id + "}";
        }
        public static string ToGuid(object id)
        {
            return ToGuid(id.ToString());
        }

        public static bool CheckNbrExist(string nbr, string tbName, string fldName)
        {
            return CheckNbrExist(nbr, tbName, fldName, DbConnect.Connection);
        }
        /// <summary>
        /// The value goes in as an OleDb parameter, and a null number is sent as an empty string.
        /// OleDb binds "?" placeholders by position, so the parameter name does not matter. Returns
        /// true when at least one row matches.
        /// </summary>
        public static bool CheckNbrExist(string nbr, string tbName, string fldName, OleDbConnection conn)
        {
            DataTable tb = DbConnect.Select("Select 1 From " + tbName + " Where " + fldName + "=?", conn,
                                            new OleDbParameter[] { new OleDbParameter("@nbr", nbr ?? "") });
            return tb.Rows.Count > 0;
        }
        public static string QGetNbrPrefix(string sub)
        {
            // Returns the subject's SubjectNbr, or the id passed in when no subject row is found.
            DataTable tb = DbConnect.Select("Select * From Subject Where SubjectID=" + PubFuncs.ToGuid(sub));
            if (tb.Rows.Count > 0)
            {
                return tb.Rows[0]["SubjectNbr"].ToString();
            }
            else return sub;
        }

        public static string QGetNextNbr(string sub)
        {
            return QGetNextNbr(sub, 0);
        }
        /// <summary>
        /// Takes the highest QuestionNbr among non-child questions of the subject, adds added plus
        /// one, and left-pads to four digits. For example, a max of "0012" with added 2 gives
        /// 12+2+1 = 15, which becomes "0015". With no questions and added 0 the result is "0001".
        /// PadLeft never shortens, so 10000 stays five digits. A non-numeric max makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public static string QGetNextNbr(string sub, int added)
        {
            DataTable tb = DbConnect.Select("SELECT Max(QuestionNbr) FROM Question WHERE OSubjectID=" + PubFuncs.ToGuid(sub)
                                             + " AND ChildYN <> true ", ToolTipProvider.conn);
            string nbr = "";
            if (tb.Rows.Count > 0)
            {
                // A missing maximum comes back as DBNull, whose ToString is empty, so it takes the
                // same path as an empty table below.
                nbr = tb.Rows[0][0].ToString();
            }
            int next;
            if (nbr == "")
                next = added;
            else
                next = Convert.ToInt32(nbr) + added;
            return (next + 1).ToString().PadLeft(4, '0');
        }

        /// <summary>
        /// Numbers questions depth-first, sharing one counter across the whole tree. A single
        /// question takes the next number, and IntOrder is that number times 100. Any other
        /// non-child question gets IntOrder but gives its number back, so its first child shows the
        /// same number. A child's IntOrder follows its parent's. For example, a group reached at 5
        /// gets IntOrder 500 with the counter left at 5. Its first child gets OrderNo "5" and
        /// IntOrder 500+(5-5)+1 = 501, and the next child gets "6" and 502, so children sort right
        /// after their parent.
        /// </summary>
        private static void ReOrderNode(BaseNode node, ref int order)
        {
            if (node is QuestionNode)
            {
                QuestionNode qNode = (QuestionNode)node;
                int myOrder = order++;
                if (qNode.QuestionType != QuestionType.qtChild)
                {
                    qNode.IntOrder = myOrder * 100;
                    if (qNode.QuestionType == QuestionType.qtSingle)
                        qNode.OrderNo = myOrder.ToString();
                    else
                        order--;
                }
                else
                {
                    // The parent must be a QuestionNode that was already numbered. The recursion
                    // visits a node before its children, which guarantees this inside one tree.
                    int parentOrder = ((qNode.Parent as QuestionNode).IntOrder);
                    qNode.IntOrder = parentOrder + (myOrder - parentOrder / 100) + 1;
                    qNode.OrderNo = myOrder.ToString();
                }
            }
            // Children of every node are visited, question or not, so questions nested under other
            // node kinds are numbered too.
            foreach (BaseNode bNode in node.Nodes)
                ReOrderNode(bNode, ref order);
        }

        /// <summary>
        /// Starts the counter at 1 and returns how many numbers were used, which is the count of
        /// single and child questions. An empty tree returns 0.
        /// </summary>
        public static int ReOrderQuest(PmtTree tree)
        {
            int order = 1;
            foreach (Node n in tree.Model.Nodes)
            {
                ReOrderNode(n as BaseNode, ref order);
            }
            return order - 1;
        }

        /// <summary>
        /// Depth-first, node before children, case-insensitive search on Nbr. Returns the first
        /// match or null. Every visited Tag must be a BaseNode with a non-null Nbr.
        /// </summary>
        public static TreeNodeAdv FindNodeFromNbr(TreeNodeAdv root, string nbr)
        {
            if ((root.Tag as BaseNode).Nbr.ToLower().Equals(nbr.ToLower()))
                return root;
            else
            {
                TreeNodeAdv child = null;
                foreach (TreeNodeAdv tNode in root.Nodes)
                {
                    child = FindNodeFromNbr(tNode, nbr);
                    if (child != null)
                        return child;
                }
                return child;
            }
        }

        /// <summary>
        /// Searches each top-level node in order and returns null when no node matches.
        /// </summary>
        public static TreeNodeAdv FindNodeFromNbr(PmtTree tree, string nbr)
        {
            TreeNodeAdv node = null;
            foreach (TreeNodeAdv t in tree.Root.Nodes)
            {
                node = FindNodeFromNbr(t, nbr);
                if (node != null)
                    return node;
            }
            return node;
        }

        public static string DateToStr(Object date)
        {
            DateTime d;
            try
            {
                // The unboxing cast fails for anything that is not a boxed DateTime, including
                // DBNull and null, and those cases yield an empty string.
                d = (DateTime)date;
            }
            catch
            {
                return "";
            }

            return DateToStr(d);
        }
        public static string DateToStr(DateTime date)
        {
            // Pads day and month by prefixing "0" and keeping the last two characters. Day 7 gives
            // "07" and stays "07", while day 12 gives "012" and becomes "12". The year is not
            // padded.
            string dd = "0" + date.Day.ToString();
            dd = dd.Substring(dd.Length - 2, 2);
            string mm = "0" + date.Month.ToString();
            mm = mm.Substring(mm.Length - 2, 2);
            string yy = date.Year.ToString();
            return dd + "/" + mm + "/" + yy;
        }

        public static string FormatText(string text)
        {
            try
            {
                // Converts only when CodeTable is "abc" in any letter case. Any exception,
                // including a null CodeTable, returns the text unchanged.
                if (PublicVars.CodeTable.ToLower() == "abc")
                    return FontConvert.UniToAbc(text);
                else
                    return text;
            }
            catch
            {
                return text;
            }
        }

        public static void ExitApp(bool asked)
        {
            // Application.Exit asks the message loops to close, and Environment.Exit(0) then ends
            // the process at once with exit code 0.
            Application.Exit();
            Environment.Exit(0);
        }

        public static void SelectHF(int isHeader, string table, string PaperID)
        {
            SelectHFFT(isHeader, true, table, PaperID);
        }
        /// <summary>
        /// Writes the chosen description onto the node field that matches isHeader, so the tree
        /// display follows the database. Any value other than HEADER or FOOTER goes to the template
        /// field.
        /// </summary>
        public static void SelectHF(int isHeader, string table, EPaperNode node)
        {
            string descr = SelectHFFT(isHeader, true, table, node.Id);
            if (isHeader == (int)ISHEADER.HEADER)
            {
                node.HeaderDescr = descr;
            }
            else if (isHeader == (int)ISHEADER.FOOTER)
            {
                node.FooterDescr = descr;
            }
            else
            {
                node.TemplateDescr = descr;
            }
        }

        public static void SelectHF(int isHeader, PmtTree tree)
        {
            if (tree.SelectedNode != null)
            {
                string tblName = "StdPaper";
                // The table is chosen from the first selected node's Tag: SwapPaper for a
                // SwapPaperNode, otherwise StdPaper. The same table is used for every selected
                // node.
                if (tree.SelectedNodes[0].Tag is SwapPaperNode)
                    tblName = "SwapPaper";
                SelectHFFT(isHeader, true, tblName, tree);
            }
        }

        public static void DeSelectHF(int isHeader, string table, string PaperID)
        {
            SelectHFFT(isHeader, false, table, PaperID);
        }
        /// <summary>
        /// Sets the column to null in the database and blanks the matching description on the node.
        /// </summary>
        public static void DeSelectHF(int isHeader, string table, EPaperNode node)
        {
            SelectHFFT(isHeader, false, table, node.Id);
            if (isHeader == (int)ISHEADER.HEADER)
            {
                node.HeaderDescr = "";
            }
            else if (isHeader == (int)ISHEADER.FOOTER)
            {
                node.FooterDescr = "";
            }
            else
            {
                node.TemplateDescr = "";
            }
        }

        public static void DeSelectHF(int isHeader, PmtTree tree)
        {
            if (tree.SelectedNode != null)
            {
                string tblName = "StdPaper";
                if (tree.SelectedNodes[0].Tag is SwapPaperNode)
                    tblName = "SwapPaper";
                SelectHFFT(isHeader, false, tblName, tree);
            }
        }

        /// <summary>
        /// Picks the column from isHeader: FOOTER gives FooterID, PRINTTEMPLATE gives TemplateID,
        /// and anything else gives HeaderID. When selecting, the HFFTSelect dialog must return
        /// DialogResult.Yes, or the method returns "" with no update. When deselecting, the column
        /// is set to null. Returns the chosen description, or "" when deselecting.
        /// </summary>
        private static string SelectHFFT(int isHeader, bool isSelect, string table, string PaperID)
        {
            string col = "HeaderID";
            if (isHeader == (int)ISHEADER.FOOTER)
                col = "FooterID";
            else if (isHeader == (int)ISHEADER.PRINTTEMPLATE)
                col = "TemplateID";

            string descr = "";
            if (isSelect)
            {
                HFFTSelect f = new HFFTSelect();
                f.IsHeader = isHeader;
                if (f.ShowDialog() != DialogResult.Yes)
                    return "";
                col += "=" + ToGuid(f.HFFTID);
                descr = f.Descr;
            }
            else
            {
                col += "=null";
            }
            DbConnect.ExecSql("Update " + table + " Set " + col + " Where PaperID=" + ToGuid(PaperID));

            return descr;
        }

        /// <summary>
        /// Same column and dialog rules as the single-paper overload, but one choice is applied to
        /// every selected paper. Cancelling returns before any update. When deselecting, hffID and
        /// descr stay empty, so the node fields are cleared.
        /// </summary>
        private static void SelectHFFT(int isHeader, bool isSelect, string table, PmtTree tree)
        {
            string col = "HeaderID";
            if (isHeader == (int)ISHEADER.FOOTER)
                col = "FooterID";
            else if (isHeader == (int)ISHEADER.PRINTTEMPLATE)
                col = "TemplateID";

            string hffID = "";
            string descr = "";
            if (isSelect)
            {
                HFFTSelect f = new HFFTSelect();
                f.IsHeader = isHeader;
                if (f.ShowDialog() != DialogResult.Yes)
                    return;
                col += "=" + ToGuid(f.HFFTID);
                hffID = f.HFFTID;
                descr = f.Descr;
            }
            else
            {
                col += "=null";
            }
            // Each selected node's Tag must be an EPaperNode. Its database row and in-memory
            // fields are updated together so the grid matches without reloading.
            foreach (TreeNodeAdv node in tree.SelectedNodes)
            {
                DbConnect.ExecSql("Update " + table + " Set " + col + " Where PaperID=" + ToGuid((node.Tag as EPaperNode).Id));
                if (isHeader == (int)ISHEADER.HEADER)
                {
                    (node.Tag as EPaperNode).HeaderID = hffID;
                    (node.Tag as EPaperNode).HeaderDescr = descr;
                }
                else if (isHeader == (int)ISHEADER.FOOTER)
                {
                    (node.Tag as EPaperNode).FooterID = hffID;
                    (node.Tag as EPaperNode).FooterDescr = descr;
                }
                else
                {
                    (node.Tag as EPaperNode).TemplateID = hffID;
                    (node.Tag as EPaperNode).TemplateDescr = descr;
                }
            }
            // Redraws the tree so the changed node descriptions show.
            tree.Refresh();
        }

        private static void Approved(bool set, string stored, PmtTree tree)
        {
        }
        public static void ApproveStdPaper(PmtTree tree)
        {
            Approved(true, "spStdPaper_Approve", tree);
        }

        public static void UnApproveStdPaper(PmtTree tree)
        {
            Approved(false, "spStdPaper_UnApprove", tree);
        }

        public static void ApproveSamplePaper(PmtTree tree)
        {
            Approved(true, "spSamplePaper_Approve", tree);
        }

        public static void UnApproveSamplePaper(PmtTree tree)
        {
            Approved(false, "spSamplePaper_UnApprove", tree);
        }

        /// <summary>
        /// Runs the named stored procedure once per selected paper as "Exec name {id}", then
        /// redraws the tree so the new state shows.
        /// </summary>
        private static void Locked(bool set, string stored, PmtTree tree)
        {
            EPaperNode node;
            foreach (TreeNodeAdv t in tree.SelectedNodes)
            {
                node = t.Tag as EPaperNode;
                DbConnect.ExecSql("Exec " + stored + " " + ToGuid(node.Id));
            }
            tree.Refresh();
        }
        public static void LockStdPaper(PmtTree tree)
        {
            Locked(true, "spStdPaper_Lock", tree);
        }

        public static void UnLockStdPaper(PmtTree tree)
        {
            Locked(false, "spStdPaper_UnLock", tree);
        }

        public static void LockSwapPaper(PmtTree tree)
        {
            Locked(true, "spSwapPaper_Lock", tree);
        }

        public static void UnLockSwapPaper(PmtTree tree)
        {
            Locked(false, "spSwapPaper_UnLock", tree);
        }

        public static void LockSamplePaper(PmtTree tree)
        {
            Locked(true, "spSamplePaper_Lock", tree);
        }

        public static void UnLockSamplePaper(PmtTree tree)
        {
            Locked(false, "spSamplePaper_UnLock", tree);
        }
        /// <summary>
        /// Delete swap paper
        /// </summary>
        /// <param name="tree"></param>
        /// <returns>if delete then return true else return false</returns>
        public static bool DeleteSwap(PmtTree tree)
        {
            // Adds a plural word to the prompt when more than one paper is selected. Answering No
            // returns false with nothing deleted.
            string sch = (tree.SelectedNodes.Count > 1) ? "các " : "";
            if (MessageBox.Show("Hủy " + sch + "đề thi đang chọn?", PublicVars.msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return false;
            // Each step has its own try, so a failing delete or a missing legacy table does not
            // stop the other steps or the other papers. Question rows are removed before their
            // paper row.
            foreach (TreeNodeAdv t in tree.SelectedNodes)
            {
                // The Id is read through Node and the Nbr through SwapPaperNode, so each Tag must
                // be a SwapPaperNode.
                string paper = (t.Tag as Node).Id;
                try
                {
                    DbConnect.ExecSql("Delete From SwapPaperQuestion Where PaperID=" + PubFuncs.ToGuid(paper));
                }
                catch
                {
                }
                try
                {
                    DbConnect.ExecSql("Delete From SwapPaper Where PaperID=" + PubFuncs.ToGuid(paper));
                }
                catch
                {
                }
                try
                {
                    // Single quotes are doubled because the subject and paper numbers are pasted
                    // into the Exec text as string literals.
                    DbConnect.ExecSql("Exec proc_HoanviDel '" + (PublicVars.CurPaper ?? "").Replace("'", "''") + "','"
                                      + ((t.Tag as SwapPaperNode).Nbr ?? "").Replace("'", "''") + "'");
                }
                catch
                {
                }
                try
                {
                    DbConnect.ExecSql("Delete * From dethi where mamon=? And made=?",
                                      new OleDbParameter[] { new OleDbParameter("@mamon", PublicVars.CurPaper ?? ""),
                                                             new OleDbParameter("@made", (t.Tag as SwapPaperNode).Nbr ?? "") });
                }
                catch
                {
                }
                //XOA FILE TREN O DIA
                try
                {
                    // The document path is CurDir\Data\CurExam\CurExam_CurPaper_Nbr.doc.
                    // File.Delete does nothing when the file does not exist.
                    string storageServerPath = PublicVars.CurDir + "\\Data\\" + PublicVars.CurExam;
                    File.Delete(storageServerPath
                                      + "\\" + PublicVars.CurExam + "_" + PublicVars.CurPaper + "_"
                                      + (t.Tag as SwapPaperNode).Nbr + ".doc");
                }
                catch
                {
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true as soon as any selected standard paper has at least one SwapPaper row built
        /// from it.
        /// </summary>
        private static bool CheckStdChild(PmtTree tree)
        {
            foreach (TreeNodeAdv t in tree.SelectedNodes)
            {
                DataTable tb = DbConnect.Select("Select 1 From SwapPaper Where StdPaperID=" + ToGuid((t.Tag as Node).Id));
                if (tb.Rows.Count > 0)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Cascades one standard paper. Each derived swap paper loses its questions, then its row.
        /// Then rows with this PaperID are removed from StdPaper and from the three SamplePaper
        /// tables. No step is wrapped, so an exception ends the sequence and the deletes already
        /// run stay applied.
        /// </summary>
        private static void DeleteStd(string paper)
        {
            DataTable tb = DbConnect.Select("Select PaperID From SwapPaper Where StdPaperID=" + ToGuid(paper));
            foreach (DataRow r in tb.Rows)
            {
                DbConnect.ExecSql("Delete From SwapPaperQuestion Where PaperID=" + ToGuid(r[0].ToString()));
                DbConnect.ExecSql("Delete From SwapPaper Where PaperID=" + PubFuncs.ToGuid(r[0].ToString()));
            }
            DbConnect.ExecSql("Delete From StdPaper Where PaperID=" + PubFuncs.ToGuid(paper));
            DbConnect.ExecSql("Delete From SamplePaperQuestion Where PaperID=" + PubFuncs.ToGuid(paper));
            DbConnect.ExecSql("Delete From SamplePaperGroup Where PaperID=" + PubFuncs.ToGuid(paper));
            DbConnect.ExecSql("Delete From SamplePaper Where PaperID=" + PubFuncs.ToGuid(paper));
        }
        /// <summary>
        /// Asks once, and asks again if any selected paper has swap papers; No at either prompt
        /// returns false before anything is deleted. Each Tag must be a StdPaperNode, because its
        /// Nbr drives the hoanvi and dethi cleanup.
        /// </summary>
        public static bool DeleteStd(PmtTree tree)
        {
            string sch = (tree.SelectedNodes.Count > 1) ? "các " : "";
            if (MessageBox.Show("Hủy " + sch + "đề thi?", PublicVars.msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return false;
            if (CheckStdChild(tree))
            {
                if (MessageBox.Show("Đề chuẩn đã dùng tạo đề hoán vị. Hủy cả tất cả đề hoán vị của nó?",
                    PublicVars.msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return false;
            }
            foreach (TreeNodeAdv t in tree.SelectedNodes)
            {
                Node n = t.Tag as Node;
                DeleteStd(n.Id);
                DbConnect.ExecSql("Delete * From hoanvi where mamon=?",
                                  new OleDbParameter[] { new OleDbParameter("@mamon", (n as StdPaperNode).Nbr ?? "") });
                DbConnect.ExecSql("Delete * From dethi where mamon=?",
                                  new OleDbParameter[] { new OleDbParameter("@mamon", (n as StdPaperNode).Nbr ?? "") });
            }
            return true;
        }
        /// <summary>
        /// Returns true as soon as any selected sample paper is referenced by a StdPaper row.
        /// </summary>
        private static bool CheckSampleChild(PmtTree tree)
        {
            foreach (TreeNodeAdv t in tree.SelectedNodes)
            {
                DataTable tb = DbConnect.Select("Select 1 From StdPaper Where SamplePaperID=" + ToGuid((t.Tag as Node).Id));
                if (tb.Rows.Count > 0)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// For each standard paper built from this sample, runs the DeleteStd cascade and then
        /// spStdPaper_Delete. spSamplePaper_Delete runs last, after all dependent papers are
        /// handled.
        /// </summary>
        private static void DeleteSample(string paper)
        {
            DataTable tb = DbConnect.Select("Select PaperID From StdPaper Where SamplePaperID=" + ToGuid(paper));
            foreach (DataRow r in tb.Rows)
            {
                DeleteStd(r[0].ToString());
                DbConnect.ExecSql("Exec spStdPaper_Delete " + PubFuncs.ToGuid(r[0].ToString()));
            }
            DbConnect.ExecSql("Exec spSamplePaper_Delete " + PubFuncs.ToGuid(paper));
        }
        /// <summary>
        /// Asks for confirmation, and asks a second time when dependent standard papers exist.
        /// Either No returns false before any delete runs.
        /// </summary>
        public static bool DeleteSample(PmtTree tree)
        {
            if (MessageBox.Show("Hủy đề thi?", PublicVars.msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return false;
            if (CheckSampleChild(tree))
            {
                if (MessageBox.Show("Đề mẫu đã dùng cho kỳ thi. Hủy tất cả đề con của nó?",
                    PublicVars.msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return false;
            }
            foreach (TreeNodeAdv t in tree.SelectedNodes)
            {
                Node n = t.Tag as Node;
                DeleteSample(n.Id);
            }
            return true;
        }

        /// <summary>
        /// Sets IsExpanded on the node and then on every descendant, one level at a time through
        /// recursion.
        /// </summary>
        public static void ExpandAllNode(TreeNodeAdv node)
        {
            node.IsExpanded = true;
            foreach (TreeNodeAdv n in node.Nodes)
            {
                ExpandAllNode(n);
            }
        }

        public static string FormatDate(DateTime d)
        {
            // Writes year-month-day without zero padding, so month 3 and day 7 give "-3-7" after
            // the year.
            return d.Year.ToString() + "-" + d.Month + "-" + d.Day;
        }
    }
}
