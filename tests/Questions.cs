using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MelteVan.Question;
using PmtSoft.Windows.Forms;

namespace MelteVan.Tests
{
    /// <summary>
    /// Question documents in the tagged convention, and their entry into the current category through
    /// SBank's "Thêm câu hỏi" (QEditor: "Nhập" of the file, then "Lưu").
    /// </summary>
    public static class Questions
    {
        /// <summary>Two single questions (A underlined, D italic; B underlined), a group question with two
        /// children, and a question with no "B." (the parser's harmless mistake).</summary>
        public const string Sample = @"Câu 1: Thủ đô của Việt Nam là gì?\par
{\ul A}. Hà Nội\par
B. Huế\par
C. Đà Nẵng\par
{\i D}. Cả ba đều sai\par
[<br>]\par
Câu 2: 2 + 2 bằng mấy?\par
A. 3\par
{\ul B}. 4\par
C. 5\par
D. 6\par
[<br>]\par
Câu 3: Đọc đoạn văn sau và trả lời các câu hỏi.\par
(<1>) Câu con thứ nhất?\par
{\ul A}. x\par
B. y\par
C. z\par
D. t\par
(<2>) Câu con thứ hai?\par
A. x\par
{\ul B}. y\par
C. z\par
D. t\par
[<br>]\par
Câu 4: Câu này thiếu lựa chọn B.\par
A. một\par
C. ba\par
";

        /// <summary>An RTF file of the body (Vietnamese as \uN).</summary>
        public static string RtfFile(string body)
        {
            // The body is RTF markup and its control words pass through unchanged, so only
            // characters above 127 need escaping. The file can therefore be written as ASCII.
            StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Times New Roman;}}\f0\fs24 ");
            foreach (char c in body)
            {
                if (c > 127)
                    sb.Append(@"\u" + (int)(short)c + "?");
                else
                    sb.Append(c);
            }
            sb.Append("}");
            // A fresh GUID name keeps repeated calls from overwriting one another's file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rtf");
            File.WriteAllText(file, sb.ToString(), Encoding.ASCII);
            return file;
        }

        /// <summary>Imports the body into a new QEditor and saves it; returns the messages shown.</summary>
        public static System.Collections.Generic.List<string> Add(string body)
        {
            // Message capture starts before the editor opens so that any message the save shows is
            // answered OK and collected.
            var said = Ui.AnswerMessages(DialogResult.OK);
            using (QEditor q = new QEditor())
            {
                q.QuestionID = PubFuncs.GetNewGUID();
                q.IsEdited = false;
                q.Show();
                // Lets the form finish showing so that oWeb's document exists before the file is
                // opened into it.
                Application.DoEvents();
                WordApp.WordControl oWeb = Ui.Get<WordApp.WordControl>(q, "oWeb");
                QEditor.OpenWord(oWeb.oWordDoc, RtfFile(body));
                // Saves while the editor is still open; it is disposed only after the click.
                Ui.Get<PmtMenuButton>(q, "bnSave").PerformClick();
            }
            // Ends message answering only after the editor is gone, so nothing it shows while
            // closing goes unanswered.
            Ui.StopAll();
            return said;
        }
    }
}
