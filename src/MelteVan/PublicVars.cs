/*
 * Holds the program's shared static state: settings strings, print defaults, the selected subject
 * (CurExam) and the selected question category (CurPaper) with the values loaded for them. Setting
 * CurExam or CurPaper first clears every value that depends on it. It then reads the new values
 * from the database through DbConnect and saves the selected code with Config.WriteSetting.
 * DataDir must be set before CurExam is assigned, because ExamDir is built from it at that moment.
 * CurPaper reads the database only when DbConnect.Connection exists; otherwise its values stay at
 * their defaults.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace MelteVan
{
    /// <summary>
    /// Biến dùng chung của chương trình: môn học, danh mục đang chọn và các thiết lập.
    /// </summary>
    public class PublicVars
    {
        public static string msgTitle = Config.ProductName;
        public static string ProductNameFull = Config.ProductName;
        public static string ProductVersion = "1.0";

        public static string Reg = "";
        public static string RegCoName1 = "";
        public static string RegCoName2 = "";
        public static string RegInfoLine1 = "";
        public static string RegInfoLine2 = "";
        public static string CurDir = "";
        public static string DataDir = "";
        public static string CodeTable = "";
        public static string StringFile = "";
        public static string QuestNoColor = "";
        public static string QuestABColor = "";
        public static string NextIDType = "";
        public static string QuestNoText = "Câu ";
        public static string NgayThi = "";

        public static string DefaultTemplate = "";
        public static string DefaultHeader = "";
        public static string DefaultFooter = "";

        public static float AnswerLeftIndent = 0.5f;
        public static float SpaceBeforeSQuestion = 6;

        // Tên các truy vấn (view) dùng khi in đề
        public static string EPrintPaperContent = "vEPrintPaperContent";
        /// <summary>
        /// The text after the view name, swpq, acts as a table alias, so queries that put this
        /// string into a From clause can refer to its columns as swpq.
        /// </summary>
        public static string ESwapPaperQuestionAll = "vESwapPaperQuestionAll swpq";

        public static string ExamDir = "";
        public static string CurExamID = "";
        public static string CurExamDescr = "";

        public static string CurPaperID = "";
        public static string CurPaperDescr = "";
        public static string SubParentID = "";
        public static string SubParentDescr = "";
        public static bool HasSwapPaper = false;
        /// <summary>
        /// Default of 4 choices; the CurPaper setter restores it whenever a category has no
        /// questions or no stored NoOfAnswers value.
        /// </summary>
        public static int NoOfAnswers = 4;
        /// <summary>
        /// The two counts differ on group questions. Take 2 single questions plus 1 group question
        /// with 3 child questions: NumOfQuests counts rows with ChildYN false, giving 3, while
        /// RealNumOfQuests counts rows with GroupYN false, giving 5.
        /// </summary>
        public static int NumOfQuests = 0;
        public static int RealNumOfQuests = 0;
        public static int BankCount = 0;
        /// <summary>
        /// Maps a lower-cased ClassNbr to its ClassID for the current category. It is replaced by a
        /// new table on each CurPaper assignment.
        /// </summary>
        public static Hashtable ClassList = new Hashtable();

        private static string curExam = "";
        private static string curPaper = "";

        /// <summary>
        /// Mã môn học đang chọn; nạp ID, tên và thư mục dữ liệu của môn học.
        /// </summary>
        public static string CurExam
        {
            get { return curExam; }
            set
            {
                // Null is stored as empty. The ID and name are cleared before the lookup, so a
                // code that matches no Exam row leaves them empty rather than holding the previous
                // subject's values.
                curExam = value ?? "";
                CurExamID = "";
                CurExamDescr = "";
                // With an empty code, Path.Combine returns DataDir itself, so ExamDir points at
                // the data folder.
                ExamDir = Path.Combine(DataDir, curExam);
                if (curExam != "")
                {
                    // OleDb binds parameters by position to the ? placeholder, so only the order
                    // of the parameters matters, not the name "@ExamNbr".
                    DataTable tb = DbConnect.Select("Select ExamID, Descr From Exam Where ExamNbr=?", DbConnect.CnMain,
                                                    new OleDbParameter("@ExamNbr", curExam));
                    if (tb.Rows.Count > 0)
                    {
                        CurExamID = PubFuncs.ToGuid(tb.Rows[0]["ExamID"]);
                        CurExamDescr = tb.Rows[0]["Descr"].ToString();
                    }
                }
                // The code is saved even when it is empty or matched no row.
                Config.WriteSetting("CurExam", curExam);
            }
        }

        /// <summary>
        /// Mã danh mục câu hỏi đang chọn; nạp ID, tên, số câu hỏi và số lựa chọn của danh mục.
        /// </summary>
        public static string CurPaper
        {
            get { return curPaper; }
            set
            {
                curPaper = value ?? "";
                CurPaperID = "";
                CurPaperDescr = "";
                HasSwapPaper = false;
                NoOfAnswers = 4;
                NumOfQuests = 0;
                RealNumOfQuests = 0;
                // A new table is created rather than the old one being cleared, so a reference
                // taken earlier still sees the previous category's classes.
                ClassList = new Hashtable();
                if (curPaper != "" && DbConnect.Connection != null)
                {
                    DataTable tb = DbConnect.Select("Select SubjectID, Descr From Subject Where SubjectNbr=?",
                                                    new OleDbParameter("@SubjectNbr", curPaper));
                    if (tb.Rows.Count > 0)
                    {
                        CurPaperID = PubFuncs.ToGuid(tb.Rows[0]["SubjectID"]);
                        CurPaperDescr = tb.Rows[0]["Descr"].ToString();
                        // From here on, CurPaperID, as formatted by PubFuncs.ToGuid, is written
                        // straight into the SQL text of each query.
                        HasSwapPaper = DbConnect.Select("Select 1 From SwapPaper Where SubjectID=" + CurPaperID).Rows.Count > 0;
                        tb = DbConnect.Select("Select Max(NoOfAnswers) From Question Where SubjectID=" + CurPaperID);
                        // Max over zero rows returns one row holding NULL, which is why the DBNull
                        // check is needed to keep the default of 4.
                        if (tb.Rows.Count > 0 && tb.Rows[0][0] != DBNull.Value)
                            NoOfAnswers = Convert.ToInt32(tb.Rows[0][0]);
                        // Count(*) returns exactly one row even when nothing matches, so Rows[0]
                        // is present.
                        NumOfQuests = Convert.ToInt32(DbConnect.Select("Select Count(*) From Question Where SubjectID=" + CurPaperID
                                                                       + " And ChildYN=false").Rows[0][0]);
                        RealNumOfQuests = CountQuestions(CurPaperID);
                        foreach (DataRow r in DbConnect.Select("Select ClassNbr, ClassID From QClass Where SubjectID=" + CurPaperID).Rows)
                            ClassList[r["ClassNbr"].ToString().ToLower()] = r["ClassID"];
                    }
                }
                // Saved under the key "CurSubject" rather than "CurPaper".
                Config.WriteSetting("CurSubject", curPaper);
            }
        }

        /// <summary>
        /// Số câu hỏi của danh mục (không tính câu hỏi nhóm).
        /// </summary>
        public static int CountQuestions(string subjectID)
        {
            // The argument is normalised by PubFuncs.ToGuid before it is used, so callers may pass
            // the ID in either its raw or its formatted form. If no row comes back, the method
            // returns 0.
            DataTable tb = DbConnect.Select("Select Count(*) From Question Where SubjectID=" + PubFuncs.ToGuid(subjectID)
                                            + " And GroupYN=false");
            return tb.Rows.Count > 0 ? Convert.ToInt32(tb.Rows[0][0]) : 0;
        }
    }
}
