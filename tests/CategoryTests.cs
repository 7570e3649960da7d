/*
 * Drives the main window's category list through its own handlers and checks both the tree and the
 * database afterwards. Each test gets a new MainForm and a course whose number ends in six random
 * hex digits. AddCategory, which the other test classes also use, sets up the StdPaper callback
 * first and then calls bnSubAdd_Click. To edit, a test selects a node and calls the double-click
 * handler with null arguments. Message answers are set up before the handler that asks, and the
 * texts they collect are checked afterwards.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Aga.Controls.Tree;
using MelteVan.Lists;
using MelteVan.TreeHelper;
using PmtSoft.Windows.Forms;
using Xunit;

namespace MelteVan.Tests
{
    /// <summary>Question categories (Danh mục câu hỏi) of the selected course: add, edit, delete.</summary>
    public class CategoryTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so each test has its own main window and
        /// course.
        /// </summary>
        readonly MainForm main;

        public CategoryTests()
        {
            App.Start();
            main = new MainForm();
            main.Show();
            Application.DoEvents();
            // Categories belong to the selected course, so a course is added first. The N format
            // gives 32 hex digits, and the first six keep the number distinct, e.g. CAT3f9a1c.
            CourseTests.AddCourse(main, "CAT" + Guid.NewGuid().ToString("N").Substring(0, 6), "Danh mục");
        }

        public void Dispose()
        {
            Ui.StopAll();
            main.Dispose();
        }

        internal static void AddCategory(MainForm main, string nbr, string descr)
        {
            // The dialog callback is set up before the add handler is called because the fields
            // can only be filled while that dialog is open.
            Ui.OnWindow("StdPaper", f =>
            {
                Ui.Get<Control>(f, "txtNbr").Text = nbr;
                Ui.Get<Control>(f, "txtDescr").Text = descr;
                Ui.Get<PmtMenuButton>(f, "bnOK1").PerformClick();
            });
            Ui.Call(main, "bnSubAdd_Click", null, EventArgs.Empty);
            Ui.StopAll();
        }

        PmtTree Categories
        {
            get { return Ui.Get<PmtTree>(main, "tvSubject"); }
        }

        [Fact]
        public void AddShowsTheCategoryWithNoQuestions()
        {
            AddCategory(main, "C1", "Đại số");

            // Tag holds the SubjectNode behind the tree row, and the assertions read its display
            // values.
            SubjectNode n = PubFuncs.FindNodeFromNbr(Categories, "C1").Tag as SubjectNode;
            Assert.Equal("Đại số", n.Descr);
            // The question count is held as a string, so a new category compares with "0", not 0.
            Assert.Equal("0", n.RealNumOfQuests);
            Assert.Equal(1, DbConnect.Select("Select * From Subject Where SubjectNbr='C1'").Rows.Count);
        }

        [Fact]
        public void EditSavesNumberAndName()
        {
            AddCategory(main, "C2", "Hình học");
            // The double-click handler gets only null arguments, so the node selected here decides
            // which category is edited.
            PubFuncs.FindNodeFromNbr(Categories, "C2").IsSelected = true;
            Ui.OnWindow("StdPaper", f =>
            {
                Ui.Get<Control>(f, "txtNbr").Text = "C2B";
                Ui.Get<Control>(f, "txtDescr").Text = "Hình học không gian";
                Ui.Get<PmtMenuButton>(f, "bnOK1").PerformClick();
            });
            // The StdPaper callback above changes both the number and the name. The database is
            // then queried by the new number.
            Ui.Call(main, "tvSubject_NodeMouseDoubleClick", null, null);

            DataTable t = DbConnect.Select("Select Descr From Subject Where SubjectNbr='C2B'");
            Assert.Equal("Hình học không gian", t.Rows[0]["Descr"]);
            // Changing the number rebuilds the node, so the old number must not be found any more.
            Assert.Null(PubFuncs.FindNodeFromNbr(Categories, "C2"));
            Assert.NotNull(PubFuncs.FindNodeFromNbr(Categories, "C2B"));
        }

        [Fact]
        public void EditOfTheNameKeepsTheCategorysOtherDataAndItsPaperFiles()
        {
            AddCategory(main, "C6", "Tên cũ");
            // After AddCategory, CurPaperID holds the new category's SubjectID. parent is a new
            // GUID, so the ParentID check cannot pass by chance.
            string id = PublicVars.CurPaperID, parent = PubFuncs.GetNewGUID();
            // These columns are not on the dialog. Setting them first lets the test show that a
            // name-only save leaves them as they were.
            DbConnect.ExecSql("Update Subject Set text1='Lớp 10', NoOfQuestions=5, ExecutingTimeAmt=45, ParentID=" + parent + " Where SubjectID=" + id);
            // The paper file carries the category number, which this edit keeps, so the file must
            // still exist afterwards.
            string paper = PublicVars.ExamDir + "_C6_degoc.doc";
            File.WriteAllText(paper, "x");
            PubFuncs.FindNodeFromNbr(Categories, "C6").IsSelected = true;

            var said = Ui.AnswerMessages(DialogResult.OK);
            Ui.OnWindow("StdPaper", f =>
            {
                Ui.Get<Control>(f, "txtDescr").Text = "Tên mới";
                Ui.Get<PmtMenuButton>(f, "bnOK1").PerformClick();
            });
            Ui.Call(main, "tvSubject_NodeMouseDoubleClick", null, null);
            Ui.StopAll();

            DataRow r = DbConnect.Select("Select * From Subject Where SubjectID=" + id).Rows[0];
            // 5 and 45 are boxed ints, so the columns must come back as Int32 for the element-wise
            // comparison to pass. ToGuid converts ParentID so that it compares with the GUID
            // string.
            Assert.Equal(new object[] { "C6", "Tên mới", "Lớp 10", 5, 45, parent },
                         new[] { r["SubjectNbr"], r["Descr"], r["text1"], r["NoOfQuestions"], r["ExecutingTimeAmt"], PubFuncs.ToGuid(r["ParentID"]) });
            Assert.Empty(said);
            Assert.True(File.Exists(paper));
        }

        [Fact]
        public void DeleteCheckRefusesWhenAnySelectedCategoryHasALockedPaper()
        {
            AddCategory(main, "C7", "Không khóa");
            AddCategory(main, "C8", "Có đề khóa");
            // C8 was added last, so CurPaperID is its SubjectID. The locked paper therefore
            // belongs to C8 only.
            DbConnect.ExecSql("Insert Into SwapPaper(PaperID, SubjectID, LockedYN) Values(" + PubFuncs.GetNewGUID() + ", " + PublicVars.CurPaperID + ", True)");
            PubFuncs.FindNodeFromNbr(Categories, "C7").IsSelected = true;
            PubFuncs.FindNodeFromNbr(Categories, "C8").IsSelected = true;

            // Both nodes stay selected. The check must refuse even though only one of them has a
            // locked paper.
            Assert.Equal(2, Categories.SelectedNodes.Count);
            // CheckSubjDel is reached by name, and its object result is cast to bool.
            Assert.False((bool)Ui.Call(main, "CheckSubjDel"));
        }

        [Fact]
        public void DeleteRemovesTheCategoryItsQuestionsAndItsFiles()
        {
            AddCategory(main, "C3", "Xóa");
            string id = PublicVars.CurPaperID;
            // A question row tied to the category makes the delete remove dependent rows too.
            DbConnect.ExecSql("Insert Into Question(QuestionID, QuestionNbr, SubjectID) Values(" + PubFuncs.GetNewGUID() + ", '0001', " + id + ")");
            // The list file is named course_category_DanhSachCauHoi.doc. Deleting C3 must remove
            // it.
            string file = Path.Combine(PublicVars.ExamDir, PublicVars.CurExam + "_C3_DanhSachCauHoi.doc");
            File.WriteAllText(file, "x");
            PubFuncs.FindNodeFromNbr(Categories, "C3").IsSelected = true;

            var asked = Ui.AnswerMessages(DialogResult.Yes);
            Ui.Call(main, "bnSubDelete_Click", null, EventArgs.Empty);
            Ui.StopAll();

            Assert.Contains("Hủy danh mục đã chọn?", asked);
            Assert.Equal(0, DbConnect.Select("Select * From Subject Where SubjectID=" + id).Rows.Count);
            Assert.Equal(0, DbConnect.Select("Select * From Question Where SubjectID=" + id).Rows.Count);
            Assert.False(File.Exists(file));
            Assert.Null(PubFuncs.FindNodeFromNbr(Categories, "C3"));
        }

        [Fact]
        public void AddRefusesAnEmptyNumber()
        {
            var said = Ui.AnswerMessages(DialogResult.OK);
            // The dialog is created directly, so RunCmdDefault validates its empty number box with
            // no handler of MainForm involved.
            using (StdPaper f = new StdPaper())
            {
                f.Show();
                Application.DoEvents();
                Ui.Call(f, "RunCmdDefault");
                // A refused save must not close the dialog with Yes.
                Assert.NotEqual(DialogResult.Yes, f.DialogResult);
            }
            Ui.StopAll();
            // Exactly one message is expected, so no other check may fire before the number check.
            Assert.Equal(new[] { "Mã danh mục không rỗng!" }, said.ToArray());
        }
    }
}
