/*
 * Exercises the course list of the main window: add, edit, delete and pack go through MainForm's
 * handlers by name. The validation tests create EExam or SubEditor directly and call
 * RunCmdDefault. Type and AddCourse are shared with the other test classes, which build their
 * course through them. Queries that pass DbConnect.CnMain read the Exam table and a Subject row
 * inserted there. The other queries read ExamInfo and Subject without naming a connection.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Aga.Controls.Tree;
using MelteVan.Exam;
using MelteVan.Lists;
using MelteVan.TreeHelper;
using PmtSoft.Windows.Forms;
using Xunit;

namespace MelteVan.Tests
{
    /// <summary>Courses (Môn học): add, edit, delete and pack from the main window.</summary>
    public class CourseTests : IDisposable
    {
        readonly MainForm main;

        /// <summary>
        /// No course is created here, because each fact adds its own course with a fixed number.
        /// </summary>
        public CourseTests()
        {
            App.Start();
            main = new MainForm();
            main.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Ui.StopAll();
            main.Dispose();
        }

        /// <summary>Types into an EExam text box as a user does (the binding takes the value on leaving).</summary>
        internal static void Type(Form f, string box, string text)
        {
            // Text alone does not reach the bound source until the box is validated. WriteValue
            // pushes each binding at once, so the value is stored without moving focus.
            Control c = Ui.Get<Control>(f, box);
            c.Text = text;
            foreach (Binding b in c.DataBindings)
                b.WriteValue();
        }

        internal static void AddCourse(MainForm main, string nbr, string descr)
        {
            // The EExam callback must be set up before bnExamAdd_Click is called, because it fills
            // the dialog while the dialog is open.
            Ui.OnWindow("EExam", f =>
            {
                Type(f, "dbeExamNbr", nbr);
                Type(f, "dbeDescr", descr);
                // Notes are typed so that the ExamInfo check in
                // AddMakesTheCourseFileAndSelectsTheCourse has a known value.
                Type(f, "dbmmoNotes", "ghi chú");
                Ui.Get<PmtMenuButton>(f, "bnOK1").PerformClick();
            });
            Ui.Call(main, "bnExamAdd_Click", null, EventArgs.Empty);
            Ui.StopAll();
        }

        PmtTree Exams
        {
            get { return Ui.Get<PmtTree>(main, "tvExam"); }
        }

        [Fact]
        public void AddMakesTheCourseFileAndSelectsTheCourse()
        {
            AddCourse(main, "ADD1", "Toán lớp 10");

            // Each course gets a folder named after its number under App.DataDir, holding
            // Data.dat.
            string file = Path.Combine(App.DataDir, "ADD1", "Data.dat");
            Assert.True(File.Exists(file));
            // The new course must become the selected tree node and set CurExamDescr.
            Assert.Equal("ADD1", (Exams.SelectedDataNode as ExamNode).Nbr);
            Assert.Equal("Toán lớp 10", PublicVars.CurExamDescr);
            DataTable info = DbConnect.Select("Select ExamNbr, Descr, Notes From ExamInfo");
            Assert.Equal("ADD1", info.Rows[0]["ExamNbr"]);
            Assert.Equal("ghi chú", info.Rows[0]["Notes"]);
        }

        [Fact]
        public void ADialogIsDisposedOnceItHasClosed()
        {
            Form shown = null;
            // The callback closes the dialog without OK. The check below requires the form to be
            // disposed once closed, not left alive.
            Ui.OnWindow("EExam", f =>
            {
                shown = f;
                f.Close();
            });
            Ui.Call(main, "bnExamAdd_Click", null, EventArgs.Empty);
            Ui.StopAll();

            Assert.True(shown.IsDisposed);
        }

        [Fact]
        public void EditKeepsTheNumberAndSavesNameAndNotes()
        {
            AddCourse(main, "EDIT1", "Tên cũ");
            bool numberLocked = false;
            Ui.OnWindow("EExam", f =>
            {
                // This is read inside the callback, while the edit dialog is open. On edit the
                // number box is expected to be disabled.
                numberLocked = !Ui.Get<Control>(f, "dbeExamNbr").Enabled;
                Type(f, "dbeDescr", "Tên mới");
                Type(f, "dbmmoNotes", "ghi chú mới");
                Ui.Get<PmtMenuButton>(f, "bnOK1").PerformClick();
            });
            // AddCourse leaves the new course selected, so the double-click handler edits EDIT1.
            Ui.Call(main, "tvExam_NodeMouseDoubleClick", null, null);

            Assert.True(numberLocked);
            DataRow r = DbConnect.Select("Select Descr, Notes From Exam Where ExamNbr='EDIT1'", DbConnect.CnMain).Rows[0];
            Assert.Equal("Tên mới", r["Descr"]);
            Assert.Equal("ghi chú mới", r["Notes"]);
            // The tree node must show the new name as well as the Exam row.
            Assert.Equal("Tên mới", (Exams.SelectedDataNode as ExamNode).Descr);
        }

        [Fact]
        public void DeleteAsksThenRemovesTheSelectedCourses()
        {
            AddCourse(main, "DEL1", "Xóa 1");
            var asked = Ui.AnswerMessages(DialogResult.Yes);
            Ui.Call(main, "bnExamDelete_Click", null, EventArgs.Empty);
            Ui.StopAll();

            Assert.Contains("Hủy môn học được chọn?", asked);
            // Exam rows live on the CnMain connection, so the delete is checked there.
            Assert.Equal(0, DbConnect.Select("Select * From Exam Where ExamNbr='DEL1'", DbConnect.CnMain).Rows.Count);
            Assert.Null(PubFuncs.FindNodeFromNbr(Exams, "DEL1"));
        }

        [Fact]
        public void PackLeavesASmallerWorkingFile()
        {
            AddCourse(main, "PACK1", "Nén");
            // Inserting a 200000-character Notes value and deleting it again leaves unused space
            // in Data.dat, so packing has something to reclaim.
            DbConnect.ExecSql("Insert Into Subject(SubjectID, SubjectNbr, Notes) Values(" + PubFuncs.GetNewGUID()
                              + ", 'S1', '" + new string('x', 200000) + "')");
            DbConnect.ExecSql("Delete From Subject");
            string file = Path.Combine(App.DataDir, "PACK1", "Data.dat");
            // The size is taken before packing, so the check below can require the file to shrink.
            long before = new FileInfo(file).Length;

            var said = Ui.AnswerMessages(DialogResult.OK);
            Ui.Call(main, "mnuPack_Click", null, EventArgs.Empty);
            Ui.StopAll();

            // The message counts the packed data files, one here.
            Assert.Contains("Đã tối ưu xong 1 file dữ liệu.", said);
            Assert.True(new FileInfo(file).Length < before);
            // Packing must keep the course's own ExamInfo row.
            Assert.Equal(1, DbConnect.Select("Select * From ExamInfo").Rows.Count);
        }

        [Fact]
        public void SubjectEditKeepsItsQuestionCount()
        {
            string id = PubFuncs.GetNewGUID();
            // The subject is inserted on CnMain with NoOfQuestions 7, a column the editor's name
            // box does not touch.
            DbConnect.ExecSql("Insert Into Subject(SubjectID, SubjectNbr, Descr, NoOfQuestions) Values(" + id + ", 'MON1', 'Toán', 7)", DbConnect.CnMain);
            // SubjectID is set before Show, so the editor loads that row when it opens.
            using (SubEditor f = new SubEditor { SubjectID = id })
            {
                f.Show();
                Application.DoEvents();
                Ui.Get<Control>(f, "txtDescr").Text = "Toán học";
                Ui.Call(f, "RunCmdDefault");
                // A successful save closes the editor with DialogResult.Yes.
                Assert.Equal(DialogResult.Yes, f.DialogResult);
            }

            DataRow r = DbConnect.Select("Select Descr, NoOfQuestions From Subject Where SubjectID=" + id, DbConnect.CnMain).Rows[0];
            // Only Descr may change. The count must stay at 7.
            Assert.Equal(new object[] { "Toán học", 7 }, new[] { r["Descr"], r["NoOfQuestions"] });
        }

        [Fact]
        public void AddRefusesEmptyNumberEmptyNameAndAnExistingNumber()
        {
            AddCourse(main, "DUP1", "Có rồi");
            var said = Ui.AnswerMessages(DialogResult.OK);
            using (EExam f = new EExam())
            {
                f.Show();
                Application.DoEvents();
                // Three saves in a row: first with an empty number, then with a number but no
                // name, then with a number that already exists. Each must give its own message, in
                // this order.
                Ui.Call(f, "RunCmdDefault");
                Type(f, "dbeExamNbr", "NEW1");
                Ui.Call(f, "RunCmdDefault");
                Type(f, "dbeExamNbr", "DUP1");
                Type(f, "dbeDescr", "Trùng");
                Ui.Call(f, "RunCmdDefault");
                Assert.NotEqual(DialogResult.Yes, f.DialogResult);
            }
            Ui.StopAll();

            Assert.Equal(new[] { "Mã kỳ thi không rỗng!", "Tên kỳ thi không rỗng!", "Mã kỳ thi đã có!" }, said.ToArray());
            // All three saves are refused, so no data folder may exist for NEW1.
            Assert.False(Directory.Exists(Path.Combine(App.DataDir, "NEW1")));
        }
    }
}
