/*
 * Builds exam papers in the embedded Word viewer oWeb, one pass for each entry of PaperIDs, either
 * as a printable Word file or, when ForWeb is set, as a Moodle-style quiz XML tree. On load the
 * form opens the subject's stored print template, or the default TemplateFile when the subject has
 * no template ID. LoadContent clears the document for each paper, gathers placeholder values with
 * GetHFFTVariables, fills headers, footers and heading layouts, writes the questions group by
 * group, and then saves or exports the result. The placeholder fields are shared state, so
 * GetHFFTVariables must run before UpdateHFFTFieldValues. On close, a web run writes an archive
 * file and an answer string back to the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MelteVan.WordApp;
using System.Data.OleDb;
using System.Xml.Linq;
using office = Microsoft.Office.Core;
using PmtSoft.Windows.Forms;
using word = Microsoft.Office.Interop.Word;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Word;
using MelteVan.Question;

namespace MelteVan.Print
{
    public partial class PrintStdSwap : PrintForm
    {
        private string HeaderID;
        private string FooterID;
        private string TemplateID;
        /// <summary>
        /// Radio-button markup as it appears in web-archive text, where =3D is the quoted-printable
        /// escape of an equals sign.
        /// </summary>
        const string optionCode = "<INPUT TYPE=3D\"RADIO\">";
        /// <summary>
        /// LoadContent makes one pass per entry; GetAnswers and FormClosed use only the first
        /// entry.
        /// </summary>
        public string[] PaperIDs;
        /// <summary>
        /// Spliced into view names, so "Swap" reads vSwapQuestionGroup; "Swap" also makes the
        /// output file take the paper number as its name.
        /// </summary>
        public string SwapOrStd;
        public bool ForWeb = false;
        /// <summary>
        /// Placeholder values set by GetHFFTVariables. They persist across papers, so if a paper
        /// has no info row, or a column is DBNull, the value from the previous paper is kept.
        /// </summary>
        string made = "";
        string mon = "";
        string ngay = "";
        string tgian = "";
        string tgAmt = "";
        string socau = "";
        string socaudinhnghia;
        string path = "";
        /// <summary>
        /// Values for {dethi_text1} through {dethi_text5}, with index 0 holding text1.
        /// </summary>
        string[] sText = new string[5];

        public PrintStdSwap()
        {
            InitializeComponent();
            TemplateFile = "QPrintPreview.doc";
        }

        private void PrintStdSwap_Load(object sender, EventArgs e)
        {
            Program.StartWait(this);

            Text = PubFuncs.FormatText("Xuất danh sách câu hỏi");

            // Assumes a Subject row exists for the current paper, because Rows[0] is read without
            // checking the row count.
            DataTable dt = DbConnect.Select("Select * From Subject Where SubjectID=" + PublicVars.CurPaperID);
            TemplateID = dt.Rows[0]["TemplateID"].ToString();
            HeaderID = dt.Rows[0]["HeaderID"].ToString();
            FooterID = dt.Rows[0]["FooterID"].ToString();

            if (!string.IsNullOrEmpty(TemplateID))
            {
                dt = DbConnect.Select("SELECT Content FROM PrintTemplate WHERE TemplateID="
                    + PubFuncs.ToGuid(TemplateID), DbConnect.CnMain);
                if (dt.Rows.Count > 0)
                {
                    try
                    {
                        // The template blob overwrites Temp\tmp.doc and is opened from there. Any
                        // failure is only shown in a message box, so the viewer is left without
                        // the stored template.
                        byte[] buff = (byte[])dt.Rows[0][0];
                        FileStream fs = new FileStream(PublicVars.CurDir + "\\Temp\\tmp.doc", FileMode.Create);
                        fs.Write(buff, 0, buff.Length);
                        string tmpFile = fs.Name;
                        fs.Close();
                        oWeb.LoadDocument(tmpFile);
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show(ex.Message, PublicVars.msgTitle, this);
                    }
                }
            }
            else oWeb.Navigate(TemplateFile);

            Program.StopWait();
        }

        /// <summary>
        /// Chèn dòng chú thích dưới đầu đề văn bản hướng dẫn người dùng
        /// chọn vị trí và tên tập tin khi hoàn tất chuyển đổi
        /// </summary>
        private void PrintWebHeader(word.Range range)
        {
            // Creates a single-cell table autofitted to its content, which holds the instruction
            // text above the exported content.
            object tableBehavior = null; object autofit = WdAutoFitBehavior.wdAutoFitContent;
            Microsoft.Office.Interop.Word.Table tableA = range.Tables.Add(range, 1, 1, ref tableBehavior, ref autofit);
            tableA.Cell(1, 1).Range.Text =
                "Vui lòng đợi cho đến khi cửa sổ lưu tập tin XML xuất hiện sau đó đặt tên tập tin xml và chọn vị trí lưu.";
            PrintCommon.NewLine(range.Document);
        }

        /// <summary>
        /// Saves the document as a single-file web archive in US-ASCII. Errors from SaveAs are
        /// swallowed, so a caller cannot tell whether the file was written.
        /// </summary>
        private void SaveHTML(Microsoft.Office.Interop.Word.Document doc, object filename)
        {
            object FileFormat = WdSaveFormat.wdFormatWebArchive;
            object LockComments = false;
            object AddToRecentFiles = true;
            object WritePassword = false;
            object ReadOnlyRecommended = false;
            object EmbedTrueTypeFonts = true;
            object SaveNativePictureFormat = true;
            object SaveFormsData = false;
            object Encoding = office.MsoEncoding.msoEncodingUSASCII;
            object InsertLineBreaks = false;
            object AllowSubstitutions = false;
            object LineEnd = WdLineEndingType.wdCRLF;
            object AddBiDiMarks = false;

            object opt = Missing.Value;
            try
            {
                doc.SaveAs(ref filename, ref FileFormat, ref LockComments, ref opt, ref AddToRecentFiles, ref opt,
                 ref WritePassword, ref ReadOnlyRecommended, ref EmbedTrueTypeFonts, ref SaveNativePictureFormat,
                 ref SaveFormsData, ref Encoding, ref InsertLineBreaks, ref AllowSubstitutions, ref LineEnd, ref AddBiDiMarks);
            }
            catch { }
        }

        /// <summary>
        /// For each of socau questions, finds the offset of its first option (the radio markup
        /// followed by "A."), searching from one character past the previous hit. A missing match
        /// gives -1, so the next search starts again at 0.
        /// </summary>
        private int[] GetFirstAnswers(string html)
        {
            //number of questions
            int[] aPoints = new int[Convert.ToInt16(socau)];
            int startPos = 0;
            for (int i = 0; i < aPoints.Length; i++)
            {
                aPoints[i] = html.IndexOf(optionCode + "A.", startPos);
                startPos = aPoints[i] + 1;
            }
            return aPoints;
        }

        private string UpdateHTML(string htmlString)
        {
            string strResult = htmlString;
            int[] aPoints = GetFirstAnswers(strResult);

            //rách đoạn string để thêm name và value tùy theo câu hỏi n
            for (int i = aPoints.Length; i > 0; i--)
            {
                for (int jj = 1; jj <= 5; jj++)
                {
                    string abc = QUtils.ChangeToABC(jj);
                    Regex r = new Regex(optionCode + abc);

                    // Replaces only the first match at or after the question's start. For example,
                    // option B of question 2 becomes an input named Q2 with value B, followed by
                    // the letter B.
                    strResult = r.Replace(strResult,
                        String.Format("<INPUT TYPE=3D\"RADIO\" NAME=\"Q{0}\" VALUE=\"{1}\">", i, abc) + abc, 1, aPoints[i - 1]);
                }
            }

            return strResult;
        }

        /// <summary>
        /// Produces one letter per swapped question, in Cautron order, by finding which of troncl1
        /// to troncl4 equals dapan. A match on troncl3 adds "C", and no match adds "E".
        /// </summary>
        private string GetAnswers()
        {
            DataTable dtKeys = DbConnect.Select("Select * From _SwapInfo Where PaperID=" + PubFuncs.ToGuid(PaperIDs[0]) +
                " And SubjectID=" + PubFuncs.ToGuid(PublicVars.CurPaperID) + " Order By Cautron ");

            string answers = "";
            foreach (DataRow dr in dtKeys.Rows)
            {
                if (dr["dapan"].Equals(dr["troncl1"])) answers += "A";
                else if (dr["dapan"].Equals(dr["troncl2"])) answers += "B";
                else if (dr["dapan"].Equals(dr["troncl3"])) answers += "C";
                else if (dr["dapan"].Equals(dr["troncl4"])) answers += "D";
                else answers += "E";
            }
            return answers;
        }

        public override void LoadContent()
        {
            // Bringing Word to the front may fail; the failure is ignored and the export goes on.
            try { oWeb.oWordApp.Activate(); }
            catch { }

            for (int ii = 0; ii < PaperIDs.Length; ii++)
            {
                // Empties the main text so each paper starts from the template's bare body;
                // section headers and footers stay in place for PrintHeaderFooter.
                oWeb.oWordDoc.Content.Text = "";
                string PaperID = PaperIDs[ii];
                GetHFFTVariables(PaperID);

                // Only print runs fill placeholders and insert the heading layout; web runs get
                // the instruction table instead.
                if (!ForWeb)
                {
                    PrintHeaderFooter();
                    PrintHeadingFooting(true);
                }
                WordCommon.TrimRange(oWeb.oWordDoc.Content);
                if (ForWeb) PrintWebHeader(oWeb.oWordDoc.Content);

                DataTable dtGroups = DbConnect.Select("Select GroupNo, PaperID From " +
                 "(Select Top 100000 OrderNo, GroupNo, PaperID From v" + SwapOrStd + "QuestionGroup " +
                 "Where PaperID=" + PubFuncs.ToGuid(PaperID) + " Order by OrderNo) as a");

                // Collapses runs of equal consecutive GroupNo values into one row, so 1,1,2,2,1
                // becomes 1,2,1. ik advances only when a new group starts, because removing a row
                // shifts the next one into position ik. A conversion error drops all groups.
                if (dtGroups.Rows.Count > 1)
                {
                    try
                    {
                        int group = Convert.ToInt16(dtGroups.Rows[0][0]);
                        for (int ik = 1; ik < dtGroups.Rows.Count; )
                        {
                            if (group == Convert.ToInt16(dtGroups.Rows[ik][0]))
                                dtGroups.Rows.Remove(dtGroups.Rows[ik]);
                            else
                            {
                                group = Convert.ToInt16(dtGroups.Rows[ik][0]);
                                ik++;
                            }
                        }
                    }
                    catch { dtGroups.Rows.Clear(); }
                }

                // With one group or none, the table is emptied, so the loop runs once with no
                // group number and prints the whole paper in OrderNo order.
                if (dtGroups.Rows.Count <= 1) dtGroups.Rows.Clear();

                DataTable dtContent = DbConnect.Select("Select count(QuestionID) From " + PublicVars.EPrintPaperContent +
                    " Where PaperID=" + PubFuncs.ToGuid(PaperID) + " And GroupYN<>True");
                // The count of non-group questions, used as the denominator for the progress bar.
                int numOfQuests = (int)dtContent.Rows[0][0];

                string strGroupNo = "";

                int j = 0;
                PrintCommon.NewLine(oWeb.oWordDoc);

                int i = 0;

                //Khởi tạo nút gốc cho tập tin
                XElement xmlTree = new XElement("quiz");
                // The first entry is a category question whose path is "$module$/" followed by the
                // paper description.
                xmlTree.Add(new XElement("question",
                    new XAttribute("type", "category"),
                        new XElement("category",
                            new XElement("text", ("$module$/" + PublicVars.CurPaperDescr)))));

                // A do-while loop, so the body runs at least once even with no groups. j points at
                // the next group row.
                do
                {
                    if (dtGroups.Rows.Count > 0)
                        strGroupNo = dtGroups.Rows[j++]["GroupNo"].ToString();
                    if (strGroupNo != "")
                    {
                        // Selects the paper's questions that belong to this group, then prints the
                        // group's own text before them.
                        dtContent = DbConnect.Select("Select * FROM " + PublicVars.EPrintPaperContent
                            + " WHERE PaperID=" + PubFuncs.ToGuid(PaperID)
                            + " AND ChildYN<>true AND QuestionID in (Select Distinct QuestionID From v" + SwapOrStd +
                            "QuestionGroup Where PaperID=" + PubFuncs.ToGuid(PaperID) +
                            " And GroupNo=" + strGroupNo + ") ");
                        PrintCommon.PrintGroup(oWeb.oWordDoc, PublicVars.CurPaperID, strGroupNo);
                        PrintCommon.NewLine(oWeb.oWordDoc);
                    }
                    else
                        dtContent = DbConnect.Select("Select * FROM " + PublicVars.EPrintPaperContent
                         + " WHERE PaperID=" + PubFuncs.ToGuid(PaperID) + " AND ChildYN<>true ORDER BY OrderNo ASC");

                    for (int li = 0; li < dtContent.Rows.Count; li++)
                    {
                        DataRow dr = dtContent.Rows[li];
                        // i is the running question number across all groups of the paper.
                        i++;
                        if (dr["GroupYN"].ToString() == "True")
                        {
                            if (!ForWeb)
                                PrintCommon.M_PrintExamQuest(oWeb.oWordDoc, dr, i, false, 2);
                            else
                            {
                                PrintCommon.M_PrintForWeb(oWeb.oWordDoc, dr, i);
                                PrintCommon.NewLine(oWeb.oWordDoc);
                                PrintCommon.NewLine(oWeb.oWordDoc);
                            }
                            // Moves the number past the children. At i=5 with 3 children, i
                            // becomes 7, so the next question is numbered 8.
                            i += (int)dr["NoOfChildren"] - 1;
                        }
                        else
                        {
                            // In web mode only single questions go into the XML tree; group
                            // questions are written into the Word document above.
                            if (!ForWeb)
                                PrintCommon.S_PrintExamQuest(oWeb.oWordDoc, dr, i, false, 2);
                            else xmlTree.Add(PrintCommon.XML_PrintWeb(oWeb.oWordDoc, dr, i));
                        }

                        // Shows the percentage of numOfQuests reached, for example 15 of 60 gives
                        // 25. A value outside the bar's range makes the setter throw, and that
                        // exception is ignored.
                        try { progressBar.Value = (int)Math.Round(i * 100f / numOfQuests); }
                        catch { }
                    }

                } while (j < dtGroups.Rows.Count);

                if (!ForWeb)
                {
                    PrintHeadingFooting(false);
                }
                base.LoadContent();
                progressBar.Value = 0;
                bnStopPrint.Enabled = false;

                // Swap papers are named after the paper number, so exam K1, paper M2 and number
                // 101 give K1_M2_101.doc in ExamDir. Other papers use the fixed name DECHUAN.doc.
                string strHoanVi = (SwapOrStd == "Swap" ? (made + ".doc") : "DECHUAN.doc");
                string FileName = Path.Combine(PublicVars.ExamDir, PublicVars.CurExam + "_" + PublicVars.CurPaper + "_" + strHoanVi);
                // Saves the working template file in place first, so the copy below holds the
                // finished paper.
                oWeb.oWordDoc.Save();

                if (!ForWeb)
                {
                    //Chỉ lưu lại bản copy của tập tin word vào PublicVars.ExamDir 
                    //chứ không lưu PublicVars.ExamDir vì nếu bị lỗi để mất kho lưu trữ này
                    File.Copy(oWeb.TemplateFileName, FileName, true);

                    if (ShowMessage)
                    {
                        // With several pages, the message shows the name pattern with xxx in place
                        // of the paper number.
                        if (NumPages > 1)
                            MsgBox.Show("Đã lưu các danh sách câu hỏi vào\n" +
                                Path.Combine(PublicVars.ExamDir, PublicVars.CurExam + "_" + PublicVars.CurPaper + "_xxx.doc"), PublicVars.msgTitle, this);

                        else
                            MsgBox.Show("Đã lưu danh sách câu hỏi vào\n" +
                                FileName, PublicVars.msgTitle, this);
                    }
                }
                else
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Filter = "xml|*.xml";
                    dlg.ShowDialog();

                    // Cancelling the dialog leaves FileName empty and closes the form. With the
                    // dialog's default settings (OverwritePrompt on, CheckFileExists off), the
                    // second test passes and the tree is written.
                    if (dlg.FileName.Equals("")) this.Close();
                    else if (dlg.OverwritePrompt && !dlg.CheckFileExists)
                    {
                        xmlTree.Save(dlg.FileName);
                        MessageBox.Show("Đã lưu tập tin moodle xml\n" + dlg.FileName, PublicVars.msgTitle);
                    }
                }

                // Closes the form after the last paper when CloseWhenLoaded or ForWeb is set, and
                // returns so the loop does not touch the closed form.
                if ((CloseWhenLoaded || ForWeb) && ii == PaperIDs.Length - 1)
                {
                    this.Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Loads the paper's number, date and times from vEPaperInfoAll, and takes the question
        /// counts and description from PublicVars.
        /// </summary>
        private void GetHFFTVariables(string PaperID)
        {
            DataTable dt = DbConnect.Select("Select * From vEPaperInfoAll Where PaperID=" + PubFuncs.ToGuid(PaperID));
            if (dt.Rows.Count != 0)
            {
                DataRow dr = dt.Rows[0];
                made = dr["PaperNbr"].ToString();
                mon = PublicVars.CurPaperDescr;
                socau = PublicVars.RealNumOfQuests.ToString();
                socaudinhnghia = PublicVars.NumOfQuests.ToString();

                if (dr["ExecuteDate"] != System.DBNull.Value)
                {
                    DateTime dNgay = (DateTime)dr["ExecuteDate"];
                    // Pads day and month to two digits, followed by the full year.
                    ngay = dNgay.Day.ToString().PadLeft(2, '0') + "/" +
                           dNgay.Month.ToString().PadLeft(2, '0') + "/" +
                           dNgay.Year.ToString();
                }

                if (dr["ExecuteTime"] != System.DBNull.Value) tgian = dr["ExecuteTime"].ToString();
                if (dr["ExecutingTimeAmt"] != System.DBNull.Value) tgAmt = dr["ExecutingTimeAmt"].ToString();
            }

            // Looks up the subject by number through a parameter; a null CurPaper is sent as an
            // empty string.
            DataTable dtSubj = DbConnect.Select("Select * From Subject Where SubjectNbr=?",
                new OleDbParameter("nbr", PublicVars.CurPaper ?? ""));
            if (dtSubj.Rows.Count > 0)
            {
                // Requires columns text1 to text5 in the Subject row.
                for (int i = 1; i <= 5; i++)
                    sText[i - 1] = dtSubj.Rows[0]["text" + i.ToString()].ToString();
            }
        }

        private void PrintHeaderFooter()
        {
            // Replaces placeholders in every header and footer of every section.
            foreach (Microsoft.Office.Interop.Word.Section section in oWeb.oWordDoc.Sections)
            {
                //Headers
                foreach (Microsoft.Office.Interop.Word.HeaderFooter header in section.Headers)
                    UpdateHFFTFieldValues(header.Range);

                //Footers
                foreach (Microsoft.Office.Interop.Word.HeaderFooter footer in section.Footers)
                    UpdateHFFTFieldValues(footer.Range);
            }
        }

        /// <summary>
        /// Replaces the placeholders only inside the given range; each {dethi_textN} takes
        /// sText[N-1].
        /// </summary>
        private void UpdateHFFTFieldValues(Microsoft.Office.Interop.Word.Range range)
        {
            PrintCommon.FindAndReplaceTextInDocument(range, "{TENKYTHI}", PublicVars.CurExamDescr);
            PrintCommon.FindAndReplaceTextInDocument(range, "{MADE}", made);
            PrintCommon.FindAndReplaceTextInDocument(range, "{PAPERDESCR}", mon);
            PrintCommon.FindAndReplaceTextInDocument(range, "{EXECDATE}", ngay);
            PrintCommon.FindAndReplaceTextInDocument(range, "{EXECTIME}", tgian);
            PrintCommon.FindAndReplaceTextInDocument(range, "{EXECTIMEAMT}", tgAmt);
            PrintCommon.FindAndReplaceTextInDocument(range, "{SOCAUHOI}", socau);
            PrintCommon.FindAndReplaceTextInDocument(range, "{SOCAUDUKIEN}", socaudinhnghia);
            for (int ii = 1; ii <= 5; ii++)
                PrintCommon.FindAndReplaceTextInDocument(range, "{dethi_text" + ii.ToString() + "}", sText[ii - 1]);
        }

        /// <summary>
        /// With true, inserts the HeaderID layout, otherwise the FooterID layout. The layout is
        /// written at the last paragraph, so it lands before the questions when called first and
        /// after them when called last. Shapes are scanned only when a layout ID is set; a shape
        /// without a text frame throws and is skipped.
        /// </summary>
        private void PrintHeadingFooting(bool header)
        {
            string headingLayoutID = header ? HeaderID : FooterID;

            if (headingLayoutID != "")
            {
                DataTable dt = DbConnect.Select("Select * From HFFT Where HFFTID=" + PubFuncs.ToGuid(headingLayoutID), DbConnect.CnMain);

                if (dt.Rows.Count > 0)
                {
                    Microsoft.Office.Interop.Word.Range range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    WordCommon.WriteToWord(range, dt.Rows[0]["Content"]);
                    UpdateHFFTFieldValues(range);
                }

                foreach (Microsoft.Office.Interop.Word.Shape shp in oWeb.oWordDoc.Shapes)
                {
                    try { UpdateHFFTFieldValues(shp.TextFrame.TextRange); }
                    catch { }
                }
            }
        }

        private void PrintStdSwap_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Does nothing while path is empty. Otherwise, for a web run that BrokenByUser did not
            // stop, stores the bytes of tmp.mht from path as Content, and the GetAnswers letters
            // as LockedBy, in the first paper's SwapPaper row.
            if (path == "") return;

            // update to db swap answers if this is a swap exam for web storing
            if (!BrokenByUser && ForWeb)
            {
                byte[] buff = File.ReadAllBytes(path + "\\tmp.mht");
                string ans = GetAnswers();

                DbConnect.ExecSql("Update SwapPaper Set Content=?, LockedBy=? Where PaperID=?",
                    new OleDbParameter("content", buff),
                    new OleDbParameter("lockedby", ans),
                    new OleDbParameter("id", new Guid(PaperIDs[0])));
            }
        }
    }
}
