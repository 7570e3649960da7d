/*
 * Runs the question-list screen for the current paper. It loads the paper into a tree, shows the
 * selected question's rich text in a read-only preview, and opens editor dialogs to add, edit or
 * delete questions and groups. Drag-and-drop reorders questions in memory and sets a pending flag;
 * the order is written to the Question table only when AskToSaveStd, the save-order menu or form
 * closing calls SaveQuestions. A separate answer-edit mode makes the answer and swap columns
 * editable and writes them back through SaveAnswers. EnableCommands is called after almost every
 * action to recompute which buttons and menu items are usable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using System.IO;
using System.Runtime.InteropServices;
using MelteVan.Print;
using System.Collections;
using System.Collections.ObjectModel;
using MelteVan.TreeHelper;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;
using System.Xml.Linq;

namespace MelteVan.Question
{
    /// <summary>
    /// Form for one paper's question tree; the selected paper, its answer count and whether a
    /// swapped paper already exists are all read from PublicVars, so they must be set before the
    /// form is shown.
    /// </summary>
    public class SBank : FormBase
    {
        /// <summary>
        /// Number of groups for the current paper, read from the Subject table on load. Zero means
        /// questions sit at the top level of the tree; above zero, questions sit under group nodes.
        /// Drag rules, order saving and the first selection all branch on this.
        /// </summary>
        public static int GroupCount = 0;

        /// <summary>
        /// Pending-reorder flag. Drag-drop sets it; AskToSaveStd and SaveQuestions clear it.
        /// </summary>
        private bool IsSwapped
        {
            get
            {
                return isSwapped;
            }
            set
            {
                isSwapped = value;
            }
        }
        private bool isSwapped = false;//true: swap order;

        private System.ComponentModel.IContainer components = null;

        public SBank()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the tree from the database for the current paper, then renumbers the displayed
        /// question order. Any unsaved in-memory reorder or answer edits are lost.
        /// </summary>
        private void LoadPaper()
        {
            tvMain.DataNodes.Clear();
            MelteVan.Sample.SampleCommon.LoadSamplePaper(tvMain, PublicVars.CurPaperID);

            PubFuncs.ReOrderQuest(tvMain);
        }

        /// <summary>
        /// Copies QClass rows for a subject from the main connection into the default connection,
        /// skipping any ClassID the target already has.
        /// </summary>
        public static void SynSubject(string sub)
        {
            DataTable tb = DbConnect.Select(string.Format("Select * From QClass Where SubjectID={0}", sub), DbConnect.CnMain);
            DataTable db = DbConnect.Select(string.Format("Select * From QClass Where SubjectID={0}", sub));

            // The hash holds target ClassIDs, so a row is inserted only once, even if the source
            // lists the same ClassID twice.
            Hashtable hash = new Hashtable();
            foreach (DataRow r in db.Rows)
            {
                hash.Add(r["ClassID"], 0);
            }
            foreach (DataRow r in tb.Rows)
            {
                if (!hash.ContainsKey(r["ClassID"]))
                {
                    try
                    {
                        DbConnect.ExecSql(string.Format("Insert Into QClass(SubjectID,ClassID,ClassNbr,Descr) Values({0},{1},?,?)",
                            PubFuncs.ToGuid(r["SubjectID"]), PubFuncs.ToGuid(r["ClassID"])),
                            new OleDbParameter("ClassNbr", r["ClassNbr"].ToString()),
                            new OleDbParameter("Descr", r["Descr"].ToString()));
                        // Only a successful insert is recorded; a failed insert is swallowed and
                        // not added, so a later source row with that ClassID is tried again.
                        hash.Add(r["ClassID"], 0);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Load sequence: optional class sync, header labels, tree load, group count, first
        /// selection, then a forced selection refresh.
        /// </summary>
        private void QBank_Load(object sender, EventArgs e)
        {
            Program.StartWait(this);
            // cap nhat
            if (this.FullFunction)
            {
                SynSubject(PublicVars.SubParentID);
            }
            lblSubject.Text = PublicVars.CurPaperDescr;
            lblExam.Text = PublicVars.CurExamDescr;

            LoadPaper();
            GroupCount = 0;
            try
            {
                // If the query fails or returns no row, GroupCount stays 0 and the tree is treated
                // as ungrouped.
                GroupCount = (int)DbConnect.Select(string.Format("Select GroupCount From Subject Where SubjectID={0}", PublicVars.CurPaperID)).Rows[0][0];
            }
            catch { }
            this.questID.ToolTipProvider = new TreeHelper.ToolTipProvider();
            // With groups, the first selectable question is the first child of the first group.
            // Without groups, it is the first top-level node. An empty tree selects nothing, so
            // commands are enabled directly in the else branch.
            if (tvMain.DataNodes.Count > 0)
            {
                if (GroupCount > 0)
                {
                    if (tvMain.Root.Nodes[0].Nodes.Count > 0)
                    {
                        tvMain.Root.Nodes[0].Nodes[0].IsSelected = true;
                    }
                }
                else
                {
                    tvMain.Root.Nodes[0].IsSelected = true;
                }
            }
            else
            {
                // chua co cau hoi nao
                EnableCommands();
            }
            Program.StopWait();
            // Called by hand so the preview and command states are refreshed even when no
            // selection event fires.
            tvMain_SelectionChanged(null, null);

            ResetColumns();

            mnuFromBank.Visible = this.FullFunction; mnuFromBankSep.Visible = this.FullFunction;
            nTheAnswer.EditorShowing += new CancelEventHandler(nTheAnswer_EditorShowing);
        }

        private void ResetColumns()
        {
        }

        /// <summary>
        /// Fills the answer drop-down just before its editor opens. Non-combo questions get
        /// NoOfAnswers choices, group rows get no items, and combo questions keep whatever items
        /// were set before.
        /// </summary>
        private void nTheAnswer_EditorShowing(object sender, CancelEventArgs e)
        {
            if (tvMain.SelectedDataNode is QuestionNode)
            {
                if ((tvMain.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtCombo)
                {
                    nTheAnswer.DropDownItems = QEditor.BuildTheAnswerCombo(PublicVars.NoOfAnswers);
                }

            }
            else
            {
                nTheAnswer.DropDownItems = null;
            }
        }

        /// <summary>
        /// Shows a node's stored content. Questions are read from Question by id; groups are read
        /// from SamplePaperGroup by paper id and group number.
        /// </summary>
        private void QuickView(Node n)
        {
            try
            {
                byte[] content;
                if (n is QuestionNode)
                {
                    content = (byte[])DbConnect.ReadImage("Select Content From Question Where QuestionID = " + PubFuncs.ToGuid(n.Id), "Content");
                }
                else
                {
                    content = (byte[])DbConnect.ReadImage("Select Content From SamplePaperGroup Where PaperID = " + PublicVars.CurPaperID + " And GroupNo=" + n.Id, "Content");
                }
                // The blob is decoded as UTF-8 and pasted as rich text, so the control renders the
                // formatting. This overwrites the clipboard.
                string text = new string(Encoding.UTF8.GetChars(content));
                Clipboard.SetData("Rich Text Format", text + "\n");
                txtPreview.Text = "";
                txtPreview.Paste();
                // Non-combo questions also get their answer appended below the text. Any exception
                // ends the preview silently at whatever was already shown.
                if (n is QuestionNode)
                {
                    if ((n as QuestionNode).QuestionType != QuestionType.qtCombo)
                    {
                        txtPreview.AppendText("\n\n***Đáp án: " + (n as QuestionNode).TheAnswer.ToString());
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the question editor for a question, or the group editor for a group, then
        /// refreshes the columns and preview as needed.
        /// </summary>
        private void mnuQuestEdit_Click(object sender, EventArgs e)
        {
            Node n = null;
            if (tvMain.SelectedNode != null)
            {
                n = tvMain.SelectedDataNode;
            }
            if (n != null)
            {
                DialogResult result;
                if (n is QuestionNode)
                {
                    // Kiem tra xem cau hoi da lam de hoan vi chua, neu roi thi han che sua
                    if (PublicVars.HasSwapPaper)
                    {
                        // When a swapped paper exists, the user must confirm before editing
                        // continues.
                        if (PmtSoft.Windows.Forms.MsgBox.Show("Môn thi " + PublicVars.CurPaperDescr + " đã có đề thi hoán vị rồi.\nChỉ được sửa đổi những yếu tố không ảnh hướng đến đề hoán vị.\n Tiếp tục không?",
                            PublicVars.msgTitle,
                            PmtSoft.Windows.Forms.MsgBoxButton.OKCancel,
                            PmtSoft.Windows.Forms.MsgBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    QEditor q = new QEditor();

                    q.CurrentQuestion = n as QuestionNode;
                    q.IsEdited = true;
                    q.QuestionID = n.Id;
                    result = ShowForm(q);
                    tvMain.Refresh();
                }
                else
                {
                    MelteVan.Sample.GroupEditor g = new MelteVan.Sample.GroupEditor();
                    g.GroupNo = n.Id;
                    g.PaperID = PublicVars.CurPaperID;
                    result = ShowForm(g);
                }

                // NoOfAnswers is sampled before CurPaper is reassigned to itself; the columns are
                // reset only if the value read afterwards differs.
                int r = PublicVars.NoOfAnswers;
                PublicVars.CurPaper = PublicVars.CurPaper;

                if (r != PublicVars.NoOfAnswers)
                {
                    ResetColumns();
                }

                // The preview is redrawn only when the dialog reports Yes.
                if (result == DialogResult.Yes)
                {
                    QuickView(tvMain.SelectedDataNode);
                }
            }
        }

        /// <summary>
        /// Deletes every selected question from the database together with its child rows, then
        /// reloads.
        /// </summary>
        private void mnuQuestDelete_Click(object sender, EventArgs e)
        {
            // Settles any pending drag reorder first, while the tree still matches the stored
            // rows.
            AskToSaveStd();
            if (PmtSoft.Windows.Forms.MsgBox.Show("Hủy các câu hỏi đang chọn?",
                        PublicVars.msgTitle,
                        PmtSoft.Windows.Forms.MsgBoxButton.OKCancel,
                        PmtSoft.Windows.Forms.MsgBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (TreeNodeAdv n in tvMain.SelectedNodes)
                {
                    QuestionNode p = n.Tag as QuestionNode;

                    // Removes the question and every row whose ParentID is that question, limited
                    // to the current subject.
                    DbConnect.ExecSql("Delete From Question Where (QuestionID=" + PubFuncs.ToGuid(p.Id) + " Or ParentID=" + PubFuncs.ToGuid(p.Id) + ") And SubjectID=" + PublicVars.CurPaperID, DbConnect.Connection);
                    // Lowers the usage counter on the main connection, but never below zero.
                    DbConnect.ExecSql("Update Question Set Used=Used-1 Where Used is not null And Used>0 And QuestionID=" + PubFuncs.ToGuid(p.Id), DbConnect.CnMain);
                }
                // After the rows are gone, the standard paper's question list is rewritten, the
                // tree is reloaded and commands are refreshed.
                MelteVan.Exam.EStdPaper.SaveQuestions("");
                LoadPaper();
                int r = PublicVars.NoOfAnswers;
                PublicVars.CurPaper = PublicVars.CurPaper;

                if (r != PublicVars.NoOfAnswers)
                {
                    ResetColumns();
                }

                EnableCommands();
            }
        }

        /// <summary>
        /// Builds the question list for the print form. With all set, every non-child question of
        /// the subject is read in QuestionNbr order; otherwise the selected nodes' questions are
        /// used.
        /// </summary>
        private void PrintBank(bool all)
        {
            if (tvMain.SelectedNodes.Count > 0 || all)
            {
                ICollection<TreeNodeAdv> nodes = tvMain.SelectedNodes;

                MelteVan.TreeHelper.QuestionNode[] nList;
                int i;
                QuestionNode n;
                if (!all)
                {
                    nList = new QuestionNode[nodes.Count];
                    i = 0;
                    foreach (TreeNodeAdv node in nodes)
                    {
                        n = node.Tag as QuestionNode;
                        nList[i++] = n;
                    }
                }
                else
                {
                    DataTable t = DbConnect.Select("Select QuestionID, NoOfChildren,SkipAnswersYN From Question Where SubjectId=" +
                         PublicVars.CurPaperID + " And ChildYN=False Order By QuestionNbr");
                    i = 0;
                    nList = new QuestionNode[t.Rows.Count];

                    foreach (DataRow r in t.Rows)
                    {
                        nList[i] = new QuestionNode(PubFuncs.ToGuid(r[0]));
                        try
                        {
                            nList[i].NoOfChildren = (int)r[1];
                        }
                        catch { }
                        try
                        {
                            // SkipAnswers is true only when the stored text is exactly "True"; a
                            // missing or unreadable value leaves the node's default.
                            nList[i].SkipAnswers = (r[2].ToString() == "True");
                        }
                        catch { }
                        i++;
                    }
                }

                MelteVan.Print.PrintBank p = new MelteVan.Print.PrintBank();
                p.printDetail = false;
                p.list = nList;
                ShowForm(p);
            }

        }

        /// <summary>
        /// Gives a TestOrderNo and GroupNo to each top-level question of the paper that has no
        /// order number yet, such as one just added.
        /// </summary>
        public void UpdateQuestions()
        {
            DataTable tb = DbConnect.Select("Select * From Question Where SubjectID=" + PubFuncs.ToGuid(PublicVars.CurPaperID) +
                " And ChildYN=false And (TestOrderNo Is Null Or TestOrderNo=0)");
            DataTable c = null;
            // New numbers start 100 above the current maximum. If the maximum is null, the cast
            // throws and numbering starts at 100.
            int j = 100;
            try
            {
                j += (int)DbConnect.Select("Select max(TestOrderNo) From Question Where SubjectID=" + PubFuncs.ToGuid(PublicVars.CurPaperID)).Rows[0][0];
            }
            catch { };
            // The default group is the group count as text. With more than one group, the group of
            // the selected node is used instead: the group itself, a question's parent, or a child
            // question's grandparent.
            string groupStr = GroupCount.ToString();
            if (GroupCount > 1)
            {
                if (tvMain.SelectedDataNode is MelteVan.TreeHelper.GroupNode)
                {
                    groupStr = tvMain.SelectedDataNode.Id;
                }
                else if (tvMain.SelectedDataNode is MelteVan.TreeHelper.QuestionNode)
                {
                    if ((tvMain.SelectedDataNode as MelteVan.TreeHelper.QuestionNode).QuestionType == QuestionType.qtChild)
                    {
                        if (tvMain.SelectedDataNode.Parent.Parent != null)
                        {
                            groupStr = tvMain.SelectedDataNode.Parent.Parent.Id;
                        }
                    }
                    else if (tvMain.SelectedDataNode.Parent != null)
                    {
                        groupStr = tvMain.SelectedDataNode.Parent.Id;
                    }
                }
            }
            // Each row takes j, and j then moves on by 100. Example: max 300 gives j = 400. A
            // plain question gets 400 and j becomes 500. A group question with children 1, 2, 3
            // gets 500, the children get 501, 502 and 503, and j grows by 200 and then by 100, to
            // 800.
            foreach (DataRow q in tb.Rows)
            {
                try
                {
                    // A row with a positive GroupNo replaces groupStr, and that value stays in
                    // force for the rows after it.
                    int groupNo = (int)q["GroupNo"];
                    if (groupNo > 0)
                    {
                        groupStr = q["GroupNo"].ToString();
                    }
                }
                catch { }
                DbConnect.ExecSql("Update Question Set TestOrderNo=" + j.ToString() + ", GroupNo=" + groupStr +
                    " Where QuestionID=" + PubFuncs.ToGuid(q["QuestionID"]));

                if (q["GroupYN"].ToString() == "True")
                {
                    c = DbConnect.Select("Select * From Question Where ParentID=" + PubFuncs.ToGuid(q["QuestionID"]) +
                        " And SubjectID=" + PublicVars.CurPaperID + " And GroupYN=False Order By ChildOrderNo");
                    foreach (DataRow r in c.Rows)
                    {
                        DbConnect.ExecSql("Update Question Set TestOrderNo=" + (j + (int)r["ChildOrderNo"]).ToString() + ", GroupNo=" + groupStr +
                            " Where QuestionID=" + PubFuncs.ToGuid(r["QuestionID"]) + " And SubjectID=" + PublicVars.CurPaperID);
                    }
                    if (c.Rows.Count > 0)
                    {
                        j += (c.Rows.Count - 1) * 100;
                    }
                }
                j = j + 100;
            }

            // The cached question count is recomputed after numbering.
            PublicVars.RealNumOfQuests = PublicVars.CountQuestions(PublicVars.CurPaperID);
        }

        /// <summary>
        /// Recursively adds one row per question node: display order, group number, question id.
        /// With GroupCount 0 the group is 0; otherwise it is the parent's id, or the grandparent's
        /// id for a child question.
        /// </summary>
        private void SaveQuestions(Collection<Node> nodes, DataTable tb)
        {
            foreach(Node n in nodes)
            {
                if(n is QuestionNode)
                {
                    if (GroupCount == 0)
                    {
                        tb.Rows.Add((n as QuestionNode).IntOrder, 0, new Guid(n.Id));
                    }
                    else
                    {
                        Node group;
                        // A child question sits under its parent question, which sits under the
                        // group, so its group is two levels up.
                        if ((n as QuestionNode).QuestionType == QuestionType.qtChild)
                        {
                            group = n.Parent.Parent;
                        }
                        else
                        {
                            group = n.Parent;
                        }
                        tb.Rows.Add((n as QuestionNode).IntOrder, Convert.ToInt16(group.Id), new Guid(n.Id));
                    }
                }
                SaveQuestions(n.Nodes, tb);
            }
        }

        /// <summary>
        /// Adds a question: works out the next number, opens the editor, then numbers any unordered
        /// rows and reloads.
        /// </summary>
        private void mnuQuestNew_Click(object sender, EventArgs e)
        {
            DataTable t = DbConnect.Select("Select Max(QuestionNbr) From Question Where SubjectID=" + PubFuncs.ToGuid(PublicVars.CurPaperID), DbConnect.Connection);
            int nbr = 0;
            try
            {
                // An empty subject returns null; the conversion throws, and numbering starts from
                // 0.
                nbr = Convert.ToInt16(t.Rows[0][0]);
            }
            catch { }

            // A pending reorder is settled before the new row changes the stored order.
            AskToSaveStd();

            MelteVan.Question.QEditor q = new MelteVan.Question.QEditor();
            q.QuestionID = PubFuncs.GetNewGUID();
            q.dbedQuestionID.Text = PubFuncs.QGetNextNbr(PublicVars.CurPaperID, nbr);
            q.IsEdited = false;
            ShowForm(q);

            // The editor leaves the new question without a TestOrderNo, so it gets one here before
            // the tree is reloaded.
            UpdateQuestions();

            LoadPaper();
            int k = PublicVars.NoOfAnswers;
            PublicVars.CurPaper = PublicVars.CurPaper;

            if (k != PublicVars.NoOfAnswers)
            {
                ResetColumns();
            }

            EnableCommands();
        }

        private void rhSplit_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every key is suppressed, so the preview cannot be edited.
        /// </summary>
        private void txtPreview_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Clears the preview and recomputes commands on every selection change; content is shown
        /// only when exactly one node is selected.
        /// </summary>
        private void tvMain_SelectionChanged(object sender, EventArgs e)
        {
            txtPreview.Text = "";
            EnableCommands();
            if (tvMain.SelectedNodes.Count == 1)
            {
                Node n = tvMain.SelectedDataNode;
                if (n != null)
                {
                    this.QuickView(n);
                }
            }
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// If a reorder is pending, asks whether to save it and saves on Yes. Returns true only
        /// when one was pending. The finally block clears the flag in every case, so declining
        /// drops the pending state.
        /// </summary>
        private bool AskToSaveStd()
        {
            try
            {
                if (IsSwapped)
                {
                    if (PmtSoft.Windows.Forms.MsgBox.Show("Câu hỏi đã được hoán vị, lưu lại?",
                        PublicVars.msgTitle,
                        PmtSoft.Windows.Forms.MsgBoxButton.OKCancel,
                        PmtSoft.Windows.Forms.MsgBoxIcon.Question) == DialogResult.Yes)
                    {
                        SaveQuestions(tvMain.DataNodes);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                IsSwapped = false;
            }
        }
        
        /// <summary>
        /// Applies a drop of the dragged nodes onto the target tree node, then renumbers the
        /// displayed order.
        /// </summary>
        private void MoveToMain(Aga.Controls.Tree.TreeNodeAdv dest, DragEventArgs e)
        {
            BaseNode node = null;
            try
            {
                node = dest.Tag as BaseNode;
            }
            catch { }
            if (node != null)
            {

                // The dragged data is the array put there by QTreeItemDrag.
                TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));
                // Dropped on a group, the nodes are appended as that group's children and the
                // group is expanded.
                if (node is GroupNode)
                {
                    Node n = node;
                    foreach (TreeNodeAdv m in nodes)
                    {
                        n.Nodes.Add(m.Tag as BaseNode);
                    }
                    dest.IsExpanded = true;
                }
                else
                {
                    // Dropped on a child question, the target becomes its parent question, so
                    // children are never inserted among siblings of another level.
                    if (((node as QuestionNode).QuestionType == QuestionType.qtChild))
                    {
                        node = node.Parent as BaseNode;
                    }
                    // so sanh trong cung 1 nfc
                    Collection<Node> list;
                    // The target's sibling list is the tree's top level when it has no parent.
                    if (node.Parent == null)
                    {
                        list = tvMain.DataNodes;
                    }
                    else
                    {
                        list = node.Parent.Nodes;
                    }
                    // The tree selects only within one parent, so checking the first dragged node
                    // covers the whole selection. For a same-parent move, the move is ignored if
                    // every sibling is dragged or the target is itself dragged; otherwise the
                    // dragged nodes are removed before reinsertion.
                    if (node.Parent == (nodes[0].Tag as Node).Parent)
                    {
                        ArrayList sel = new ArrayList(nodes);
                        if (nodes.Length == list.Count || sel.Contains(dest))
                            return;
                        foreach (TreeNodeAdv n in nodes)
                        {
                            list.Remove(n.Tag as Node);
                        }
                    }

                    this.tvMain.Invalidate(true);

                    // The index is read after removal. Example: siblings A, B, C, D with B dropped
                    // on D: removing B leaves A, C, D, D's index is 2, and inserting there gives
                    // A, C, B, D.
                    int insertIndex = node.Index < list.Count ? node.Index : list.Count - 1;
                    foreach (TreeNodeAdv n in nodes)
                    {
                        list.Insert(insertIndex++, n.Tag as Node);
                    }
                }
                // cap nhat lai thu tu cau hoi
                PubFuncs.ReOrderQuest(tvMain);
            }
        }

        /// <summary>
        /// The move happens only in memory; the flag marks it for saving later.
        /// </summary>
        private void tvMain_DragDrop(object sender, DragEventArgs e)
        {

            MoveToMain(this.tvMain.DropPosition.Node, e);
            IsSwapped = true;
        }

        /// <summary>
        /// Allows a move only when the data carries tree nodes. In a grouped tree, it is refused
        /// for a dragged group, a child question, or a missing drop target.
        /// </summary>
        private void tvMain_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(TreeNodeAdv[])) ? DragDropEffects.Move : DragDropEffects.None;
            if(GroupCount != 0)
            {
                Node sourceNode = tvMain.SelectedDataNode;
                TreeNodeAdv node = tvMain.DropPosition.Node;
                if ((sourceNode is GroupNode) || node == null)
                {
                    e.Effect = DragDropEffects.None;
                }
                else if ((sourceNode as QuestionNode).QuestionType == QuestionType.qtChild)
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// Dragging is disabled entirely once a swapped paper exists.
        /// </summary>
        private void tvMain_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (!PublicVars.HasSwapPaper)
            {
                QTreeItemDrag(tvMain);
            }
        }

        /// <summary>
        /// Starts a move only when the selected node is a question that is not a child question.
        /// </summary>
        private void QTreeItemDrag(Aga.Controls.Tree.PmtTree tree)
        {
            if (tree.SelectedDataNode is QuestionNode)
            {
                if ((tree.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtChild)
                {
                    // The selection is copied into the array type that DragOver and MoveToMain
                    // expect.
                    TreeNodeAdv[] nodes = new TreeNodeAdv[tree.SelectedNodes.Count];
                    tree.SelectedNodes.CopyTo(nodes, 0);
                    tree.DoDragDrop(nodes, DragDropEffects.Move);
                }
            }
        }

        private void bnPrintBank_Click(object sender, EventArgs e)
        {
            PrintBank(true);
        }

        /// <summary>
        /// On close, unsaved answers are offered for saving first. Then a pending reorder is
        /// offered for saving; if there is none and the stored order check fails, the order is
        /// saved without asking.
        /// </summary>
        private void QBank_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (AnswerModified)
            {
                if (PmtSoft.Windows.Forms.MsgBox.Show("Đang sửa đáp án. Có lưu lại?",
                    PublicVars.msgTitle,
                    PmtSoft.Windows.Forms.MsgBoxButton.OKCancel,
                    PmtSoft.Windows.Forms.MsgBoxIcon.Question) == DialogResult.Yes)
                {
                    SaveAnswers(tvMain.DataNodes);
                }
            }
            Program.StartWait(this);
            if (IsSwapped)
            {
                AskToSaveStd();
            }
            else if (!CheckOrder())
            {
                SaveQuestions(tvMain.DataNodes);
            }
            Program.StopWait();
        }

        /// <summary>
        /// Switches between normal mode (true) and answer-edit mode (false). Normal mode shows the
        /// command buttons and the context menu. Edit mode shows Save and Cancel and makes the
        /// answer and swap columns editable.
        /// </summary>
        private void SetVisibleButton(bool set)
        {
            bnQuestAdd.Visible = set;
            bnQuestDelete.Visible = set;
            bnQuestEdit.Visible = set;
            bnInputAnswers.Visible = set;
            bnPrintBank.Visible = set;
            btnExportMoodleXML.Visible = set;
            bnExit.Visible = set;
            if (set)
            {
                tvMain.ContextMenuStrip = popupQuest;
            }
            else
            {
                tvMain.ContextMenuStrip = null;
            }

            // Swap checkboxes stay read-only in edit mode while a swapped paper exists.
            bnSaveAnswer.Visible = !set;
            bnCancelAnswer.Visible = !set;
            nTheAnswer.EditEnabled = !set;
            nodeCheckBox1.EditEnabled = !set && !PublicVars.HasSwapPaper;
            nodeCheckBox2.EditEnabled = !set && !PublicVars.HasSwapPaper;
            nodeCheckBox3.EditEnabled = !set && !PublicVars.HasSwapPaper;
            nodeCheckBox4.EditEnabled = !set && !PublicVars.HasSwapPaper;
            nodeCheckBox5.EditEnabled = !set && !PublicVars.HasSwapPaper;
            // Removing the handler before adding it keeps one subscription per checkbox, however
            // often the mode is switched.
            nodeCheckBox1.CheckStateChanged -= nodeCheckBox1_CheckStateChanged;
            nodeCheckBox1.CheckStateChanged += new EventHandler<TreePathEventArgs>(nodeCheckBox1_CheckStateChanged);
            nodeCheckBox2.CheckStateChanged -= nodeCheckBox1_CheckStateChanged;
            nodeCheckBox2.CheckStateChanged += new EventHandler<TreePathEventArgs>(nodeCheckBox1_CheckStateChanged);
            nodeCheckBox3.CheckStateChanged -= nodeCheckBox1_CheckStateChanged;
            nodeCheckBox3.CheckStateChanged += new EventHandler<TreePathEventArgs>(nodeCheckBox1_CheckStateChanged);
            nodeCheckBox4.CheckStateChanged -= nodeCheckBox1_CheckStateChanged;
            nodeCheckBox4.CheckStateChanged += new EventHandler<TreePathEventArgs>(nodeCheckBox1_CheckStateChanged);
            nodeCheckBox5.CheckStateChanged -= nodeCheckBox1_CheckStateChanged;
            nodeCheckBox5.CheckStateChanged += new EventHandler<TreePathEventArgs>(nodeCheckBox1_CheckStateChanged);
        }

        /// <summary>
        /// Shared by all five swap checkboxes; any toggle marks the answers as changed.
        /// </summary>
        private void nodeCheckBox1_CheckStateChanged(object sender, TreePathEventArgs e)
        {
            AnswerModified = true;
        }

        /// <summary>
        /// Marks answer edits as unsaved. It is set as soon as edit mode opens, so closing the form
        /// asks even if nothing was changed.
        /// </summary>
        private bool AnswerModified = false;
        private void bnInputAnswers_Click(object sender, EventArgs e)
        {
            AnswerModified = true;
            SetVisibleButton(false);
            if (PublicVars.HasSwapPaper)
            {
                PmtSoft.Windows.Forms.MsgBox.Show("Môn thi đã tạo đề hoán vị rồi, chỉ sửa đáp án, không cho sửa các hoán vị.\nMuốn sửa các hoán vị, hãy hủy đề hoán vị trước.",
                    PublicVars.msgTitle);
            }
        }
        
        /// <summary>
        /// Recursively writes each non-combo question's answer and its five swap flags from the
        /// tree to the Question table.
        /// </summary>
        private void SaveAnswers(Collection<Node> nodes)
        {
            foreach (Node n in nodes)
            {
                if (n is QuestionNode)
                {
                    if ((n as QuestionNode).QuestionType != QuestionType.qtCombo)
                    {
                        // The answer is converted by QUtils.ChangeToInt before storing; the swap
                        // flags are written as the boolean text of the node properties.
                        DbConnect.ExecSql("Update Question Set"
                            + " TheAnswer=" + QUtils.ChangeToInt((n as QuestionNode).TheAnswer).ToString()
                            + ",Answer1SwapYN=" + (n as QuestionNode).A1Swap.ToString()
                            + ",Answer2SwapYN=" + (n as QuestionNode).A2Swap.ToString()
                            + ",Answer3SwapYN=" + (n as QuestionNode).A3Swap.ToString()
                            + ",Answer4SwapYN=" + (n as QuestionNode).A4Swap.ToString()
                            + ",Answer5SwapYN=" + (n as QuestionNode).A5Swap.ToString()
                            + " Where QuestionID=" + PubFuncs.ToGuid(n.Id));
                    }
                }
                SaveAnswers(n.Nodes);
            }
        }

        /// <summary>
        /// Saves from the in-memory tree, then returns to normal mode.
        /// </summary>
        private void bnSaveAnswer_Click(object sender, EventArgs e)
        {
            AnswerModified = false;
            SaveAnswers(tvMain.DataNodes);
            SetVisibleButton(true);
            EnableCommands();
        }

        /// <summary>
        /// Leaving edit mode with changes asks whether to save. Yes goes through the save handler,
        /// which also restores normal mode; No reloads the paper to discard the in-memory edits.
        /// </summary>
        private void bnCancelAnswer_Click(object sender, EventArgs e)
        {
            if (AnswerModified)
            {
                if (PmtSoft.Windows.Forms.MsgBox.Show("Lưu lại đáp án?",
                PublicVars.msgTitle,
                PmtSoft.Windows.Forms.MsgBoxButton.OKCancel,
                PmtSoft.Windows.Forms.MsgBoxIcon.Question) == DialogResult.Yes)
                {
                    bnSaveAnswer_Click(null, null);
                    return;
                }
                else
                {
                    LoadPaper();
                }
            }
            AnswerModified = false;

            SetVisibleButton(true);
            EnableCommands();
        }

        /// <summary>
        /// Shared by both open-file menu items; the sender picks the file suffix.
        /// </summary>
        private void mnuOpenFileOrg_Click(object sender, EventArgs e)
        {
            // The path is held as an object because the Word interop Open call takes its arguments
            // by reference. Example: exam "E1", paper "P2" with the first menu item gives
            // "E1_P2_DEGOC.doc" in the exam folder.
            object f = Path.Combine(PublicVars.ExamDir, PublicVars.CurExam + "_" + PublicVars.CurPaper);
            if (sender.Equals(mnuOpenFileOrg))
            {
                f += "_DEGOC.doc";
            }
            else
            {
                f += "_DECHUAN.doc";
            }
            if (File.Exists(f.ToString()))
            {
                Microsoft.Office.Interop.Word.ApplicationClass app = new Microsoft.Office.Interop.Word.ApplicationClass();
                app.Visible = true;
                object format = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument;
                object missing = Type.Missing;
                try
                {
                    app.Documents.Open(ref f, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref format, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                }
                catch
                {
                    // If the full Open call throws, the older open method is tried with the same
                    // file and format.
                    app.Documents.OpenOld(ref f, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref format);
                }
            }
            else
            {
                PmtSoft.Windows.Forms.MsgBox.Show("Chưa in đề thi " + (sender.Equals(mnuOpenFileOrg)?"gốc.":"chuẩn."), PublicVars.msgTitle);                
            }
        }

        /// <summary>
        /// Delete key goes through the same delete handler, but only for a selected non-child
        /// question and only when no swapped paper exists.
        /// </summary>
        private void tvMain_DeleteKeyDown(object sender, EventArgs e)
        {
            if (!PublicVars.HasSwapPaper)
            {
                if (tvMain.SelectedDataNode is QuestionNode)
                {
                    if ((tvMain.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtChild)
                    {
                        mnuQuestDelete_Click(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Looks only at top-level nodes: true if one is a question or has any children. Example: a
        /// tree holding one empty group returns false.
        /// </summary>
        private bool HasQuestion()
        {
            if (tvMain.DataNodes.Count == 0)
            {
                return false;
            }
            else
            {
                foreach (Node n in tvMain.DataNodes)
                {
                    if (n is QuestionNode)
                    {
                        return true;
                    }
                    if (n.Nodes.Count > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Starts from a baseline with most commands off, then turns them back on according to the
        /// tree contents and the current selection.
        /// </summary>
        private void EnableCommands()
        {
            bnQuestAdd.Enabled = !PublicVars.HasSwapPaper;
            mnuQuestAdd.Enabled = !PublicVars.HasSwapPaper;
            bnQuestDelete.Enabled = !PublicVars.HasSwapPaper;
            mnuQuestDelete.Enabled = !PublicVars.HasSwapPaper;
            bnQuestEdit.Enabled = false;
            mnuQuestEdit.Enabled = false;
            bnInputAnswers.Enabled = false;
            mnuInputAnswers.Enabled = false;
            bnPrintBank.Enabled = false;
            mnuPrintBank.Enabled = false;
            this.btnExportMoodleXML.Enabled = false;
            mnuOpenFileOrg.Enabled = false;
            mnuOpenFileStd.Enabled = false;
            // Bank import needs a nonzero bank count, and save-order needs at least one question.
            mnuFromBank.Enabled = PublicVars.BankCount > 0;
            mnuSaveOrder.Enabled = PublicVars.NumOfQuests > 0;

            if (HasQuestion())
            {
                if (tvMain.SelectedNodes.Count == 1)
                {
                    if (tvMain.SelectedDataNode is GroupNode)
                    {
                        bnQuestEdit.Enabled = true;
                        mnuQuestEdit.Enabled = true;
                        mnuQuestDelete.Enabled = false;
                        bnQuestDelete.Enabled = false;
                    }
                    else if ((tvMain.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtChild)
                    {
                        bnQuestEdit.Enabled = true;
                        mnuQuestEdit.Enabled = true;
                    }                    
                    // The custom-answer item is updated only for a single selection; other
                    // selections leave its previous state.
                    this.mnuCustomAnswer.Enabled = (tvMain.SelectedDataNode is QuestionNode) && 
                        (tvMain.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtCombo && 
                        (tvMain.SelectedDataNode as QuestionNode).SkipAnswers && 
                        Program.HasCustomAnswer;
                }
                else if (tvMain.SelectedNode == null)
                {
                    bnQuestDelete.Enabled = false;
                    mnuQuestDelete.Enabled = false;
                }
                bnInputAnswers.Enabled = true;
                mnuInputAnswers.Enabled = true;
                bnPrintBank.Enabled = true;
                mnuPrintBank.Enabled = true;
                this.btnExportMoodleXML.Enabled = true;
                mnuOpenFileOrg.Enabled = true;
                mnuOpenFileStd.Enabled = true;
                // A child question cannot be deleted on its own, whatever else is selected.
                if (tvMain.SelectedDataNode is QuestionNode)
                {
                    if ((tvMain.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtChild)
                    {
                        bnQuestDelete.Enabled = false;
                        mnuQuestDelete.Enabled = false;
                    }
                }
            }
            else
            {
                bnQuestDelete.Enabled = false;
                mnuQuestDelete.Enabled = false;
                bnQuestEdit.Enabled = false;
                mnuQuestEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes every question row under the given nodes, with its child rows, recursing through
        /// groups.
        /// </summary>
        private void DeleteAll(Collection<Node> nodes)
        {
            foreach (Node n in nodes)
            {
                if (n is QuestionNode)
                {
                    DbConnect.ExecSql("Delete From Question Where (QuestionID=" + PubFuncs.ToGuid(n.Id) + " Or ParentID=" + PubFuncs.ToGuid(n.Id) + ") And SubjectID=" + PublicVars.CurPaperID, DbConnect.Connection);
                }
                else
                {
                    DeleteAll(n.Nodes);
                }
            }
        }

        /// <summary>
        /// Double-click edits the selected group or question; child questions are ignored.
        /// </summary>
        private void tvMain_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            if (tvMain.SelectedDataNode is QuestionNode)
            {
                if ((tvMain.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtChild)
                {
                    return;
                }
            }
            this.mnuQuestEdit_Click(null, null);
        }

        private void tvMain_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Keeps each header label as wide as the pane below it.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            lblExam.Width = tvMain.Width;
            lblSubject.Width = txtPreview.Width;
        }

        // Kiem tra xem da hoan vi chua
        private bool CheckOrder()
        {
            // The stored order counts as complete only if every question number from 1 to
            // RealNumOfQuests has a row for this paper. Example: count 3 with rows 1 and 3 returns
            // false at 2. A count of 0 returns true.
            DataTable tb = DbConnect.Select("Select * From ____ExportDapan Where mamon=?", new OleDbParameter("mamon", "" + PublicVars.CurPaper));

            for (int i = 1; i <= PublicVars.RealNumOfQuests; i++)
            {
                if (tb.Select("cauhoi=" + i.ToString()).Length == 0)
                {
                    return false;
                }
            }
            return true;
        }

        bool handled = false;
        private void QBank_KeyDown(object sender, KeyEventArgs e)
        {
            handled = e.Control;
        }

        /// <summary>
        /// Ctrl+Shift+C outside answer-edit mode turns off answer swapping for the whole paper.
        /// </summary>
        private void tvMain_KeyDown(object sender, KeyEventArgs e)
        {
            handled = e.Control;
            if (!AnswerModified)
            {
                if (e.Control && e.Shift && (((char)e.KeyValue).ToString()).ToLower() == "c")
                {
                    // A pending reorder is settled before the bulk update and reload replace the
                    // tree.
                    if (IsSwapped)
                    {
                        AskToSaveStd();
                    }
                    if (PublicVars.HasSwapPaper)
                    {
                        PmtSoft.Windows.Forms.MsgBox.Show("Đề thi đã có đề hoán vị, không sửa được!",
                            PublicVars.msgTitle);
                    }
                    else if (PmtSoft.Windows.Forms.MsgBox.Show("Đề thi không cho phép hoán vị lựa chọn?\nLưu ý, khi đồng ý thì không thể phục hồi. Tiếp tục?",
                            PublicVars.msgTitle,
                            PmtSoft.Windows.Forms.MsgBoxButton.OKCancel,
                            PmtSoft.Windows.Forms.MsgBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Clears all five swap flags for every question of the subject, then
                        // reloads to show the change.
                        DbConnect.ExecSql("Update Question Set Answer1SwapYN=False,Answer2SwapYN=False,Answer3SwapYN=False,Answer4SwapYN=False,Answer5SwapYN=False Where SubjectID=" + PublicVars.CurPaperID);
                        LoadPaper();
                    }
                }
            }
        }

        private void bnExportCard_Click(object sender, EventArgs e)
        {
        }

        private void bnPrintCardAnswers_Click(object sender, EventArgs e)
        {
        }

        private void mnuFromBank_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the custom-answer editor for the selected question's id.
        /// </summary>
        private void mnuCustomAnswer_Click(object sender, EventArgs e)
        {
            MelteVan.QBank.AEditor q = new MelteVan.QBank.AEditor();
            q.QuestionID = PubFuncs.ToGuid(tvMain.SelectedDataNode.Id);


            ShowForm(q);
        }

        private void SBank_KeyPress(object sender, KeyPressEventArgs e)
        {
            handled = false;
        }

        /// <summary>
        /// Writes the in-memory order and group of every question to TestOrderNo and GroupNo in one
        /// adapter update, then clears the pending flag and recounts the questions.
        /// </summary>
        private void SaveQuestions(Collection<Node> nodes)
        {
            DataTable tb = new DataTable("Question");
            tb.Columns.Add("OrderNo", typeof(System.Int32));
            tb.Columns.Add("GroupNo", typeof(System.Int32));
            tb.Columns.Add("Quest", typeof(System.Guid));

            // OleDb parameters are positional, so they are added in the order of the ? marks:
            // order, group, id.
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.UpdateCommand = new OleDbCommand("Update Question Set TestOrderNo=?, GroupNo=? Where QuestionID=?", DbConnect.Connection);
            da.UpdateCommand.Parameters.Add("0", System.Data.OleDb.OleDbType.Integer, 0, "OrderNo");
            da.UpdateCommand.Parameters.Add("1", System.Data.OleDb.OleDbType.Integer, 0, "GroupNo");
            da.UpdateCommand.Parameters.Add("2", System.Data.OleDb.OleDbType.Guid, 0, "Quest");

            var m = da.TableMappings.Add(tb.TableName, tb.TableName);
            m.ColumnMappings.Add("TestOrderNo", "OrderNo");
            m.ColumnMappings.Add("GroupNo", "GroupNo");
            m.ColumnMappings.Add("QuestionID", "Quest");

            SaveQuestions(nodes, tb);
            // Rows are accepted and then marked modified, so the adapter sends UPDATE statements
            // instead of needing an insert command.
            tb.AcceptChanges();
            foreach (DataRow r in tb.Rows)
            {
                r.SetModified();
            }
            da.Update(tb);
            IsSwapped = false;
            PublicVars.RealNumOfQuests = PublicVars.CountQuestions(PublicVars.CurPaperID);
        }

        /// <summary>
        /// Saves the displayed order behind a wait indicator.
        /// </summary>
        private void mnuSaveOrder_Click(object sender, EventArgs e)
        {
            PmtSoft.Windows.Forms.WaitForm.StartWait(this);
            SaveQuestions(tvMain.DataNodes);
            PmtSoft.Windows.Forms.WaitForm.StopWait();
        }
        
        /// <summary>
        /// Opens the standard-paper print form for the current paper only, with one page and ForWeb
        /// set.
        /// </summary>
        private void btnExportMoodleXML_Click(object sender, EventArgs e)
        {
            ShowForm(new MelteVan.Print.PrintStdSwap() { PaperIDs = new string[] { PublicVars.CurPaperID }, NumPages = 1, ForWeb = true, SwapOrStd = "Std" });
        }

        /// <summary>
        /// Builds one multichoice question element: name, HTML question text wrapped in CDATA,
        /// empty feedback blocks, grade 1, no penalty, single answer, shuffled answers, "abc"
        /// numbering, and exactly four answer elements, each with its fraction as given.
        /// </summary>
        private XElement createQuestionNode(string name, string text, string answer1, int fraction1, string answer2, int fraction2, string answer3, int fraction3, string answer4, int fraction4)
        {
            return new XElement("question", 
                    new XAttribute("type", "multichoice"), new XElement("name", new XElement("text", name)),
                    new XElement("questiontext", new XAttribute("format", "html"), new XElement("text", new XCData(text))),
                    new XElement("generalfeedback", new XAttribute("format", "html"), new XElement("text")),
                    new XElement("defaultgrade", (double)1),
                    new XElement("penalty", (double)0),
                    new XElement("hidden", (double)0),
                    new XElement("single", true),
                    new XElement("shuffleanswers", true),
                    new XElement("answernumbering", "abc"),
                    new XElement("correctfeedback", new XAttribute("format", "html"), new XElement("text")),
                    new XElement("partiallycorrectfeedback", new XAttribute("format", "html"), new XElement("text")),
                    new XElement("incorrectfeedback", new XAttribute("format", "html"), new XElement("text")),
                    new XElement("answer", new XAttribute("fraction", fraction1), new XAttribute("format", "moodle_auto_format"), new XElement("text", answer1), 
                        new XElement("feedback", new XAttribute("format", "html"), new XElement("text"))),
                    new XElement("answer", new XAttribute("fraction", fraction2), new XAttribute("format", "moodle_auto_format"), new XElement("text", answer2),
                        new XElement("feedback", new XAttribute("format", "html"), new XElement("text"))),
                    new XElement("answer", new XAttribute("fraction", fraction3), new XAttribute("format", "moodle_auto_format"), new XElement("text", answer3),
                        new XElement("feedback", new XAttribute("format", "html"), new XElement("text"))),
                    new XElement("answer", new XAttribute("fraction", fraction4), new XAttribute("format", "moodle_auto_format"), new XElement("text", answer4),
                        new XElement("feedback", new XAttribute("format", "html"), new XElement("text")))
                    );
        }

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only during explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
            this.lblExam = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tvMain = new Aga.Controls.Tree.PmtTree();
            this.popupQuest = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFromBank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFromBankSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuestAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuestDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuestEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCustomAnswer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInputAnswers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintBank = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOpenFileOrg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOpenFileStd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSaveOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.questID = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nTheAnswer = new Aga.Controls.Tree.NodeControls.NodeComboBox();
            this.nodeCheckBox1 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox2 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox3 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox4 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox5 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPreview = new System.Windows.Forms.RichTextBox();
            this.useInTest = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.useInExam = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bnExit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnPrintOpt = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.btnExportMoodleXML = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnPrintBank = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnInputAnswers = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnQuestDelete = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnQuestEdit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnQuestAdd = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnSaveAnswer = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnCancelAnswer = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.popupQuest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-1, 579);
            this.LineLabel.Visible = false;
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(944, 20);
            this.shadow.Text = "Danh sách câu hỏi";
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
            this.panelHeader.BackColor = System.Drawing.Color.Azure;
            this.panelHeader.Size = new System.Drawing.Size(944, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 575);
            this.stInfo.Size = new System.Drawing.Size(944, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 824;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(944, 20);
            this.lblTitle.Text = "Danh sách câu hỏi";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblExam
            // 
            this.lblExam.BackColor = System.Drawing.Color.White;
            this.lblExam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExam.ForeColor = System.Drawing.Color.Red;
            this.lblExam.Location = new System.Drawing.Point(1, 21);
            this.lblExam.Name = "lblExam";
            this.lblExam.Size = new System.Drawing.Size(353, 25);
            this.lblExam.TabIndex = 3;
            this.lblExam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-2, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Môn học đang xử lý";
            // 
            // tvMain
            // 
            this.tvMain.AllowDrop = true;
            this.tvMain.BackColor = System.Drawing.Color.White;
            this.tvMain.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn1.BgColor = System.Drawing.Color.White;
            treeColumn1.Header = "Câu";
            treeColumn2.BgColor = System.Drawing.Color.White;
            treeColumn2.Header = "Mã câu hỏi";
            treeColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn2.Width = 140;
            treeColumn3.BgColor = System.Drawing.Color.White;
            treeColumn3.Header = "Đáp án";
            treeColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn3.Width = 130;
            this.tvMain.Columns.Add(treeColumn1);
            this.tvMain.Columns.Add(treeColumn2);
            this.tvMain.Columns.Add(treeColumn3);
            this.tvMain.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvMain.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvMain.ContextMenuStrip = this.popupQuest;
            this.tvMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvMain.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvMain.ForeColor = System.Drawing.Color.Navy;
            this.tvMain.FullRowSelect = true;
            this.tvMain.GridLineColor = System.Drawing.Color.LightGray;
            this.tvMain.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvMain.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.Location = new System.Drawing.Point(0, 59);
            this.tvMain.MainColumn = 1;
            this.tvMain.Model = treeModel1;
            this.tvMain.Name = "tvMain";
            this.tvMain.NodeControls.Add(this.nodeTextBox1);
            this.tvMain.NodeControls.Add(this.questID);
            this.tvMain.NodeControls.Add(this.nTheAnswer);
            this.tvMain.NodeControls.Add(this.nodeCheckBox1);
            this.tvMain.NodeControls.Add(this.nodeCheckBox2);
            this.tvMain.NodeControls.Add(this.nodeCheckBox3);
            this.tvMain.NodeControls.Add(this.nodeCheckBox4);
            this.tvMain.NodeControls.Add(this.nodeCheckBox5);
            this.tvMain.SelectedNode = null;
            this.tvMain.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvMain.ShowColumnHeader = true;
            this.tvMain.ShowGrid = true;
            this.tvMain.ShowNodeToolTips = true;
            this.tvMain.Size = new System.Drawing.Size(354, 422);
            this.tvMain.TabIndex = 1;
            this.tvMain.UnselectWhenNullRow = true;
            this.tvMain.UseColumns = true;
            this.tvMain.DeleteKeyDown += new System.EventHandler(this.tvMain_DeleteKeyDown);
            this.tvMain.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvMain_ItemDrag);
            this.tvMain.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvMain_NodeMouseDoubleClick);
            this.tvMain.SelectionChanged += new System.EventHandler(this.tvMain_SelectionChanged);
            this.tvMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvMain_DragDrop);
            this.tvMain.DragOver += new System.Windows.Forms.DragEventHandler(this.tvMain_DragOver);
            this.tvMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvMain_KeyDown);
            this.tvMain.Validating += new System.ComponentModel.CancelEventHandler(this.tvMain_Validating);
            // 
            // popupQuest
            // 
            this.popupQuest.Font = new System.Drawing.Font("Tahoma", 8F);
            this.popupQuest.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFromBank,
            this.mnuFromBankSep,
            this.mnuQuestAdd,
            this.toolStripSeparator3,
            this.mnuQuestDelete,
            this.toolStripSeparator5,
            this.mnuQuestEdit,
            this.toolStripSeparator6,
            this.mnuCustomAnswer,
            this.toolStripMenuItem1,
            this.mnuInputAnswers,
            this.toolStripMenuItem4,
            this.mnuPrintBank,
            this.toolStripSeparator4,
            this.mnuOpenFileOrg,
            this.toolStripSeparator1,
            this.mnuOpenFileStd,
            this.toolStripMenuItem2,
            this.mnuSaveOrder});
            this.popupQuest.Name = "contextMenu";
            this.popupQuest.Size = new System.Drawing.Size(205, 278);
            // 
            // mnuFromBank
            // 
            this.mnuFromBank.Name = "mnuFromBank";
            this.mnuFromBank.Size = new System.Drawing.Size(204, 22);
            this.mnuFromBank.Text = "Nhập từ ngân hàng câu hỏi";
            this.mnuFromBank.Click += new System.EventHandler(this.mnuFromBank_Click);
            // 
            // mnuFromBankSep
            // 
            this.mnuFromBankSep.Name = "mnuFromBankSep";
            this.mnuFromBankSep.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuQuestAdd
            // 
            this.mnuQuestAdd.Name = "mnuQuestAdd";
            this.mnuQuestAdd.Size = new System.Drawing.Size(204, 22);
            this.mnuQuestAdd.Text = "Thêm câu hỏi";
            this.mnuQuestAdd.Click += new System.EventHandler(this.mnuQuestNew_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuQuestDelete
            // 
            this.mnuQuestDelete.Name = "mnuQuestDelete";
            this.mnuQuestDelete.Size = new System.Drawing.Size(204, 22);
            this.mnuQuestDelete.Text = "Hủy câu hỏi";
            this.mnuQuestDelete.Click += new System.EventHandler(this.mnuQuestDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuQuestEdit
            // 
            this.mnuQuestEdit.Name = "mnuQuestEdit";
            this.mnuQuestEdit.Size = new System.Drawing.Size(204, 22);
            this.mnuQuestEdit.Text = "Sửa nội dung";
            this.mnuQuestEdit.Click += new System.EventHandler(this.mnuQuestEdit_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuCustomAnswer
            // 
            this.mnuCustomAnswer.Name = "mnuCustomAnswer";
            this.mnuCustomAnswer.Size = new System.Drawing.Size(204, 22);
            this.mnuCustomAnswer.Text = "Sửa đáp án thủ công";
            this.mnuCustomAnswer.Click += new System.EventHandler(this.mnuCustomAnswer_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuInputAnswers
            // 
            this.mnuInputAnswers.Name = "mnuInputAnswers";
            this.mnuInputAnswers.Size = new System.Drawing.Size(204, 22);
            this.mnuInputAnswers.Text = "Sửa đáp án";
            this.mnuInputAnswers.Click += new System.EventHandler(this.bnInputAnswers_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuPrintBank
            // 
            this.mnuPrintBank.Name = "mnuPrintBank";
            this.mnuPrintBank.Size = new System.Drawing.Size(204, 22);
            this.mnuPrintBank.Text = "In đề gốc";
            this.mnuPrintBank.Click += new System.EventHandler(this.bnPrintBank_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuOpenFileOrg
            // 
            this.mnuOpenFileOrg.Name = "mnuOpenFileOrg";
            this.mnuOpenFileOrg.Size = new System.Drawing.Size(204, 22);
            this.mnuOpenFileOrg.Text = "Mở file đề thi gốc";
            this.mnuOpenFileOrg.Click += new System.EventHandler(this.mnuOpenFileOrg_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuOpenFileStd
            // 
            this.mnuOpenFileStd.Name = "mnuOpenFileStd";
            this.mnuOpenFileStd.Size = new System.Drawing.Size(204, 22);
            this.mnuOpenFileStd.Text = "Mở file đề thi chuẩn";
            this.mnuOpenFileStd.Click += new System.EventHandler(this.mnuOpenFileOrg_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(201, 6);
            this.toolStripMenuItem2.Visible = false;
            // 
            // mnuSaveOrder
            // 
            this.mnuSaveOrder.Name = "mnuSaveOrder";
            this.mnuSaveOrder.Size = new System.Drawing.Size(204, 22);
            this.mnuSaveOrder.Text = "Lưu lại thứ tự câu hỏi";
            this.mnuSaveOrder.Visible = false;
            this.mnuSaveOrder.Click += new System.EventHandler(this.mnuSaveOrder_Click);
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "OrderNo";
            this.nodeTextBox1.MaskedTexBox = null;
            this.nodeTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // questID
            // 
            this.questID.Column = 1;
            this.questID.DataPropertyName = "Descr";
            this.questID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questID.MaskedTexBox = null;
            // 
            // nTheAnswer
            // 
            this.nTheAnswer.Column = 2;
            this.nTheAnswer.DataPropertyName = "TheAnswer";
            this.nTheAnswer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeCheckBox1
            // 
            this.nodeCheckBox1.Column = 3;
            this.nodeCheckBox1.DataPropertyName = "A1Swap";
            this.nodeCheckBox1.EditEnabled = false;
            // 
            // nodeCheckBox2
            // 
            this.nodeCheckBox2.Column = 4;
            this.nodeCheckBox2.DataPropertyName = "A2Swap";
            this.nodeCheckBox2.EditEnabled = false;
            // 
            // nodeCheckBox3
            // 
            this.nodeCheckBox3.Column = 5;
            this.nodeCheckBox3.DataPropertyName = "A3Swap";
            this.nodeCheckBox3.EditEnabled = false;
            // 
            // nodeCheckBox4
            // 
            this.nodeCheckBox4.Column = 6;
            this.nodeCheckBox4.DataPropertyName = "A4Swap";
            this.nodeCheckBox4.EditEnabled = false;
            // 
            // nodeCheckBox5
            // 
            this.nodeCheckBox5.Column = 7;
            this.nodeCheckBox5.DataPropertyName = "A5Swap";
            this.nodeCheckBox5.EditEnabled = false;
            // 
            // lblSubject
            // 
            this.lblSubject.BackColor = System.Drawing.Color.White;
            this.lblSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSubject.ForeColor = System.Drawing.Color.Red;
            this.lblSubject.Location = new System.Drawing.Point(1, 21);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(564, 25);
            this.lblSubject.TabIndex = 4;
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-2, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Danh mục đang xử lý";
            // 
            // txtPreview
            // 
            this.txtPreview.BackColor = System.Drawing.Color.White;
            this.txtPreview.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPreview.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPreview.ForeColor = System.Drawing.Color.Navy;
            this.txtPreview.Location = new System.Drawing.Point(0, 59);
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.Size = new System.Drawing.Size(565, 422);
            this.txtPreview.TabIndex = 2;
            this.txtPreview.Text = "";
            this.txtPreview.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPreview_KeyDown);
            // 
            // useInTest
            // 
            this.useInTest.MaskedTexBox = null;
            // 
            // useInExam
            // 
            this.useInExam.MaskedTexBox = null;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(17, 26);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvMain);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.lblExam);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtPreview);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.lblSubject);
            this.splitContainer1.Size = new System.Drawing.Size(927, 481);
            this.splitContainer1.SplitterDistance = 354;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 71;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // bnExit
            // 
            this.bnExit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnExit.BackColor = System.Drawing.Color.Transparent;
            this.bnExit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExit.FadingSpeed = 35;
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnExit.Image = global::MelteVan.Properties.Resources.go_previous;
            this.bnExit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnExit.ImageOffset = 0;
            this.bnExit.IsPressed = false;
            this.bnExit.KeepPress = false;
            this.bnExit.Location = new System.Drawing.Point(872, 513);
            this.bnExit.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnExit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.BaseAndOn;
            this.bnExit.Size = new System.Drawing.Size(72, 26);
            this.bnExit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnExit.SplitDistance = 0;
            this.bnExit.TabIndex = 11;
            this.bnExit.Text = "Trở về";
            this.bnExit.Title = "";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnPrintOpt
            // 
            this.bnPrintOpt.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnPrintOpt.BackColor = System.Drawing.Color.Transparent;
            this.bnPrintOpt.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnPrintOpt.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnPrintOpt.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnPrintOpt.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnPrintOpt.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnPrintOpt.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnPrintOpt.FadingSpeed = 35;
            this.bnPrintOpt.FlatAppearance.BorderSize = 0;
            this.bnPrintOpt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnPrintOpt.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnPrintOpt.ImageList = this.images;
            this.bnPrintOpt.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Right;
            this.bnPrintOpt.ImageOffset = 0;
            this.bnPrintOpt.IsPressed = false;
            this.bnPrintOpt.KeepPress = false;
            this.bnPrintOpt.Location = new System.Drawing.Point(289, 463);
            this.bnPrintOpt.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnPrintOpt.MenuPos = new System.Drawing.Point(0, 0);
            this.bnPrintOpt.Name = "bnPrintOpt";
            this.bnPrintOpt.Radius = 4;
            this.bnPrintOpt.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.BaseAndOn;
            this.bnPrintOpt.Size = new System.Drawing.Size(100, 26);
            this.bnPrintOpt.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnPrintOpt.SplitDistance = 0;
            this.bnPrintOpt.TabIndex = 10;
            this.bnPrintOpt.Text = "Thông số in";
            this.bnPrintOpt.Title = "";
            this.bnPrintOpt.UseVisualStyleBackColor = true;
            this.bnPrintOpt.Visible = false;
            // 
            // btnExportMoodleXML
            // 
            this.btnExportMoodleXML.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.btnExportMoodleXML.BackColor = System.Drawing.Color.Transparent;
            this.btnExportMoodleXML.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.btnExportMoodleXML.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.btnExportMoodleXML.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.btnExportMoodleXML.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.btnExportMoodleXML.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnExportMoodleXML.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnExportMoodleXML.FadingSpeed = 35;
            this.btnExportMoodleXML.FlatAppearance.BorderSize = 0;
            this.btnExportMoodleXML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportMoodleXML.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.btnExportMoodleXML.Image = global::MelteVan.Properties.Resources.xml;
            this.btnExportMoodleXML.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.btnExportMoodleXML.ImageOffset = 0;
            this.btnExportMoodleXML.IsPressed = false;
            this.btnExportMoodleXML.KeepPress = false;
            this.btnExportMoodleXML.Location = new System.Drawing.Point(528, 513);
            this.btnExportMoodleXML.MaxImageSize = new System.Drawing.Point(22, 22);
            this.btnExportMoodleXML.MenuPos = new System.Drawing.Point(0, 0);
            this.btnExportMoodleXML.Name = "btnExportMoodleXML";
            this.btnExportMoodleXML.Radius = 4;
            this.btnExportMoodleXML.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.BaseAndOn;
            this.btnExportMoodleXML.Size = new System.Drawing.Size(121, 26);
            this.btnExportMoodleXML.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.btnExportMoodleXML.SplitDistance = 0;
            this.btnExportMoodleXML.TabIndex = 78;
            this.btnExportMoodleXML.Text = "Xuất Moodle XML";
            this.btnExportMoodleXML.Title = "";
            this.btnExportMoodleXML.UseVisualStyleBackColor = true;
            this.btnExportMoodleXML.Click += new System.EventHandler(this.btnExportMoodleXML_Click);
            // 
            // bnPrintBank
            // 
            this.bnPrintBank.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnPrintBank.BackColor = System.Drawing.Color.Transparent;
            this.bnPrintBank.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnPrintBank.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnPrintBank.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnPrintBank.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnPrintBank.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnPrintBank.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnPrintBank.FadingSpeed = 35;
            this.bnPrintBank.FlatAppearance.BorderSize = 0;
            this.bnPrintBank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnPrintBank.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnPrintBank.Image = global::MelteVan.Properties.Resources.printer;
            this.bnPrintBank.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnPrintBank.ImageOffset = 0;
            this.bnPrintBank.IsPressed = false;
            this.bnPrintBank.KeepPress = false;
            this.bnPrintBank.Location = new System.Drawing.Point(380, 513);
            this.bnPrintBank.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnPrintBank.MenuPos = new System.Drawing.Point(0, 0);
            this.bnPrintBank.Name = "bnPrintBank";
            this.bnPrintBank.Radius = 4;
            this.bnPrintBank.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.BaseAndOn;
            this.bnPrintBank.Size = new System.Drawing.Size(142, 26);
            this.bnPrintBank.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnPrintBank.SplitDistance = 0;
            this.bnPrintBank.TabIndex = 4;
            this.bnPrintBank.Text = "In danh sách câu hỏi";
            this.bnPrintBank.Title = "";
            this.bnPrintBank.UseVisualStyleBackColor = true;
            this.bnPrintBank.Click += new System.EventHandler(this.bnPrintBank_Click);
            // 
            // bnInputAnswers
            // 
            this.bnInputAnswers.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnInputAnswers.BackColor = System.Drawing.Color.Transparent;
            this.bnInputAnswers.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnInputAnswers.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnInputAnswers.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnInputAnswers.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnInputAnswers.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnInputAnswers.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnInputAnswers.FadingSpeed = 35;
            this.bnInputAnswers.FlatAppearance.BorderSize = 0;
            this.bnInputAnswers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnInputAnswers.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnInputAnswers.Image = global::MelteVan.Properties.Resources.list_edit;
            this.bnInputAnswers.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnInputAnswers.ImageOffset = 0;
            this.bnInputAnswers.IsPressed = false;
            this.bnInputAnswers.KeepPress = false;
            this.bnInputAnswers.Location = new System.Drawing.Point(18, 545);
            this.bnInputAnswers.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnInputAnswers.MenuPos = new System.Drawing.Point(0, 0);
            this.bnInputAnswers.Name = "bnInputAnswers";
            this.bnInputAnswers.Radius = 4;
            this.bnInputAnswers.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.BaseAndOn;
            this.bnInputAnswers.Size = new System.Drawing.Size(103, 26);
            this.bnInputAnswers.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnInputAnswers.SplitDistance = 0;
            this.bnInputAnswers.TabIndex = 8;
            this.bnInputAnswers.Text = "Sửa đáp án";
            this.bnInputAnswers.Title = "";
            this.bnInputAnswers.UseVisualStyleBackColor = true;
            this.bnInputAnswers.Click += new System.EventHandler(this.bnInputAnswers_Click);
            // 
            // bnQuestDelete
            // 
            this.bnQuestDelete.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnQuestDelete.BackColor = System.Drawing.Color.Transparent;
            this.bnQuestDelete.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnQuestDelete.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnQuestDelete.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnQuestDelete.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnQuestDelete.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnQuestDelete.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnQuestDelete.FadingSpeed = 35;
            this.bnQuestDelete.FlatAppearance.BorderSize = 0;
            this.bnQuestDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnQuestDelete.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnQuestDelete.Image = global::MelteVan.Properties.Resources.list_delete;
            this.bnQuestDelete.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnQuestDelete.ImageOffset = 0;
            this.bnQuestDelete.IsPressed = false;
            this.bnQuestDelete.KeepPress = false;
            this.bnQuestDelete.Location = new System.Drawing.Point(239, 513);
            this.bnQuestDelete.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnQuestDelete.MenuPos = new System.Drawing.Point(0, 0);
            this.bnQuestDelete.Name = "bnQuestDelete";
            this.bnQuestDelete.Radius = 4;
            this.bnQuestDelete.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.BaseAndOn;
            this.bnQuestDelete.Size = new System.Drawing.Size(95, 26);
            this.bnQuestDelete.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnQuestDelete.SplitDistance = 0;
            this.bnQuestDelete.TabIndex = 3;
            this.bnQuestDelete.Text = "Hủy";
            this.bnQuestDelete.Title = "";
            this.bnQuestDelete.UseVisualStyleBackColor = true;
            this.bnQuestDelete.Click += new System.EventHandler(this.mnuQuestDelete_Click);
            // 
            // bnQuestEdit
            // 
            this.bnQuestEdit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnQuestEdit.BackColor = System.Drawing.Color.Transparent;
            this.bnQuestEdit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnQuestEdit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnQuestEdit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnQuestEdit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnQuestEdit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnQuestEdit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnQuestEdit.FadingSpeed = 35;
            this.bnQuestEdit.FlatAppearance.BorderSize = 0;
            this.bnQuestEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnQuestEdit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnQuestEdit.Image = global::MelteVan.Properties.Resources.document_edit;
            this.bnQuestEdit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnQuestEdit.ImageOffset = 0;
            this.bnQuestEdit.IsPressed = false;
            this.bnQuestEdit.KeepPress = false;
            this.bnQuestEdit.Location = new System.Drawing.Point(127, 513);
            this.bnQuestEdit.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnQuestEdit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnQuestEdit.Name = "bnQuestEdit";
            this.bnQuestEdit.Radius = 4;
            this.bnQuestEdit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.BaseAndOn;
            this.bnQuestEdit.Size = new System.Drawing.Size(95, 26);
            this.bnQuestEdit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnQuestEdit.SplitDistance = 0;
            this.bnQuestEdit.TabIndex = 2;
            this.bnQuestEdit.Text = "Sửa câu hỏi";
            this.bnQuestEdit.Title = "";
            this.bnQuestEdit.UseVisualStyleBackColor = true;
            this.bnQuestEdit.Click += new System.EventHandler(this.mnuQuestEdit_Click);
            // 
            // bnQuestAdd
            // 
            this.bnQuestAdd.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnQuestAdd.BackColor = System.Drawing.Color.Transparent;
            this.bnQuestAdd.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnQuestAdd.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnQuestAdd.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnQuestAdd.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnQuestAdd.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnQuestAdd.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnQuestAdd.FadingSpeed = 35;
            this.bnQuestAdd.FlatAppearance.BorderSize = 0;
            this.bnQuestAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnQuestAdd.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnQuestAdd.Image = global::MelteVan.Properties.Resources.document_new;
            this.bnQuestAdd.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnQuestAdd.ImageOffset = 0;
            this.bnQuestAdd.IsPressed = false;
            this.bnQuestAdd.KeepPress = false;
            this.bnQuestAdd.Location = new System.Drawing.Point(17, 513);
            this.bnQuestAdd.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnQuestAdd.MenuPos = new System.Drawing.Point(0, 0);
            this.bnQuestAdd.Name = "bnQuestAdd";
            this.bnQuestAdd.Radius = 4;
            this.bnQuestAdd.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.BaseAndOn;
            this.bnQuestAdd.Size = new System.Drawing.Size(95, 26);
            this.bnQuestAdd.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnQuestAdd.SplitDistance = 0;
            this.bnQuestAdd.TabIndex = 1;
            this.bnQuestAdd.Text = "Thêm";
            this.bnQuestAdd.Title = "";
            this.bnQuestAdd.UseVisualStyleBackColor = true;
            this.bnQuestAdd.Click += new System.EventHandler(this.mnuQuestNew_Click);
            // 
            // bnSaveAnswer
            // 
            this.bnSaveAnswer.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnSaveAnswer.BackColor = System.Drawing.Color.Transparent;
            this.bnSaveAnswer.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSaveAnswer.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSaveAnswer.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSaveAnswer.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSaveAnswer.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSaveAnswer.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSaveAnswer.FadingSpeed = 35;
            this.bnSaveAnswer.FlatAppearance.BorderSize = 0;
            this.bnSaveAnswer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSaveAnswer.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnSaveAnswer.Image = global::MelteVan.Properties.Resources.save;
            this.bnSaveAnswer.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnSaveAnswer.ImageOffset = 0;
            this.bnSaveAnswer.IsPressed = false;
            this.bnSaveAnswer.KeepPress = false;
            this.bnSaveAnswer.Location = new System.Drawing.Point(80, 526);
            this.bnSaveAnswer.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnSaveAnswer.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSaveAnswer.Name = "bnSaveAnswer";
            this.bnSaveAnswer.Radius = 4;
            this.bnSaveAnswer.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.BaseAndOn;
            this.bnSaveAnswer.Size = new System.Drawing.Size(79, 26);
            this.bnSaveAnswer.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnSaveAnswer.SplitDistance = 0;
            this.bnSaveAnswer.TabIndex = 12;
            this.bnSaveAnswer.Text = "Lưu";
            this.bnSaveAnswer.Title = "";
            this.bnSaveAnswer.UseVisualStyleBackColor = true;
            this.bnSaveAnswer.Visible = false;
            this.bnSaveAnswer.Click += new System.EventHandler(this.bnSaveAnswer_Click);
            // 
            // bnCancelAnswer
            // 
            this.bnCancelAnswer.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnCancelAnswer.BackColor = System.Drawing.Color.Transparent;
            this.bnCancelAnswer.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnCancelAnswer.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnCancelAnswer.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnCancelAnswer.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnCancelAnswer.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnCancelAnswer.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnCancelAnswer.FadingSpeed = 35;
            this.bnCancelAnswer.FlatAppearance.BorderSize = 0;
            this.bnCancelAnswer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnCancelAnswer.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnCancelAnswer.Image = global::MelteVan.Properties.Resources.go_previous;
            this.bnCancelAnswer.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnCancelAnswer.ImageOffset = 0;
            this.bnCancelAnswer.IsPressed = false;
            this.bnCancelAnswer.KeepPress = false;
            this.bnCancelAnswer.Location = new System.Drawing.Point(179, 526);
            this.bnCancelAnswer.MaxImageSize = new System.Drawing.Point(22, 22);
            this.bnCancelAnswer.MenuPos = new System.Drawing.Point(0, 0);
            this.bnCancelAnswer.Name = "bnCancelAnswer";
            this.bnCancelAnswer.Radius = 4;
            this.bnCancelAnswer.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.BaseAndOn;
            this.bnCancelAnswer.Size = new System.Drawing.Size(79, 26);
            this.bnCancelAnswer.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnCancelAnswer.SplitDistance = 0;
            this.bnCancelAnswer.TabIndex = 13;
            this.bnCancelAnswer.Text = "Trở về";
            this.bnCancelAnswer.Title = "";
            this.bnCancelAnswer.UseVisualStyleBackColor = true;
            this.bnCancelAnswer.Visible = false;
            this.bnCancelAnswer.Click += new System.EventHandler(this.bnCancelAnswer_Click);
            // 
            // SBank
            // 
            this.AllowSizing = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(944, 575);
            this.Controls.Add(this.btnExportMoodleXML);
            this.Controls.Add(this.bnPrintBank);
            this.Controls.Add(this.bnInputAnswers);
            this.Controls.Add(this.bnPrintOpt);
            this.Controls.Add(this.bnExit);
            this.Controls.Add(this.bnQuestDelete);
            this.Controls.Add(this.bnQuestEdit);
            this.Controls.Add(this.bnQuestAdd);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.bnSaveAnswer);
            this.Controls.Add(this.bnCancelAnswer);
            this.ForeColor = System.Drawing.Color.Navy;
            this.Name = "SBank";
            this.ShowInTaskbar = true;
            this.Text = "WORD2MOODLEXML";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QBank_FormClosing);
            this.Load += new System.EventHandler(this.QBank_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QBank_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SBank_KeyPress);
            this.Controls.SetChildIndex(this.bnCancelAnswer, 0);
            this.Controls.SetChildIndex(this.bnSaveAnswer, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.bnQuestAdd, 0);
            this.Controls.SetChildIndex(this.bnQuestEdit, 0);
            this.Controls.SetChildIndex(this.bnQuestDelete, 0);
            this.Controls.SetChildIndex(this.bnExit, 0);
            this.Controls.SetChildIndex(this.bnPrintOpt, 0);
            this.Controls.SetChildIndex(this.bnInputAnswers, 0);
            this.Controls.SetChildIndex(this.bnPrintBank, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.btnExportMoodleXML, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.popupQuest.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        private Aga.Controls.Tree.NodeControls.NodeTextBox questID;
        private Aga.Controls.Tree.NodeControls.NodeTextBox useInTest;
        private Aga.Controls.Tree.NodeControls.NodeTextBox useInExam;
        
        private PmtSoft.Windows.Forms.PmtMenuButton bnQuestDelete;
        private PmtSoft.Windows.Forms.PmtMenuButton bnQuestEdit;

        /// <summary>
        /// Question tree; its selection mode keeps selections under one parent, which MoveToMain
        /// depends on.
        /// </summary>
        private Aga.Controls.Tree.PmtTree tvMain;
        private PmtSoft.Windows.Forms.PmtMenuButton bnQuestAdd;
        private PmtSoft.Windows.Forms.PmtMenuButton bnExit;
        private PmtSoft.Windows.Forms.PmtMenuButton bnInputAnswers;
        private PmtSoft.Windows.Forms.PmtMenuButton bnSaveAnswer;
        private PmtSoft.Windows.Forms.PmtMenuButton bnCancelAnswer;
        /// <summary>
        /// Read-only preview filled by QuickView through a clipboard paste.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtPreview;
        private System.Windows.Forms.ContextMenuStrip popupQuest;
        private System.Windows.Forms.ToolStripMenuItem mnuQuestAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuQuestDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuQuestEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuInputAnswers;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintBank;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private System.Windows.Forms.Label lblExam;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label label2;
        private PmtSoft.Windows.Forms.PmtMenuButton bnPrintBank;
        /// <summary>
        /// First of five swap checkboxes bound to A1Swap through A5Swap, editable only in
        /// answer-edit mode.
        /// </summary>
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox1;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox2;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox3;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox4;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox5;
        /// <summary>
        /// Answer column editor; its choices are rebuilt each time it opens.
        /// </summary>
        private Aga.Controls.Tree.NodeControls.NodeComboBox nTheAnswer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenFileOrg;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenFileStd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private SplitContainer splitContainer1;
        private PmtSoft.Windows.Forms.PmtMenuButton bnPrintOpt;
        private System.Windows.Forms.ToolStripMenuItem mnuFromBank;
        private System.Windows.Forms.ToolStripSeparator mnuFromBankSep;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomAnswer;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        /// <summary>
        /// Hidden by the designer; its enabled state still follows the question count.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuSaveOrder;
        private PmtSoft.Windows.Forms.PmtMenuButton btnExportMoodleXML;
    }
}
