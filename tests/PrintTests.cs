/*
 * Opens the question bank window on a new course, a category P1 and Questions.Sample, then checks
 * two outputs: the Word list of questions and the Moodle XML export. Word files are read as plain
 * text through WordTests.Text, and through Word interop for the marking of the right choice. Save
 * dialogs are answered by setting the file name box inside the dialog and clicking its save
 * button. Message texts are collected and compared exactly. A timer started in the constructor
 * closes every form except main and bank every 30 seconds.
 */
extern alias app;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MelteVan.Print;
using MelteVan.Question;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace MelteVan.Tests
{
    /// <summary>SBank's "In danh sách câu hỏi" (PrintBank) and "Xuất Moodle XML" (PrintStdSwap ForWeb) on the sample questions.</summary>
    public class PrintTests : IDisposable
    {
        readonly MainForm main;
        readonly SBank bank;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so it can close forms directly. The
        /// interval is 30000 ms.
        /// </summary>
        readonly Timer guard = new Timer { Interval = 30000 };

        public PrintTests()
        {
            App.Start();
            main = new MainForm();
            main.Show();
            Application.DoEvents();
            // The order matters: the course first, then category P1, so that the sample questions
            // go into P1 as the current category.
            CourseTests.AddCourse(main, "PRN" + Guid.NewGuid().ToString("N").Substring(0, 6), "Tin học");
            CategoryTests.AddCategory(main, "P1", "Mạng máy tính");
            Questions.Add(Questions.Sample);
            bank = new SBank();
            bank.Show();
            Application.DoEvents();
            // a LoadContent that fails leaves its window open (Mono drops exceptions of posted calls): close what is over SBank
            guard.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Except(new Form[] { main, bank }).ToArray()) f.Close(); };
            guard.Start();
        }

        public void Dispose()
        {
            Ui.StopAll();
            // The timer is disposed first, so that its Tick cannot run against the forms disposed
            // next.
            guard.Dispose();
            bank.Dispose();
            main.Dispose();
        }

        [Fact]
        public void PrintBankSavesTheQuestionListWithTheAnswers()
        {
            // The callback closes the message box and cancels the PrintBank dialog, so that
            // bnPrintBank_Click can return. Single throws unless exactly one PrintBank is open.
            var said = Ui.OnWindow("MessageBoxForm", box =>
            {
                box.Close();
                Application.OpenForms.OfType<PrintBank>().Single().DialogResult = DialogResult.Cancel;
            });
            Ui.Call(bank, "bnPrintBank_Click", null, EventArgs.Empty);
            Ui.StopAll();

            // The list file is named course_category_DanhSachCauHoi.doc in the course's exam
            // folder.
            string file = Path.Combine(PublicVars.ExamDir, PublicVars.CurExam + "_P1_DanhSachCauHoi.doc");
            Assert.Equal(new[] { "Đã lưu danh sách câu hỏi vào " + file }, said.ToArray());
            string text = WordTests.Text(File.ReadAllBytes(file));
            // The four choices of a question sit on one line, separated by tabs. A child question
            // carries its group number after an underscore, as 0003_2.
            foreach (string s in new[] { "MẠNG MÁY TÍNH", "0001: Thủ đô của Việt Nam là gì?", "A. Hà Nội\tB. Huế\tC. Đà Nẵng\tD. Cả ba đều sai",
                                         "0002: 2 + 2 bằng mấy?", "Đọc đoạn văn sau", "0003_2: Câu con thứ hai?", "A. x\tB. y\tC. z\tD. t" })
                Assert.Contains(s, text);

            // Documents.Open takes sixteen by-ref object arguments. The file name comes first, no
            // passes false for the second, third, fourth and twelfth, and Type.Missing leaves the
            // rest at their defaults.
            object name = file, no = false, m = Type.Missing;
            Word.Document doc = new Word.ApplicationClass().Documents.Open(ref name, ref no, ref no, ref no, ref m, ref m, ref m, ref m,
                ref m, ref m, ref m, ref no, ref m, ref m, ref m, ref m);
            // marked tests only the first character of the first occurrence of s. A marked choice
            // has a red double underline.
            Func<string, bool> marked = s =>
            {
                Word.Range r = doc.Content;
                int i = r.Text.IndexOf(s);
                r.SetRange(i, i + 1);
                return r.Font.Underline == Word.WdUnderline.wdUnderlineDouble && r.Font.Color == Word.WdColor.wdColorRed;
            };
            // A. Hà Nội and B. 4 are expected to be the marked right answers. B. Huế and A. 3 must
            // stay unmarked.
            Assert.Equal(new[] { true, false, false, true }, new[] { "A. Hà Nội", "B. Huế", "A. 3", "B. 4" }.Select(marked).ToArray());
        }

        [Fact]
        public void ExportMoodleXmlSavesAQuizThroughTheSaveDialog()
        {
            // A new GUID-named temp file keeps runs from reading an older export.
            string xml = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            Ui.OnWindow("DialogForm", f =>
            {
                // The test reaches the dialog object through the form's owner field, then sets its
                // file name box and clicks save.
                object dlg = Ui.Get<object>(f, "owner");
                Ui.Get<ComboBox>(dlg, "fileNameComboBox").Text = xml;
                Ui.Get<Button>(dlg, "openSaveButton").PerformClick();
            });
            var said = Ui.AnswerMessages(DialogResult.OK);
            Ui.Call(bank, "btnExportMoodleXML_Click", null, EventArgs.Empty);
            Ui.StopAll();

            // The message puts a newline between its text and the saved path.
            Assert.Equal(new[] { "Đã lưu tập tin moodle xml\n" + xml }, said.ToArray());
            XElement quiz = XElement.Load(xml);
            Assert.Equal("quiz", quiz.Name.LocalName);
            XElement[] q = quiz.Elements("question").ToArray();
            // The first question element is a category marker whose text is $module$/ followed by
            // the category name.
            Assert.Equal("category", (string)q[0].Attribute("type"));
            Assert.Equal("$module$/Mạng máy tính", (string)q[0].Element("category").Element("text"));
            // the three single questions; the group question goes to the document, as the code does
            Assert.Equal(new[] { "multichoice", "multichoice", "multichoice" }, q.Skip(1).Select(e => (string)e.Attribute("type")).ToArray());
            Func<XElement, string> fractions = e => string.Join(",", e.Elements("answer").Select(a => (string)a.Attribute("fraction")));
            // The right choice gets fraction 100 and the others 0. Question 1's answer is A and
            // question 2's is B.
            Assert.Equal(new[] { "100,0,0,0", "0,100,0,0" }, new[] { fractions(q[1]), fractions(q[2]) });
            Assert.Contains("Thủ đô của Việt Nam là gì?", (string)q[1].Element("questiontext").Element("text"));
            Assert.Contains("<p>Hà Nội</p>", (string)q[1].Element("answer").Element("text"));
            // q[3] is the sample question whose choice B is missing. It is still exported.
            Assert.Contains("Câu này thiếu lựa chọn B.", (string)q[3].Element("questiontext").Element("text"));
        }

        /// <summary>Answers each save dialog of the export with a new file; returns the files.</summary>
        static System.Collections.Generic.List<string> SaveEachXml()
        {
            var files = new System.Collections.Generic.List<string>();
            Ui.OnWindow("DialogForm", f =>
            {
                files.Add(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"));
                object dlg = Ui.Get<object>(f, "owner");
                Ui.Get<ComboBox>(dlg, "fileNameComboBox").Text = files[files.Count - 1];
                Ui.Get<Button>(dlg, "openSaveButton").PerformClick();
            });
            return files;
        }

        [Fact]
        public void ExportWithAStoredTemplateWritesItOverALongerEarlierCopy()
        {
            // The template is stored in PrintTemplate on CnMain and linked to the current
            // category. The app:: alias picks the OleDbParameter type from the assembly referenced
            // under that alias.
            byte[] template = File.ReadAllBytes(Path.Combine(App.ExeDir, "Templates", "QPrintPreview.doc"));
            string id = PubFuncs.GetNewGUID();
            DbConnect.ExecSql("Insert Into PrintTemplate(TemplateID, Descr, Content) Values(" + id + ", 'Mẫu', ?)", DbConnect.CnMain,
                              new app::System.Data.OleDb.OleDbParameter("c", template));
            DbConnect.ExecSql("Update Subject Set TemplateID=" + id + " Where SubjectID=" + PublicVars.CurPaperID);
            string tmp = PublicVars.CurDir + "\\Temp\\tmp.doc";
            // tmp.doc is filled first with 1000 more characters than the template. An export that
            // did not truncate it would leave trailing x characters, and the byte comparison would
            // fail.
            File.WriteAllText(tmp, new string('x', template.Length + 1000));

            SaveEachXml();
            Ui.AnswerMessages(DialogResult.OK);
            Ui.Call(bank, "btnExportMoodleXML_Click", null, EventArgs.Empty);
            Ui.StopAll();

            // The file must match the stored template byte for byte.
            Assert.Equal(template, File.ReadAllBytes(tmp));
        }

        [Fact]
        public void ExportOfTwoPapersSavesAQuizForEach()
        {
            // The first paper's ID is saved before AddCategory makes P2 the current paper.
            string first = PublicVars.CurPaperID;
            CategoryTests.AddCategory(main, "P2", "Hệ điều hành");
            Questions.Add(@"Câu 1: Nhân Linux viết bằng?\par {\ul A}. C\par B. Java\par C. Go\par D. Lisp\par");

            var files = SaveEachXml();
            var said = Ui.AnswerMessages(DialogResult.OK);
            // PrintStdSwap is set up directly with both paper IDs. ForWeb selects the XML export,
            // and each paper asks for its own file.
            bank.ShowForm(new PrintStdSwap { PaperIDs = new[] { first, PublicVars.CurPaperID }, NumPages = 1, ForWeb = true, SwapOrStd = "Std" });
            Ui.StopAll();

            // One saved message is expected per paper.
            Assert.Equal(2, said.Count);
            // The first quiz holds the category marker plus the three single questions of the
            // sample.
            Assert.Equal(4, XElement.Load(files[0]).Elements("question").Count());
            Assert.Contains("Nhân Linux viết bằng?", XElement.Load(files[1]).ToString());
        }
    }
}
