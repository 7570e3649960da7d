/*
 * Drives the main window, which has an exam tree on the left and a subject-category tree on the
 * right. Choosing one exam stores its number in PublicVars.CurExam, resets DbConnect's connection
 * and reloads the subject tree. Choosing subjects stores the current paper and its parent in
 * PublicVars and enables the buttons and menu items that match the selection count. Add and edit
 * dialogs reload the matching tree only when they return DialogResult.Yes. Deletes run SQL against
 * the database and, for subjects, also remove files from PublicVars.ExamDir.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using MelteVan.Question;
using MelteVan.Lists;
using System.Data.OleDb;
using PmtSoft.Windows.Forms;
using MelteVan.Exam;
using System.Data;
using Aga.Controls.Tree;
using MelteVan.TreeHelper;

namespace MelteVan
{
	public partial class MainForm : FormBase
	{
		public MainForm()
		{
			InitializeComponent();
		}

		void bnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Rebuilds the subject tree from the Subject table on the default connection, ordered by
		/// SubjectNbr. Parent rows are looked up in a second copy of Subject read through CnMain.
		/// It then reselects PublicVars.CurPaperID, falling back to the first node; on an empty
		/// tree, Nodes[0] throws and CurPaper is cleared.
		/// </summary>
		void InitSubList()
		{
			DataTable tbSub = DbConnect.Select("Select * From Subject Order by SubjectNbr");
			DataTable tbSubAll = DbConnect.Select("Select * From Subject", DbConnect.CnMain);
			string curPaperID = PublicVars.CurPaperID;
			tvSubject.DataNodes.Clear();
			DataRow[] pr;
			TreeHelper.SubjectNode node;

			foreach (DataRow dr in tbSub.Rows) {
				node = new TreeHelper.SubjectNode();
				node.Id = PubFuncs.ToGuid(dr["SubjectID"].ToString());
				node.Nbr = dr["SubjectNbr"].ToString();
				node.Descr = dr["Descr"].ToString();
				// CountQuestions runs once for every subject row, so loading costs one count per
				// subject.
				node.RealNumOfQuests = PublicVars.CountQuestions(dr["SubjectID"].ToString()).ToString();
				// Parent id and description are set only when the row has a ParentID, a matching
				// CnMain row exists and FullFunction is on; otherwise the node keeps its defaults.
				if (!string.IsNullOrEmpty(dr["ParentID"].ToString())) {
					pr = tbSubAll.Select("SubjectID=Convert('" + PubFuncs.ToGuid(dr["ParentID"]) + "','System.Guid')");
					if (pr.Length > 0 && FullFunction) {
						node.ParentID = PubFuncs.ToGuid(pr[0]["SubjectID"]);
						node.ParentDescr = pr[0]["Descr"].ToString();
					}
				}
				tvSubject.DataNodes.Add(node);
			}

			if (curPaperID != "")
				SetCurrentNode(tvSubject, curPaperID);

			if (tvSubject.SelectedNode == null) {
				try {
					tvSubject.Root.Nodes[0].IsSelected = true;
				} catch {
					PublicVars.CurPaper = "";
				}
			}
		}

		/// <summary>
		/// Same pattern as InitSubList, but all rows come from CnMain; an empty exam tree clears
		/// both CurExam and CurPaper.
		/// </summary>
		void InitExamList()
		{
			DataTable tbExam = DbConnect.Select("Select * From Exam Order by ExamNbr", DbConnect.CnMain);

			string curExamID = PublicVars.CurExamID;

			tvExam.DataNodes.Clear();
			TreeHelper.ExamNode dn;

			foreach (DataRow dr in tbExam.Rows) {
				dn = new TreeHelper.ExamNode();
				dn.Id = PubFuncs.ToGuid(dr["ExamID"].ToString());
				dn.Nbr = dr["ExamNbr"].ToString();
				dn.Descr = dr["Descr"].ToString();
				tvExam.DataNodes.Add(dn);
			}


			if (curExamID != "")
				SetCurrentNode(tvExam, curExamID);

			if (tvExam.SelectedNode == null) {
				try {
					tvExam.Root.Nodes[0].IsSelected = true;
				} catch {
					PublicVars.CurExam = "";
					PublicVars.CurPaper = "";
				}
			}
		}

		int ValidateK()
		{
            return 1;
		}

		/// <summary>
		/// The subject handler ignores its arguments, so it is called with nulls to set the subject
		/// label and button states once the exams are loaded.
		/// </summary>
		void MainForm_Load(object sender, EventArgs e)
		{
			made.ToolTipProvider = new PaperToolTipProvider();
			Program.StartWait(this);

			InitExamList();
			tvSubject_SelectionChanged(null, null);
			mnuFull1.Visible = FullFunction;
			MsgBox.csTitle = PublicVars.msgTitle;
			Program.StopWait();
		}


		bool CheckSubjDel()
		{
			return CheckDelete("SubjectID");
		}

		/// <summary>
		/// Returns false at the first selected subject, other than SAMPLE, whose first SwapPaper
		/// row for the given id column has LockedYN of "True". Subjects with no rows are skipped.
		/// With three subjects selected and the second locked, the third is never queried.
		/// </summary>
		bool CheckDelete(string idName)
		{
			foreach (TreeNodeAdv node in tvSubject.SelectedNodes) {
				if ((node.Tag as TreeHelper.SubjectNode).Nbr != "SAMPLE") {
					DataTable tbQ = DbConnect.Select("Select LockedYN From SwapPaper Where "
					                                 + idName + "=" + PubFuncs.ToGuid((node.Tag as Node).Id));
					if (tbQ.Rows.Count == 0)
						continue;

					if (tbQ.Rows[0]["LockedYN"].ToString() == "True")
						return false;
				}
			}

			return true;
		}

		void bnQuit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		void EnableExam(bool val)
		{
			bnExamDelete.Enabled =
				bnExamEdit.Enabled =
				mnuExamDelete.Enabled =
				mnuExamEdit.Enabled =
				mnuPack.Enabled = val;
		}

		/// <summary>
		/// CurExam becomes the selected exam's number, or empty. Subjects load only when exactly
		/// one exam is selected, so a multi-selection leaves the subject tree empty. The last four
		/// lines override EnableExam: with two exams selected, delete stays enabled but edit and
		/// add-subject are disabled.
		/// </summary>
		void tvExam_SelectionChanged(object sender, EventArgs e)
		{
			string examNbr = "";

			if (tvExam.SelectedDataNode == null) {
				lblExam.Text = "(Chưa chọn)";
			} else {
				examNbr = (tvExam.SelectedDataNode as ExamNode).Nbr;

				lblExam.Text = (tvExam.SelectedDataNode as ExamNode).Descr;
			}

			PublicVars.CurExam = examNbr;

			tvSubject.DataNodes.Clear();

			// InitSubList reads through DbConnect's default connection, so the reset must come
			// after CurExam changes and before the reload.
			if (examNbr != "") {
				DbConnect.ResetConnection();

				if (DbConnect.Connection == null) {
					if ((tvExam.SelectedDataNode as ExamNode).Nbr != "SAMPLE") {
						MsgBox.Show("Môn học không.", PublicVars.msgTitle);
						DeleteExam(false);
						return;
					} else if (tvExam.SelectedDataNode == null) {
						DeleteExam(false);
					} else {
						DbConnect.ResetConnection();
					}
				}

				if (tvExam.SelectedNodes.Count == 1)
					InitSubList();
				else
					tvSubject.DataNodes.Clear();

				if (tvSubject.DataNodes.Count > 0
					&& tvSubject.SelectedDataNode == null)
					tvSubject.Root.Nodes[0].IsSelected = true;
				EnableExam(true);

			} else {
				EnableExam(false);
			}

			mnuExamEdit.Enabled = tvExam.SelectedNodes.Count == 1;
			bnExamEdit.Enabled = tvExam.SelectedNodes.Count == 1;
			bnSubAdd.Enabled = tvExam.SelectedNodes.Count == 1;
			mnuSubAdd.Enabled = tvExam.SelectedNodes.Count == 1;

		}

		/// <summary>
		/// Subject edit, sync and bank actions need exactly one selected subject, while delete
		/// accepts one or more. Add-subject depends on the exam tree's selection count, not this
		/// tree's.
		/// </summary>
		void tvSubject_SelectionChanged(object sender, EventArgs e)
		{

			string subjectNbr = "";

			if (tvSubject.SelectedDataNode == null) {
				lblSubject.Text = "(Chưa chọn)";
			} else {
				subjectNbr = (tvSubject.SelectedDataNode as TreeHelper.SubjectNode).Nbr;
				lblSubject.Text = (tvSubject.SelectedDataNode as TreeHelper.SubjectNode).Descr.ToUpper();
			}

			// An empty number also clears SubParentID and SubParentDescr below.
			PublicVars.CurPaper = subjectNbr;

			if (subjectNbr != "")
			{
				PublicVars.SubParentID = (tvSubject.SelectedDataNode as SubjectNode).ParentID;
				PublicVars.SubParentDescr = (tvSubject.SelectedDataNode as SubjectNode).ParentDescr;
			} else {
				PublicVars.SubParentID = "";
				PublicVars.SubParentDescr = "";
			}

			mnuSubAdd.Enabled = tvExam.SelectedNodes.Count == 1;
			mnuQSyn.Enabled = tvSubject.SelectedNodes.Count == 1;

			bnSubAdd.Enabled = tvExam.SelectedNodes.Count == 1;
			mnuSubEdit.Enabled = tvSubject.SelectedNodes.Count == 1;
			bnSubEdit.Enabled = tvSubject.SelectedNodes.Count == 1;
			bnSubDelete.Enabled = tvSubject.SelectedNodes.Count >= 1;
			mnuSubDelete.Enabled = tvSubject.SelectedNodes.Count >= 1;

			mnuSubPaper.Enabled = tvSubject.SelectedNodes.Count == 1;
			bnBank.Enabled = tvSubject.SelectedNodes.Count == 1;

		}

		/// <summary>
		/// Any exception from the lookup, including a missing node, is swallowed; callers then see
		/// SelectedNode as null and select the first node instead.
		/// </summary>
		void SetCurrentNode(PmtTree tree, string id)
		{
			try {
				tree.FindNodeAdv(id).IsSelected = true;
			} catch {
			}
		}


		void bnExamAdd_Click(object sender, EventArgs e)
		{
			EExam f = new EExam();
			DialogResult val = this.ShowForm(f);

			if (val == DialogResult.Yes) {
				InitExamList();
			}
		}

		void bnExamEdit_Click(object sender, EventArgs e)
		{
			EExam f = new EExam();
			f.ExamID = tvExam.SelectedDataNode.Id;
			DialogResult val = ShowForm(f);
			if (val == DialogResult.Yes) {
				InitExamList();
			}
		}

		/// <summary>
		/// With ask false, the confirmation is skipped. The selection handler uses this when no
		/// connection is available. Each selected exam row is deleted through CnMain, then both
		/// current values are cleared before the reload.
		/// </summary>
		void DeleteExam(bool ask)
		{
			if (tvExam.SelectedDataNode != null) {
				if (ask) {
					if (MsgBox.Show("Hủy " + (tvExam.SelectedNodes.Count > 1 ? "các " : "") + "môn học được chọn?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Warning) != DialogResult.Yes)
						return;
				}

				foreach (TreeNodeAdv node in tvExam.SelectedNodes) {
					DbConnect.ExecSql("Delete From Exam Where ExamID="
					                  + PubFuncs.ToGuid((node.Tag as ExamNode).Id), DbConnect.CnMain);
				}

				PublicVars.CurExam = "";
				PublicVars.CurPaper = "";
				InitExamList();
			}
		}

		void bnExamDelete_Click(object sender, EventArgs e)
		{
			DeleteExam(true);

		}

		// Môn thi
		void bnSubAdd_Click(object sender, EventArgs e)
		{
			StdPaper f = new StdPaper();
			DialogResult val = this.ShowForm(f);

			if (val == DialogResult.Yes) {
				InitSubList();
			}
		}

		/// <summary>
		/// SubjectNode entries open StdPaper. Any other node type opens ClassEditor with its
		/// parent's id as SubjID.
		/// </summary>
		void bnSubEdit_Click(object sender, EventArgs e)
		{
			Form f;
			if (tvSubject.SelectedDataNode is SubjectNode) {
				f = new StdPaper();
				(f as StdPaper).SubjectID = tvSubject.SelectedDataNode.Id;
			} else {
				f = new ClassEditor();
				(f as ClassEditor).SubjID = tvSubject.SelectedDataNode.Parent.Id;
				(f as ClassEditor).ClassID = tvSubject.SelectedDataNode.Id;
			}

			DialogResult val = ShowForm(f);
			if (val == DialogResult.Yes) {
				InitSubList();
			}
		}

		/// <summary>
		/// The SwapPaperQuestion delete selects through Question, so it must run before the
		/// Question rows are removed. Files matching CurExam_Nbr_*.* are deleted from ExamDir. For
		/// example, CurExam "K1" and Nbr "M01" give "K1_M01_*.*". A file that cannot be deleted is
		/// skipped.
		/// </summary>
		void DeleteSubject(SubjectNode node)
		{
			//xóa ngân hàng câu hỏi
			DbConnect.ExecSql("Delete From Subject Where SubjectID="
			                  + PubFuncs.ToGuid(node.Id));
			DbConnect.ExecSql("Delete From SwapPaperQuestion Where QuestionID in (Select QuestionID From Question Where SubjectID=" + PubFuncs.ToGuid(node.Id) + ")");
			DbConnect.ExecSql("Delete From Question Where SubjectID=" + PubFuncs.ToGuid(node.Id));

			//xóa các đề thi
			DbConnect.ExecSql("Delete From SamplePaperGroup Where PaperID=" + PubFuncs.ToGuid(node.Id));

			//xóa các đề thi cũ
			DbConnect.ExecSql("Delete From dethi Where mamon=?", new OleDbParameter[] { new OleDbParameter("@mamon", node.Nbr) });
			DbConnect.ExecSql("Delete From hoanvi Where mamon=?", new OleDbParameter[] { new OleDbParameter("@mamon", node.Nbr) });

			//xóa các đề thi mới
			string curDir = PublicVars.ExamDir;
			string filter = PublicVars.CurExam + "_" + node.Nbr + "_*.*";
			var files = Directory.GetFiles(curDir, filter);



			foreach (string s in files) {
				try {
					File.Delete(s);
				} catch {
				}
			}
		}

		void bnSubDelete_Click(object sender, EventArgs e)
		{
			if (tvSubject.SelectedDataNode != null) {
				string ms = (tvSubject.SelectedNodes.Count > 1 ? "các " : "");
				// A single confirmation covers every selected subject; "các " is added to the
				// message for a multi-selection.
				if (MsgBox.Show("Hủy " + ms + "danh mục đã chọn?", PublicVars.msgTitle, MsgBoxButton.YesNo) == DialogResult.Yes) {
					foreach (TreeNodeAdv item in tvSubject.SelectedNodes) {
						DeleteSubject(item.Tag as TreeHelper.SubjectNode);
					}

					PublicVars.CurPaper = "";
					InitSubList();
				}
			}
		}

		/// <summary>
		/// After SBank closes, the selected node's question count is refreshed from
		/// PublicVars.RealNumOfQuests. An exception, such as having no subject selected, is
		/// ignored.
		/// </summary>
		void bnBank_Click(object sender, EventArgs e)
		{
			SBank f = new SBank();
			ShowForm(f);
			try {
				(tvSubject.SelectedDataNode as SubjectNode).RealNumOfQuests = PublicVars.RealNumOfQuests.ToString();
			} catch {
			}
		}

		void popupExam_Opening(object sender, CancelEventArgs e)
		{
			if (tvExam.SelectedNode != null) {
				mnuExamEdit.Enabled = tvExam.SelectedNodes.Count == 1;
			}
		}

		void popupSubject_Opening(object sender, CancelEventArgs e)
		{
			mnuSubEdit.Enabled = tvSubject.SelectedNodes.Count == 1;
		}

		void RestoreSampleExam(bool ask)
		{
		}

		/// <summary>
		/// Both trees raise DeleteKeyDown into this handler; the sender decides whether exams or
		/// subjects are deleted.
		/// </summary>
		void tvExam_DeleteKeyDown(object sender, EventArgs e)
		{
			if (sender.Equals(tvExam))
				bnExamDelete_Click(null, null);
			else
				bnSubDelete_Click(null, null);
		}

		/// <summary>
		/// The header labels are resized to match their trees' new widths.
		/// </summary>
		void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			lblExam.Width = tvExam.Width;
			lblSubject.Width = tvSubject.Width;
		}

		void tvExam_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
		{
			bnExamEdit_Click(null, null);
		}

		void tvSubject_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
		{
			bnSubEdit_Click(null, null);
		}

		/// <summary>
		/// Packs each selected exam by its number, then reports how many were processed; nothing is
		/// shown when no exam is selected.
		/// </summary>
		void mnuPack_Click(object sender, EventArgs e)
		{
			foreach (TreeNodeAdv node in tvExam.SelectedNodes) {
				var item = node.Tag as ExamNode;
				EExam.Pack(item.Nbr);
			}

			if (tvExam.SelectedNodes.Count > 0)
				MsgBox.Show(string.Format("Đã tối ưu xong {0} file dữ liệu.", tvExam.SelectedNodes.Count), PublicVars.msgTitle);

		}

		void mnuQBank_Click(object sender, EventArgs e)
		{
		}

		void bnSubjectList_Click(object sender, EventArgs e)
		{
		}
	}
}
