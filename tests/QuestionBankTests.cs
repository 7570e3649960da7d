/*
 * Each fact starts from a new course with category B1 holding Questions.Sample. imported keeps the
 * parser messages from that import. Open replaces any earlier SBank with a new one, which also
 * lets a test reload the tree from the database. Commands run through SBank's handlers by name,
 * and editors are answered by callbacks set up before the command that opens them. Results are
 * checked in the Question table through Rows and Row, and in the tree through Find and Node. Top
 * numbers have four digits, and children add _n, as 0003_1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using MelteVan.Question;
using MelteVan.TreeHelper;
using MelteVan.WordApp;
using PmtSoft.Windows.Forms;
using Xunit;

namespace MelteVan.Tests
{
    /// <summary>
    /// The question bank of a category (SBank, "Xem/Sửa & Xuất câu hỏi"): each command through SBank's own
    /// handlers and the editors it opens, on a category holding Questions.Sample; then the parser's refusals.
    /// </summary>
    public class QuestionBankTests : IDisposable
    {
        readonly MainForm main;
        /// <summary>
        /// These are the parser messages from the sample import. The first fact expects exactly
        /// one, about question 4.
        /// </summary>
        readonly List<string> imported;
        /// <summary>
        /// This is not readonly, because Open replaces the window.
        /// </summary>
        SBank bank;

        public QuestionBankTests()
        {
            App.Start();
            main = new MainForm();
            main.Show();
            Application.DoEvents();
            CourseTests.AddCourse(main, "QB" + Guid.NewGuid().ToString("N").Substring(0, 6), "Ngân hàng");
            CategoryTests.AddCategory(main, "B1", "Địa lý và số học");
            // AddCategory leaves B1 as the current paper, so the sample is stored under it.
            imported = Questions.Add(Questions.Sample);
        }

        public void Dispose()
        {
            Ui.StopAll();
            // bank is null when a fact never called Open.
            if (bank != null)
                bank.Dispose();
            main.Dispose();
        }

        void Open()
        {
            // Disposing the earlier window first leaves one SBank open, so that handlers and
            // lookups hit the new tree.
            if (bank != null)
                bank.Dispose();
            bank = new SBank();
            bank.Show();
            // DoEvents lets pending window messages run before the tree is read.
            Application.DoEvents();
        }

        PmtTree Tree
        {
            get { return Ui.Get<PmtTree>(bank, "tvMain"); }
        }

        void Run(string handler)
        {
            Ui.Call(bank, handler, null, EventArgs.Empty);
        }

        TreeNodeAdv Find(string nbr)
        {
            // This searches tvMain by question number, children such as 0003_1 included.
            return PubFuncs.FindNodeFromNbr(Tree, nbr);
        }

        QuestionNode Node(string nbr)
        {
            // The as-cast gives null when the tag is a GroupNode rather than a QuestionNode.
            return Find(nbr).Tag as QuestionNode;
        }

        void Select(string nbr)
        {
            // Setting SelectedNode replaces the selection. Tests add more nodes afterwards through
            // IsSelected.
            Tree.SelectedNode = Find(nbr);
        }

        static string[] Nbrs(IEnumerable<Node> nodes)
        {
            // Each node must be a BaseNode, or the as-cast leaves null and reading Nbr throws.
            return nodes.Select(n => (n as BaseNode).Nbr).ToArray();
        }

        static DataTable Rows(string where)
        {
            // where must begin with " And". Rows come in TestOrderNo order, then by number, the
            // order the tree is saved in.
            return DbConnect.Select("Select * From Question Where SubjectID=" + PublicVars.CurPaperID + where + " Order By TestOrderNo, QuestionNbr");
        }

        static DataRow Row(string nbr)
        {
            // Rows[0] throws when no row matches, which fails the test instead of returning null.
            return Rows(" And QuestionNbr='" + nbr + "'").Rows[0];
        }

        static string Rtf(object bytes)
        {
            // Question texts are stored as RTF bytes. Decoding them as UTF-8 lets Contains search
            // the text.
            return Encoding.UTF8.GetString((byte[])bytes);
        }

        /// <summary>In a QEditor, GroupEditor or AEditor: "Nhập" of the body's RTF file, then "Lưu".</summary>
        static void ImportAndSave(Form editor, string body)
        {
            // Loads the body, written as RTF, into the editor's Word document, then presses the
            // save button.
            QEditor.OpenWord(Ui.Get<WordControl>(editor, "oWeb").oWordDoc, Questions.RtfFile(body));
            Ui.Get<PmtMenuButton>(editor, "bnSave").PerformClick();
        }

        [Fact]
        public void TreeShowsNumbersAnswersSwapsAndTheGroupQuestionWithItsChildren()
        {
            // Only question 4 is reported, and it is still stored, since 0004 shows in the tree.
            Assert.Equal(new[] { "Câu 4: Không thấy lựa chọn B.Lựa chọn thứ 1 không đúng thứ tự." }, imported.ToArray());
            Open();

            QuestionNode[] top = Tree.DataNodes.Cast<QuestionNode>().ToArray();
            Assert.Equal(new[] { "0001", "0002", "0003", "0004" }, Nbrs(top));
            // The group question 0003 has no answer of its own and shows an empty letter.
            Assert.Equal(new[] { "A", "B", "", "A" }, top.Select(n => n.TheAnswer).ToArray());
            QuestionNode q1 = top[0];
            // In question 1, choices 1 to 3 may be swapped; flags 4 and 5 are off.
            Assert.Equal(new[] { true, true, true, false, false }, new[] { q1.A1Swap, q1.A2Swap, q1.A3Swap, q1.A4Swap, q1.A5Swap });
            Assert.Equal(QuestionType.qtSingle, q1.QuestionType);
            Assert.Equal(QuestionType.qtCombo, top[2].QuestionType);
            Assert.Equal(2, top[2].NoOfChildren);
            QuestionNode[] children = top[2].Nodes.Cast<QuestionNode>().ToArray();
            Assert.Equal(new[] { "0003_1", "0003_2" }, Nbrs(children));
            Assert.All(children, c => Assert.Equal(QuestionType.qtChild, c.QuestionType));
            Assert.Equal(new[] { "A", "B" }, children.Select(n => n.TheAnswer).ToArray());
            // Question 4 was reported for a missing choice, so it is marked to skip answers.
            Assert.True(top[3].SkipAnswers);
            Assert.False(top[0].SkipAnswers);

            // The preview follows the selected question and includes its answer line.
            string preview = Ui.Get<RichTextBox>(bank, "txtPreview").Text;
            Assert.Contains("Thủ đô của Việt Nam là gì?", preview);
            Assert.Contains("Đáp án: A", preview);
        }

        [Fact]
        public void AddStoresTheQuestionAndTheMainWindowCountFollows()
        {
            PmtTree categories = Ui.Get<PmtTree>(main, "tvSubject");
            PubFuncs.FindNodeFromNbr(categories, "B1").IsSelected = true;
            var said = Ui.AnswerMessages(DialogResult.OK);
            // The callbacks nest: bnBank_Click opens SBank, its callback sets up the QEditor
            // callback, adds a question, then exits SBank so that bnBank_Click can return.
            Ui.OnWindow("SBank", b =>
            {
                Ui.OnWindow("QEditor", q => ImportAndSave(q, @"Câu 1: Longest river?\par A. Red\par B. Ma\par {\ul C}. Mekong\par D. Da\par"));
                Ui.Call(b, "mnuQuestNew_Click", null, EventArgs.Empty);
                Ui.Call(b, "bnExit_Click", null, EventArgs.Empty);
            });
            Ui.Call(main, "bnBank_Click", null, EventArgs.Empty);
            Ui.StopAll();

            Assert.Empty(said);
            DataRow r = Row("0005");
            Assert.Contains("Longest river?", Rtf(r["Question"]));
            // Choices are numbered from 1, so the underlined C is stored as 3.
            Assert.Equal(3, Convert.ToInt32(r["TheAnswer"]));
            // The new question is ordered after the last sample question.
            Assert.True(Convert.ToInt32(r["TestOrderNo"]) > Convert.ToInt32(Row("0004")["TestOrderNo"]));
            // This is read after SBank has closed, so the main window's node shows the refreshed
            // count.
            Assert.Equal("6", (categories.SelectedDataNode as SubjectNode).RealNumOfQuests);
        }

        [Fact]
        public void AddOfAGroupedDocumentWithATopQuestionSelectedOrdersTheNewRowsInTheirGroups()
        {
            Open();
            Select("0001");
            var said = Ui.AnswerMessages(DialogResult.OK);
            // The two [<g>] blocks each hold one question, so 0005 goes to group 1 and 0006 to
            // group 2.
            Ui.OnWindow("QEditor", q => ImportAndSave(q, @"[<g>]Part one[</g>]\par Câu 5: Five?\par {\ul A}. a\par B. b\par C. c\par D. d\par
[<g>]Part two[</g>]\par Câu 6: Six?\par A. a\par {\ul B}. b\par C. c\par D. d\par"));
            Run("mnuQuestNew_Click");
            Ui.StopAll();

            Assert.Empty(said);
            // Every row, old and new, must end up with a nonzero TestOrderNo.
            Assert.Equal(0, Rows(" And (TestOrderNo Is Null Or TestOrderNo=0)").Rows.Count);
            Assert.Equal(1, Convert.ToInt32(Row("0005")["GroupNo"]));
            Assert.Equal(2, Convert.ToInt32(Row("0006")["GroupNo"]));
            // With groups present, the top level of the tree is group nodes, whose Ids are the
            // group numbers.
            Assert.Equal(new[] { "1", "2" }, Tree.DataNodes.Select(n => n.Id).ToArray());
        }

        [Fact]
        public void EditorShowsItsNumberRowAndDocumentBelowTheTitleHeader()
        {
            using (QEditor q = new QEditor())
            {
                // A new GUID gives the editor a question with no stored row.
                q.QuestionID = PubFuncs.GetNewGUID();
                q.Show();
                Application.DoEvents();
                // The editor's split area must start at or below the bottom of the header panel.
                Assert.True(Ui.Get<SplitContainer>(q, "hSplit").Top >= Ui.Get<Panel>(q, "panelHeader").Bottom);
            }
        }

        [Fact]
        public void EditReparsesTheChangedTextIntoTheSameRow()
        {
            Open();
            // The ID is read before the edit, so the check below can show that the same row was
            // updated.
            object id = Row("0002")["QuestionID"];
            string loaded = null;
            Ui.OnWindow("QEditor", q =>
            {
                loaded = Ui.Get<WordControl>(q, "oWeb").oWordDoc.Content.Text;
                // C is underlined as the new answer, and D is in italics. The assertions expect
                // italic D to clear choice 4's swap flag.
                ImportAndSave(q, @"Câu 2: 3 + 3 = ?\par A. 5\par B. 7\par {\ul C}. 6\par {\i D}. 8\par");
            });
            Select("0002");
            Run("mnuQuestEdit_Click");
            Ui.StopAll();

            Assert.Contains("2 + 2 bằng mấy?", loaded);
            DataRow r = Row("0002");
            Assert.Equal(id, r["QuestionID"]);
            Assert.Contains("3 + 3 = ?", Rtf(r["Question"]));
            Assert.Contains("7", Rtf(r["Answer2"]));
            Assert.False((bool)r["Answer4SwapYN"]);
            // Still six rows, so the edit replaced text in place and added no row.
            Assert.Equal(6, Rows("").Rows.Count);
            Assert.Equal("3 + 3 = ?", Node("0002").Descr);
            Assert.False(Node("0002").A4Swap);
        }

        [Fact]
        public void EditOfTheGroupQuestionKeepsItsChildRows()
        {
            Open();
            object child1 = Row("0003_1")["QuestionID"];
            // (<1>) and (<2>) mark the child questions inside the group question's text.
            Ui.OnWindow("QEditor", q => ImportAndSave(q, @"Câu 3: Read the new text.\par (<1>) First?\par A. x\par B. y\par {\ul C}. z\par D. t\par (<2>) Second?\par {\ul A}. x\par B. y\par C. z\par D. t\par"));
            Select("0003");
            Run("mnuQuestEdit_Click");
            Ui.StopAll();

            Assert.Contains("Read the new text.", Rtf(Row("0003")["Question"]));
            // The child keeps its QuestionID, so its row is updated rather than replaced.
            Assert.Equal(child1, Row("0003_1")["QuestionID"]);
            Assert.Contains("First?", Rtf(Row("0003_1")["Question"]));
            Assert.Contains("Second?", Rtf(Row("0003_2")["Question"]));
            Assert.Equal(6, Rows("").Rows.Count);
        }

        [Fact]
        public void GroupsShowAsGroupNodesAndGroupEditorSavesTheGroupText()
        {
            CategoryTests.AddCategory(main, "B2", "Có nhóm");
            // Two group tags make groups 1 and 2. [<br>] separates questions inside group 1.
            var said = Questions.Add(@"[<g>]Part one[</g>]\par
Câu 1: One?\par {\ul A}. a\par B. b\par C. c\par D. d\par [<br>]\par
Câu 2: Two?\par A. a\par {\ul B}. b\par C. c\par D. d\par
[<g>]Part two[</g>]\par
Câu 3: Three?\par A. a\par B. b\par {\ul C}. c\par D. d\par");
            Assert.Empty(said);
            Open();

            GroupNode[] groups = Tree.DataNodes.Cast<GroupNode>().ToArray();
            // Group node Ids are the group numbers as strings.
            Assert.Equal(new[] { "1", "2" }, groups.Select(g => g.Id).ToArray());
            Assert.Equal("Part one", groups[0].Descr);
            Assert.Equal(new[] { "0001", "0002" }, Nbrs(groups[0].Nodes));
            Assert.Equal(new[] { "0003" }, Nbrs(groups[1].Nodes));

            Ui.OnWindow("GroupEditor", g => ImportAndSave(g, @"Part one: rivers\par"));
            // The first root node is group 1, so the edit opens GroupEditor instead of QEditor.
            Tree.SelectedNode = Tree.Root.Nodes[0];
            Run("mnuQuestEdit_Click");
            Ui.StopAll();

            // The group text is stored per paper and group number in SamplePaperGroup.
            DataTable t = DbConnect.Select("Select Content From SamplePaperGroup Where PaperID=" + PublicVars.CurPaperID + " And GroupNo=1");
            Assert.Contains("Part one: rivers", Rtf(t.Rows[0][0]));
            Assert.Contains("Part one: rivers", Ui.Get<RichTextBox>(bank, "txtPreview").Text);
        }

        [Fact]
        public void DeleteAsksThenRemovesTheSelectedQuestionsWithTheirChildren()
        {
            Open();
            Select("0001");
            // 0001 is selected and 0003 is added. Deleting the group question must take 0003_1 and
            // 0003_2 with it.
            Find("0003").IsSelected = true;
            var asked = Ui.AnswerMessages(DialogResult.OK);
            Run("mnuQuestDelete_Click");
            Ui.StopAll();

            Assert.Equal(new[] { "Hủy các câu hỏi đang chọn?" }, asked.ToArray());
            // Only the unselected questions remain, in stored order.
            Assert.Equal(new[] { "0002", "0004" }, Rows("").Rows.Cast<DataRow>().Select(r => r["QuestionNbr"].ToString()).ToArray());
            Assert.Equal(new[] { "0002", "0004" }, Nbrs(Tree.DataNodes));
        }

        [Fact]
        public void DeleteKeyDeletesAndDoubleClickEdits()
        {
            Open();
            var asked = Ui.AnswerMessages(DialogResult.OK);
            Select("0003_1");
            // Delete on the child 0003_1 must neither ask nor delete. Only the prompt for 0002 is
            // expected, and 0003_1 is still there.
            Ui.Call(Tree, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Select("0002");
            Ui.Call(Tree, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            string editing = null;
            Ui.OnWindow("QEditor", q =>
            {
                // The number box is read and the editor is left through bnExit, so nothing is
                // saved.
                editing = Ui.Get<Control>(q, "dbedQuestionID").Text;
                Ui.Get<PmtMenuButton>(q, "bnExit").PerformClick();
            });
            Select("0004");
            // With 0004 selected, the double-click handler opens the editor for it even with null
            // arguments.
            Ui.Call(bank, "tvMain_NodeMouseDoubleClick", null, null);
            Ui.StopAll();

            Assert.Equal(new[] { "Hủy các câu hỏi đang chọn?" }, asked.ToArray());
            Assert.Equal(0, Rows(" And QuestionNbr='0002'").Rows.Count);
            Assert.Equal(1, Rows(" And QuestionNbr='0003_1'").Rows.Count);
            Assert.Equal("0004", editing);
        }

        [Fact]
        public void InputAnswersThenSaveStoresTheAnswerLettersAndSwapBoxes()
        {
            Open();
            // Answer input mode makes the answer column and the swap check boxes editable.
            Run("bnInputAnswers_Click");
            NodeComboBox answer = Ui.Get<NodeComboBox>(bank, "nTheAnswer");
            Assert.True(answer.EditEnabled);
            Assert.True(Ui.Get<NodeCheckBox>(bank, "nodeCheckBox1").EditEnabled);
            Select("0001");
            // OnEditorShowing fills the drop-down; with four choices that gives A to D.
            Ui.Call(answer, "OnEditorShowing", new System.ComponentModel.CancelEventArgs());
            Assert.Equal(new object[] { "A", "B", "C", "D" }, answer.DropDownItems.Cast<object>().ToArray());
            // One change goes through the node control, the others straight onto the nodes; the
            // save must store both kinds.
            answer.SetValue(Find("0001"), "C");
            Node("0001").A1Swap = false;
            Node("0003_2").TheAnswer = "D";
            Run("bnSaveAnswer_Click");

            Assert.False(answer.EditEnabled);
            // C is stored as 3 and D as 4. Choice 2's swap flag was not touched and must stay
            // true.
            Assert.Equal(3, Convert.ToInt32(Row("0001")["TheAnswer"]));
            Assert.False((bool)Row("0001")["Answer1SwapYN"]);
            Assert.True((bool)Row("0001")["Answer2SwapYN"]);
            Assert.Equal(4, Convert.ToInt32(Row("0003_2")["TheAnswer"]));
        }

        [Fact]
        public void InputAnswersThenCancelRestoresTheStoredAnswers()
        {
            Open();
            Run("bnInputAnswers_Click");
            Node("0002").TheAnswer = "D";
            Node("0002").A2Swap = false;
            // Answering Cancel to the save prompt drops the edits. The nodes are reloaded from the
            // still unchanged row.
            var asked = Ui.AnswerMessages(DialogResult.Cancel);
            Run("bnCancelAnswer_Click");
            Ui.StopAll();

            Assert.Equal(new[] { "Lưu lại đáp án?" }, asked.ToArray());
            Assert.Equal("B", Node("0002").TheAnswer);
            Assert.True(Node("0002").A2Swap);
            Assert.Equal(2, Convert.ToInt32(Row("0002")["TheAnswer"]));
            Assert.False(Ui.Get<NodeComboBox>(bank, "nTheAnswer").EditEnabled);
        }

        [Fact]
        public void DraggedOrderIsSavedAndSurvivesAReload()
        {
            Open();
            TreeNodeAdv[] moved = { Find("0004") };
            // MoveToMain gets the target node 0001 and a DataObject holding the dragged 0004,
            // which lands in front of it.
            Ui.Call(bank, "MoveToMain", Find("0001"), new DragEventArgs(new DataObject(moved), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
            Assert.Equal(new[] { "0004", "0001", "0002", "0003" }, Nbrs(Tree.DataNodes));
            Run("mnuSaveOrder_Click");

            // Saving writes TestOrderNo for each row, and children follow their group question.
            Assert.Equal(new[] { "0004", "0001", "0002", "0003", "0003_1", "0003_2" },
                Rows("").Rows.Cast<DataRow>().Select(r => r["QuestionNbr"].ToString()).ToArray());
            // A new SBank reads the order back from the database.
            Open();
            Assert.Equal(new[] { "0004", "0001", "0002", "0003" }, Nbrs(Tree.DataNodes));
        }

        [Fact]
        public void CtrlShiftCAsksThenClearsEverySwapFlag()
        {
            Open();
            var asked = Ui.AnswerMessages(DialogResult.OK);
            // Ctrl+Shift+C on the tree asks once, then clears all swap flags in the database and
            // on the nodes.
            Ui.Call(Tree, "OnKeyDown", new KeyEventArgs(Keys.C | Keys.Control | Keys.Shift));
            Ui.StopAll();

            // Single fails unless exactly one prompt appeared.
            Assert.StartsWith("Đề thi không cho phép hoán vị lựa chọn?", Assert.Single(asked));
            Assert.Equal(0, Rows(" And (Answer1SwapYN=True Or Answer2SwapYN=True Or Answer3SwapYN=True Or Answer4SwapYN=True)").Rows.Count);
            Assert.False(Node("0001").A1Swap);
            Assert.False(Node("0003_1").A2Swap);
        }

        [Fact]
        public void CustomAnswerEditorSavesAndLoadsTheEssayAnswer()
        {
            Open();
            Select("0001");
            ToolStripMenuItem custom = Ui.Get<ToolStripMenuItem>(bank, "mnuCustomAnswer");
            // The custom answer menu is off for 0001 and on for 0004, the question marked to skip
            // answers.
            Assert.False(custom.Enabled);
            Select("0004");
            Assert.True(custom.Enabled);
            Ui.OnWindow("AEditor", a => ImportAndSave(a, @"Essay answer: one and three.\par"));
            Run("mnuCustomAnswer_Click");
            Ui.StopAll();
            string loaded = null;
            // The second run opens the stored answer again and leaves without saving.
            Ui.OnWindow("AEditor", a =>
            {
                loaded = Ui.Get<WordControl>(a, "oWeb").oWordDoc.Content.Text;
                Ui.Get<PmtMenuButton>(a, "bnExit").PerformClick();
            });
            Run("mnuCustomAnswer_Click");
            Ui.StopAll();

            Assert.Contains("Essay answer: one and three.", Rtf(Row("0004")["CustomAnswer"]));
            Assert.Contains("Essay answer: one and three.", loaded);
        }

        [Fact]
        public void OpenPaperFileSaysWhenMissingAndShowsItWhenPrinted()
        {
            Open();
            // The standard paper file is named course_paper_DECHUAN.doc. No original paper file is
            // created.
            string std = Path.Combine(PublicVars.ExamDir, PublicVars.CurExam + "_" + PublicVars.CurPaper + "_DECHUAN.doc");
            File.Copy(Questions.RtfFile(@"Printed paper\par"), std);
            var said = Ui.AnswerMessages(DialogResult.OK);
            // Both menu items share one handler, and the sender decides which file it opens: the
            // original gives a message, the standard one opens.
            Ui.Call(bank, "mnuOpenFileOrg_Click", Ui.Get<ToolStripMenuItem>(bank, "mnuOpenFileOrg"), EventArgs.Empty);
            Ui.Call(bank, "mnuOpenFileOrg_Click", Ui.Get<ToolStripMenuItem>(bank, "mnuOpenFileStd"), EventArgs.Empty);
            Ui.StopAll();

            Assert.Equal(new[] { "Chưa in đề thi gốc." }, said.ToArray());
            // The opened file shows in a Viewer form whose title holds the file name.
            Form word = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "Viewer");
            Assert.Contains("_DECHUAN.doc", word.Text);
            word.Close();
        }

        [Fact]
        public void ParserRefusesWrongGroupTags()
        {
            // The first text opens a group tag without closing it. The second puts a question
            // before the first group tag.
            var said = Questions.Add(@"[<g>]Part one\par Câu 1: One?\par {\ul A}. a\par B. b\par C. c\par D. d\par");
            said.AddRange(Questions.Add(@"Câu 1: One?\par {\ul A}. a\par B. b\par C. c\par D. d\par
[<g>]Part one[</g>]\par Câu 2: Two?\par {\ul A}. a\par B. b\par C. c\par D. d\par
[<g>]Part two[</g>]\par Câu 3: Three?\par {\ul A}. a\par B. b\par C. c\par D. d\par"));

            Assert.Contains("Ký hiệu nhóm không đúng", said);
            Assert.Contains("Phải có một ký hiệu nhóm ở vị trí đầu tiên", said);
            // Neither text is stored, so the six sample rows remain and no group rows exist.
            Assert.Equal(6, Rows("").Rows.Count);
            Assert.Equal(0, DbConnect.Select("Select * From SamplePaperGroup Where PaperID=" + PublicVars.CurPaperID).Rows.Count);
        }

        [Fact]
        public void ParserReportsMalformedQuestionsAndStoresThemWithoutAnswers()
        {
            // Four faults in one import: no choices, a missing C, a missing child 2, and children
            // with no leading question.
            var said = Questions.Add(@"Câu 5: No choices here.\par [<br>]\par
Câu 6: No C.\par {\ul A}. a\par B. b\par D. d\par [<br>]\par
Câu 7: Children 1 and 3.\par (<1>) One?\par {\ul A}. x\par B. y\par C. z\par D. t\par (<3>) Three?\par {\ul A}. x\par B. y\par C. z\par D. t\par [<br>]\par
(<1>) No lead?\par {\ul A}. x\par B. y\par C. z\par D. t\par (<2>) Two?\par {\ul A}. x\par B. y\par C. z\par D. t\par");

            // All problems come back in one message string.
            string msg = Assert.Single(said);
            Assert.Contains("Câu 5: Không có các chọn lựa.", msg);
            Assert.Contains("Câu 6: Câu hỏi có 2 câu trả lời", msg);
            Assert.Contains("Câu 7: Không tìm thấy Câu hỏi con 2!", msg);
            // The children with no leading question have no "Câu" heading, so they are reported by
            // their stored number 0008.
            Assert.Contains("0008: Không tìm thấy câu dẫn!", msg);
            Assert.True((bool)Row("0005")["SkipAnswersYN"]);
            // Question 6 is stored with two answers, the number the message gives.
            Assert.Equal(2, Convert.ToInt32(Row("0006")["NoOfAnswers"]));
            Assert.True((bool)Row("0007")["SkipAnswersYN"]);
            // None of the faulty imports may leave child rows after 0005.
            Assert.Equal(0, Rows(" And ChildYN=True And QuestionNbr>'0005'").Rows.Count);
        }
    }
}
