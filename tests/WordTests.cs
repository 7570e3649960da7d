/*
 * Feeds question documents through the path QEditor uses: the RTF file is opened in a WordControl,
 * an empty Question-shaped table is built, and QUtils.Save fills it. The tests then check the
 * rows, correct answers, messages and refusals that come out. Bodies are slices of
 * Questions.Sample or inline RTF fragments, and Text turns the stored RTF bytes back into plain
 * text for comparison. The last two tests cover ConvertWordToHTML and a Word interop round trip of
 * RTF through WordCommon.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MelteVan.Print;
using MelteVan.Question;
using MelteVan.WordApp;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace MelteVan.Tests
{
    /// <summary>Question documents parsed by QUtils.Save through the Word stand-in; RTF and HTML out of it.</summary>
    public class WordTests : IDisposable
    {
        readonly MainForm main;

        public WordTests()
        {
            App.Start();
            main = new MainForm();
            main.Show();
            System.Windows.Forms.Application.DoEvents();
            // Each test gets its own course, coded WRD plus six GUID hex digits, with one category
            // added to it.
            CourseTests.AddCourse(main, "WRD" + Guid.NewGuid().ToString("N").Substring(0, 6), "Word");
            CategoryTests.AddCategory(main, "W1", "Phân tích");
        }

        public void Dispose()
        {
            Ui.StopAll();
            main.Dispose();
        }

        /// <summary>The part of Questions.Sample from "Câu <paramref name="from"/>:" up to the next question.</summary>
        static string Part(int from)
        {
            string s = Questions.Sample;
            // For example, Part(1) runs from "Câu 1:" to just before "Câu 2:", so it carries its
            // trailing [<br>] separator. For Part(4) there is no "Câu 5:", so b is -1 and the rest
            // of the sample is returned.
            int a = s.IndexOf("Câu " + from + ":"), b = s.IndexOf("Câu " + (from + 1) + ":");
            return b < 0 ? s.Substring(a) : s.Substring(a, b - a);
        }

        /// <summary>The document opened as QEditor opens it, parsed into the table QEditor.SaveNew builds.</summary>
        static DataTable Parse(string body, out string msg)
        {
            using (WordControl w = new WordControl())
            {
                // The control opens NewQuestion.doc first, as QEditor does, and the RTF file is
                // then opened into its document.
                w.Navigate("NewQuestion.doc");
                QEditor.OpenWord(w.oWordDoc, Questions.RtfFile(body));
                // ObjectTable is private, so it is reached by reflection. The query with Where 1=0
                // returns no rows, only the Question columns, and is passed to ObjectTable to get
                // the empty table that QUtils.Save fills.
                DataTable tb = (DataTable)typeof(QEditor).GetMethod("ObjectTable", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { DbConnect.Select("Select * From Question Where 1=0") });
                // Save adds rows to tb and returns its message: empty when nothing was reported,
                // the text of a problem, or "error" when group tags are refused, as the tests
                // below expect.
                msg = QUtils.Save(w.oWordDoc, ref tb);
                return tb;
            }
        }

        /// <summary>The text of RTF bytes as Windows Forms' RichTextBox shows it.</summary>
        internal static string Text(object rtf)
        {
            using (RichTextBox b = new RichTextBox { Rtf = Encoding.GetEncoding(28591).GetString((byte[])rtf) })
                return b.Text.Trim();
        }

        static string Swaps(DataRow r)
        {
            // Joins the four AnswerNSwapYN values with commas, giving for example
            // "True,True,True,False" for question 1, where D is the italic letter.
            return string.Join(",", Enumerable.Range(1, 4).Select(i => r["Answer" + i + "SwapYN"]));
        }

        [Fact]
        public void TwoTaggedQuestionsGiveTwoRows()
        {
            string msg;
            DataTable t = Parse(Part(1) + Part(2), out msg);

            Assert.Equal("", msg);
            Assert.Equal(2, t.Rows.Count);
            DataRow q1 = t.Rows[0], q2 = t.Rows[1];
            Assert.Equal("Thủ đô của Việt Nam là gì?", Text(q1["Question"]));
            Assert.Equal("Hà Nội", Text(q1["Answer1"]));
            Assert.Equal("Cả ba đều sai", Text(q1["Answer4"]));
            // Question 1 has its A underlined, so TheAnswer is 1, and its italic D is expected to
            // give False for Answer4SwapYN.
            Assert.Equal(new object[] { 4, 1, "True,True,True,False" }, new[] { q1["NoOfAnswers"], q1["TheAnswer"], Swaps(q1) });
            Assert.Equal("2 + 2 bằng mấy?", Text(q2["Question"]));
            Assert.Equal(new object[] { 4, 2, "True,True,True,True" }, new[] { q2["NoOfAnswers"], q2["TheAnswer"], Swaps(q2) });
        }

        [Fact]
        public void GroupQuestionGivesItsChildRows()
        {
            string msg;
            DataTable t = Parse(Part(3), out msg);

            Assert.Equal("", msg);
            DataRow g = t.Select("GroupYN=True").Single();
            Assert.Contains("Đọc đoạn văn sau và trả lời các câu hỏi.", Text(g["Question"]));
            Assert.Equal(2, g["NoOfChildren"]);
            DataRow[] c = t.Select("ChildYN=True", "ChildOrderNo");
            Assert.Equal(2, c.Length);
            for (int i = 0; i < 2; i++)
            {
                // Each child links to the group row through ParentID and is numbered 1 and 2 in
                // order. Child i has option i + 1 underlined (A, then B), so TheAnswer equals i +
                // 1 here.
                Assert.Equal(g["QuestionID"], c[i]["ParentID"]);
                Assert.Equal(new object[] { i + 1, 4, i + 1 }, new[] { c[i]["ChildOrderNo"], c[i]["NoOfAnswers"], c[i]["TheAnswer"] });
                Assert.Equal("y", Text(c[i]["Answer2"]));
            }
            Assert.Contains("Câu con thứ hai?", Text(c[1]["Question"]));
        }

        [Fact]
        public void QuestionWithoutBIsReportedAndKeptWithoutChoices()
        {
            string msg;
            DataTable t = Parse(Part(4), out msg);

            Assert.StartsWith("Câu 4: Không thấy lựa chọn B.", msg);
            Assert.Equal(true, t.Rows[0]["SkipAnswersYN"]);
            Assert.Contains("Câu này thiếu lựa chọn B.", Text(t.Rows[0]["Question"]));
        }

        [Fact]
        public void CorrectAnswerFromARedLetterOrTheOptionTag()
        {
            string msg;
            DataTable t = Parse(@"{\colortbl;\red255\green0\blue0;}Câu 1: Màu của lá?\par A. đỏ\par B. vàng\par {\cf1 C}. xanh\par D. tím\par
[<br>]\par Câu 2: Số chẵn?\par A. 1\par B. 3\par C. 5\par D. 8\par [<O a=”D”>]\par", out msg);

            // Question 1 has no underline, but its C is in color 1, red in the color table, giving
            // 3. Question 2 has no marked letter, and its [<O a=”D”>] tag gives 4.
            Assert.Equal(new object[] { 3, 4 }, t.Rows.Cast<DataRow>().Select(r => r["TheAnswer"]).ToArray());
            Assert.Equal("8", Text(t.Rows[1]["Answer4"]));
        }

        [Fact]
        public void NumberWithoutSeparatorAndANonNumericDifficultyAreSaved()
        {
            string msg;
            DataTable t = Parse(@"Câu 1 Viết một bài luận về mùa thu\par", out msg);
            Assert.Contains("Không có các chọn lựa.", msg);
            Assert.Equal(true, Assert.Single(t.Rows.Cast<DataRow>())["SkipAnswersYN"]);

            t = Parse(@"Câu 1: Số chẵn?\par A. 1\par B. 3\par C. 5\par {\ul D}. 8\par [<O d=”x”>]\par", out msg);
            // The difficulty tag holds x, which is not a number, so DiffID stays DBNull while the
            // underlined D still gives 4.
            Assert.Equal(new object[] { 4, DBNull.Value }, new[] { t.Rows[0]["TheAnswer"], t.Rows[0]["DiffID"] });
        }

        [Fact]
        public void WrongGroupTagsAreRefused()
        {
            var said = Ui.AnswerMessages(DialogResult.OK);
            string open, late;
            // The first body opens a group tag that is never closed, and the second puts group
            // tags after question 1 instead of first. Each yields "error", one message box and no
            // rows.
            DataTable t1 = Parse("[<g>]Nhóm 1\\par " + Part(1), out open);
            DataTable t2 = Parse(Part(1) + "[<g>]Nhóm 1[</g>]\\par " + Part(2) + "[<g>]Nhóm 2[</g>]\\par ", out late);
            Ui.StopAll();

            Assert.Equal(new[] { "error", "error" }, new[] { open, late });
            Assert.Equal(new[] { "Ký hiệu nhóm không đúng", "Phải có một ký hiệu nhóm ở vị trí đầu tiên" }, said.ToArray());
            Assert.Equal(0, t1.Rows.Count + t2.Rows.Count);
        }

        [Fact]
        public void ConvertWordToHTMLGivesTheBodyWithVietnameseText()
        {
            string msg;
            DataTable t = Parse(Part(1), out msg);

            string html = PrintCommon.ConvertWordToHTML((byte[])t.Rows[0]["Question"]);

            Assert.Contains("<div class=\"WordSection1\">", html);
            Assert.Contains(">Thủ đô của Việt Nam là gì?</p>", html);
            Assert.DoesNotContain("<body", html);
        }

        [Fact]
        public void RtfRoundTripKeepsTextAndFormatting()
        {
            byte[] rtf = File.ReadAllBytes(Questions.RtfFile(@"{\colortbl;\red255\green0\blue0;}{\b Đậm} {\i nghiêng} {\ul gạch} {\cf1 đỏ}\par"));
            var app = new Word.ApplicationClass();
            object m = Type.Missing;
            Word.Document doc = app.Documents.Add(ref m, ref m, ref m, ref m), back = app.Documents.Add(ref m, ref m, ref m, ref m);

            WordCommon.WriteToWord(doc.Content, rtf);
            byte[] saved = WordCommon.ReadFromWord(doc.Content);
            // Writing the read-back bytes into a second document checks that what ReadFromWord
            // returns can itself be written back with its formatting intact.
            WordCommon.WriteToWord(back.Content, saved);

            Assert.Equal("Đậm nghiêng gạch đỏ", Text(saved));
            Func<string, string> format = w =>
            {
                Word.Range r = back.Content;
                // Finds each word in back's text and reports its formatting as letters: b for
                // bold, i for italic, u for single underline and r for red.
                int i = r.Text.IndexOf(w);
                r.SetRange(i, i + w.Length);
                return (r.Font.Bold != 0 ? "b" : "") + (r.Font.Italic != 0 ? "i" : "")
                    + (r.Font.Underline == Word.WdUnderline.wdUnderlineSingle ? "u" : "") + (r.Font.Color == Word.WdColor.wdColorRed ? "r" : "");
            };
            Assert.Equal(new[] { "b", "i", "u", "r" }, new[] { "Đậm", "nghiêng", "gạch", "đỏ" }.Select(format).ToArray());
        }
    }
}
