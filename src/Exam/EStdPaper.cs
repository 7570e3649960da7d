/*
 * Edits how many groups a paper has, where the paper is a Subject row. On load the form reads the
 * Subject row for the current paper. It shows how many of the paper's questions are not group
 * questions, and it shows the stored group count. The count is locked when SwapPaper rows exist
 * for the paper. On OK, a changed count first renumbers the questions through SaveQuestions, then
 * SaveGroup reshapes the SamplePaperGroup rows and Subject.GroupCount, and the form closes with
 * Yes. Otherwise it closes with No. The date and time controls sit in a hidden group box and are
 * filled but never written back.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using System.Collections;

namespace MelteVan.Exam
{
	/// <summary>
	/// Summary description for Paper properties
	/// </summary>
	public class EStdPaper : FormBase
	{
		private PmtCustomPicker dbeExecDate;
		private PmtLabel pmtLabel9;
		private PmtLabel pmtLabel11;
		private PmtLabel pmtLabel17;
		private PmtNumericUpDown dbeExecTimeAmt;
		private PmtNumericUpDown execH;
		private PmtLabel pmtLabel21;
		private PmtNumericUpDown execM;
		private PmtLabel pmtLabel4;
		private PmtLabel pmtLabel3;
		private PmtLabel pmtLabel5;
		private PmtLabel lblNoOfQuest;
		public PmtNumericUpDown dbeGroupCount;
		/// <summary>
		/// Starts as No and becomes Yes only after a group change is saved; bnExit_Click hands it
		/// back as the form's DialogResult.
		/// </summary>
		private DialogResult result 			= DialogResult.No;
		/// <summary>
		/// The group count as loaded, kept as the baseline that RunCmdDefault compares the edited
		/// value against.
		/// </summary>
		private int GroupCount 					= 0;
		private GroupBox groupBox1;
		private DataTable tbSub					= new DataTable();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EStdPaper()
		{
			// Required designer support
			InitializeComponent();
		}
		
		private void BindingControls(DataRow row)
		{
			// When GroupCount is DBNull the conversion throws and is swallowed, so the baseline
			// stays 0 and the control keeps its default.
			try
			{
				dbeGroupCount.Value			= Convert.ToInt16(row["GroupCount"]);
				GroupCount					= (int)dbeGroupCount.Value;
			}
			catch
			{}
			if (row["ExecuteDate"] != DBNull.Value)
			{
				this.dbeExecDate.Value		= (DateTime)row["ExecuteDate"];
			}
			if (row["ExecuteTime"] != DBNull.Value)
			{
				DateTime dtime			= (DateTime)row["ExecuteTime"];
				this.execH.Value		= dtime.Hour;
				this.execM.Value		= dtime.Minute;
			}
			// Once SwapPaper rows exist for the paper, the count control is disabled, and
			// RunCmdDefault then saves nothing.
			DataTable tbTest			= DbConnect.Select("Select * From SwapPaper Where SubjectID=" + PublicVars.CurPaperID);
			if (tbTest.Rows.Count > 0) this.dbeGroupCount.Enabled = false;
		}

		private void EStdPaper_Load(object sender, System.EventArgs e)
		{
			tbSub							= DbConnect.Select("Select * From Subject Where SubjectNbr=?",
				new OleDbParameter[] { new OleDbParameter("SubjectNbr", PublicVars.CurPaper) });
			this.lblNoOfQuest.Text		= PublicVars.RealNumOfQuests.ToString();
			int sn						= (int)DbConnect.Select
				("Select count(questionnbr) From Question Where SubjectID=" 
				+ PublicVars.CurPaperID + " And GroupYN=false").Rows[0][0];
			this.lblNoOfQuest.Text		= sn.ToString();
			// Needs a Subject row for CurPaper; Rows[0] throws when the query returns none.
			BindingControls(tbSub.Rows[0]);

		}		

		protected override void RunCmdDefault()
		{
			if (this.dbeGroupCount.Enabled)
				if (GroupCount != this.dbeGroupCount.Value)
				{
					// Confirmation is asked only when both the old and new counts are non-zero; a
					// change from or to 0 proceeds silently.
					if (GroupCount != this.dbeGroupCount.Value && GroupCount > 0
						&& this.dbeGroupCount.Value > 0) 
						if (MsgBox.Show("Số nhóm đã thay đổi.\nSố nhóm cũ: " + GroupCount + ".\nSố nhóm mới: " + dbeGroupCount.Value
							+ ".\nTiếp tục tạo?",
							PublicVars.msgTitle, MsgBoxButton.YesNo,MsgBoxIcon.Question) != DialogResult.Yes) return ;

					// Growing an existing count only renumbers the questions and leaves their
					// GroupNo alone. Any other change, such as 4 to 2, also moves every question
					// above group 2, or with no group, into group 2.
					if (dbeGroupCount.Value > GroupCount && GroupCount>0)
						SaveQuestions("");
					else 
						if (this.dbeGroupCount.Value == 0) SaveQuestions("0");
						else SaveQuestions(dbeGroupCount.Value.ToString());
					SaveGroup(Convert.ToInt16(this.dbeGroupCount.Value), PublicVars.CurPaperID);
					this.result = DialogResult.Yes;
				}

			bnExit_Click(null,null); 
		}

		private void bnOk_Click(object sender, System.EventArgs e)
		{
			RunCmdDefault();
		}

		private void bnExit_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = result;
			this.Close();
		}
		
		private void SaveGroup(int nGroupCount, string PID)
		{
			DataTable tbGroup = DbConnect.Select("Select count(*) as sl From SamplePaperGroup Where PaperID=" + PubFuncs.ToGuid(PID));
			int existingGroupCount = (int)tbGroup.Rows[0][0];
			// Fewer than two groups is stored as none. Example: a request for 1 deletes every
			// group row and sets GroupCount to 0.
			if (nGroupCount < 2) 
			{
				nGroupCount = 0;
			}
			DbConnect.ExecSql("Delete From SamplePaperGroup Where PaperID=" + PubFuncs.ToGuid(PID) 
				+ " And GroupNo>" + nGroupCount);
			DbConnect.ExecSql("Update Subject Set GroupCount=" + nGroupCount + " Where SubjectID=" + PubFuncs.ToGuid(PID));

			// New numbers continue after the existing rows. Example: with 3 existing and 5
			// requested, groups 4 and 5 are inserted. Going from 5 to 3 inserts nothing, because
			// the delete above already removed groups 4 and 5.
			for(int i=existingGroupCount+1; i<=nGroupCount; i++)
			{
				DbConnect.ExecSql("Insert Into SamplePaperGroup (PaperID, GroupNo)Values(" + PubFuncs.ToGuid(PID) + "," + i + ")");
			}
		}
		public static void SaveQuestions(string pGroup)
		{
			DataTable tbQ		= DbConnect.Select("Select * From Question Where SubjectID=" + PubFuncs.ToGuid(PublicVars.CurPaperID) + " And ChildYN=false");
			DataTable tbQChild	= null;
			// Top-level questions get 100, 200 and so on. A group question's children get the
			// parent's number plus their ChildOrderNo.
			long OrderNo		= 100;
			foreach(DataRow dr in tbQ.Rows)
			{
				DbConnect.ExecSql("Update Question Set TestOrderNo=" + OrderNo + " Where QuestionID=" + PubFuncs.ToGuid(dr["QuestionID"]));
				if (dr["GroupYN"].ToString() == "True")
				{
					tbQChild			= DbConnect.Select("Select * From Question Where ParentID=" 
						+ PubFuncs.ToGuid(dr["QuestionID"]) + " And SubjectID=" + PublicVars.CurPaperID 
						+ " And GroupYN=False Order By ChildOrderNo");
					foreach(DataRow drchild in tbQChild.Rows)
					{
						DbConnect.ExecSql("Update Question Set TestOrderNo=" + (int)(OrderNo + (int)drchild["ChildOrderNo"]) + " Where QuestionID=" 
							+ PubFuncs.ToGuid(drchild["QuestionID"]) + " And SubjectID=" 
							+	PublicVars.CurPaperID);			
					}
					// This reserves room for the children. Example: a group at 200 with 3 children
					// gives them 201, 202 and 203, OrderNo moves to 400, and the next question
					// gets 500.
					if (tbQChild.Rows.Count > 0) OrderNo = (int)(OrderNo + (tbQChild.Rows.Count - 1) * 100);

				}
				OrderNo		= OrderNo + 100;
			}
			if (pGroup != "")
				DbConnect.ExecSql("Update Question Set GroupNo=" + pGroup 
					+ " Where SubjectID=" + PublicVars.CurPaperID + " And (GroupNo>" + pGroup									  
					+ " Or GroupNo = 0 Or GroupNo Is Null)");
			PublicVars.RealNumOfQuests = PublicVars.CountQuestions(PublicVars.CurPaperID);
		}
				  
		/// <summary>
		/// Returns one tab-indented line per question number whose answer lies outside 1 to 5. For
		/// child questions the parent's number is listed once. The result is an empty string when
		/// every answer is valid.
		/// </summary>
		private string CheckAnswers(string sub)
		{
			ArrayList AnswerErr	= new ArrayList();
			DataTable tbTest	= DbConnect.Select("Select QuestionNbr From Question Where SubjectID=" 
				+ PubFuncs.ToGuid(sub) + " And GroupYN=False And ChildYN=False And (TheAnswer<1 Or TheAnswer>5)");
			foreach(DataRow dr in tbTest.Rows)
			{
				AnswerErr.Add(dr[0].ToString());
			}	
			tbTest				= DbConnect.Select("Select Distinct QuestionNbr From Question Where QuestionID in (Select ParentID From Question Where ChildYN=True And (TheAnswer<1 Or TheAnswer>5)"
				+ "And SubjectID=" + PubFuncs.ToGuid(sub) + ")");
			foreach(DataRow dr in tbTest.Rows)
			{
				AnswerErr.Add(dr[0].ToString());
			}
			string lstr			= "";
			foreach(object obj in AnswerErr)
			{
				lstr			= lstr + "\t\t" + obj.ToString() + "\n";
			}
			return lstr;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dbeExecDate = new PmtSoft.Windows.Forms.PmtCustomPicker();
			this.pmtLabel9 = new PmtSoft.Windows.Forms.PmtLabel();
			this.pmtLabel11 = new PmtSoft.Windows.Forms.PmtLabel();
			this.pmtLabel17 = new PmtSoft.Windows.Forms.PmtLabel();
			this.dbeExecTimeAmt = new PmtSoft.Windows.Forms.PmtNumericUpDown();
			this.execH = new PmtSoft.Windows.Forms.PmtNumericUpDown();
			this.pmtLabel21 = new PmtSoft.Windows.Forms.PmtLabel();
			this.execM = new PmtSoft.Windows.Forms.PmtNumericUpDown();
			this.dbeGroupCount = new PmtSoft.Windows.Forms.PmtNumericUpDown();
			this.pmtLabel4 = new PmtSoft.Windows.Forms.PmtLabel();
			this.pmtLabel3 = new PmtSoft.Windows.Forms.PmtLabel();
			this.pmtLabel5 = new PmtSoft.Windows.Forms.PmtLabel();
			this.lblNoOfQuest = new PmtSoft.Windows.Forms.PmtLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dbeExecTimeAmt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.execH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.execM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dbeGroupCount)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-8, 194);
			this.LineLabel.Size = new System.Drawing.Size(580, 2);
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(331, 20);
			this.shadow.Text = "Sửa Số Nhóm";
			// 
			// bnOK1
			// 
			this.bnOK1.FlatAppearance.BorderSize = 0;
			this.bnOK1.Location = new System.Drawing.Point(191, 213);
			this.bnOK1.Click += new System.EventHandler(this.bnOk_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(254, 213);
			this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(331, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 229);
			this.stInfo.Size = new System.Drawing.Size(331, 24);
			this.statusBarPanel2.Width = 211;

			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(331, 20);
			this.lblTitle.Text = "Sửa Số Nhóm";

			// 
			// dbeExecDate
			// 
			this.dbeExecDate.CustomFormat = "dd/MM/yyyy";
			this.dbeExecDate.CustomText = "";
			this.dbeExecDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dbeExecDate.Location = new System.Drawing.Point(135, 102);
			this.dbeExecDate.Name = "dbeExecDate";
			this.dbeExecDate.Size = new System.Drawing.Size(129, 20);
			this.dbeExecDate.TabIndex = 4;
			// 
			// pmtLabel9
			// 
			this.pmtLabel9.AutoSize = true;
			this.pmtLabel9.Font = new System.Drawing.Font("Tahoma", 8F);
			this.pmtLabel9.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel9.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel9.Location = new System.Drawing.Point(6, 108);
			this.pmtLabel9.Name = "pmtLabel9";
			this.pmtLabel9.Size = new System.Drawing.Size(47, 13);
			this.pmtLabel9.TabIndex = 79;
			this.pmtLabel9.Text = "Ngày thi";
			// 
			// pmtLabel11
			// 
			this.pmtLabel11.AutoSize = true;
			this.pmtLabel11.Font = new System.Drawing.Font("Tahoma", 8F);
			this.pmtLabel11.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel11.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel11.Location = new System.Drawing.Point(6, 157);
			this.pmtLabel11.Name = "pmtLabel11";
			this.pmtLabel11.Size = new System.Drawing.Size(37, 13);
			this.pmtLabel11.TabIndex = 81;
			this.pmtLabel11.Text = "Giờ thi";
			// 
			// pmtLabel17
			// 
			this.pmtLabel17.AutoSize = true;
			this.pmtLabel17.Font = new System.Drawing.Font("Tahoma", 8F);
			this.pmtLabel17.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel17.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel17.Location = new System.Drawing.Point(6, 197);
			this.pmtLabel17.Name = "pmtLabel17";
			this.pmtLabel17.Size = new System.Drawing.Size(86, 13);
			this.pmtLabel17.TabIndex = 85;
			this.pmtLabel17.Text = "Thời gian làm bài";
			// 
			// dbeExecTimeAmt
			// 
			this.dbeExecTimeAmt.ForeColor = System.Drawing.Color.Navy;
			this.dbeExecTimeAmt.Location = new System.Drawing.Point(135, 195);
			this.dbeExecTimeAmt.Name = "dbeExecTimeAmt";
			this.dbeExecTimeAmt.Size = new System.Drawing.Size(65, 20);
			this.dbeExecTimeAmt.TabIndex = 7;

			// 
			// execH
			// 
			this.execH.ForeColor = System.Drawing.Color.Navy;
			this.execH.Location = new System.Drawing.Point(135, 150);
			this.execH.Name = "execH";
			this.execH.Size = new System.Drawing.Size(53, 20);
			this.execH.TabIndex = 5;
			// 
			// pmtLabel21
			// 
			this.pmtLabel21.AutoSize = true;
			this.pmtLabel21.Font = new System.Drawing.Font("Tahoma", 8F);
			this.pmtLabel21.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel21.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel21.Location = new System.Drawing.Point(188, 154);
			this.pmtLabel21.Name = "pmtLabel21";
			this.pmtLabel21.Size = new System.Drawing.Size(21, 13);
			this.pmtLabel21.TabIndex = 98;
			this.pmtLabel21.Text = "giờ";
			// 
			// execM
			// 
			this.execM.ForeColor = System.Drawing.Color.Navy;
			this.execM.Location = new System.Drawing.Point(211, 150);
			this.execM.Name = "execM";
			this.execM.Size = new System.Drawing.Size(53, 20);
			this.execM.TabIndex = 6;
			// 
			// dbeGroupCount
			// 
			this.dbeGroupCount.ForeColor = System.Drawing.Color.Navy;
			this.dbeGroupCount.Location = new System.Drawing.Point(162, 105);
			this.dbeGroupCount.Name = "dbeGroupCount";
			this.dbeGroupCount.Size = new System.Drawing.Size(53, 20);
			this.dbeGroupCount.TabIndex = 3;
			// 
			// pmtLabel4
			// 
			this.pmtLabel4.AutoSize = true;
			this.pmtLabel4.Font = new System.Drawing.Font("Tahoma", 8F);
			this.pmtLabel4.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel4.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel4.Location = new System.Drawing.Point(88, 107);
			this.pmtLabel4.Name = "pmtLabel4";
			this.pmtLabel4.Size = new System.Drawing.Size(48, 13);
			this.pmtLabel4.TabIndex = 100;
			this.pmtLabel4.Text = "Số nhóm";
			// 
			// pmtLabel3
			// 
			this.pmtLabel3.AutoSize = true;
			this.pmtLabel3.Font = new System.Drawing.Font("Tahoma", 8F);
			this.pmtLabel3.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel3.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel3.Location = new System.Drawing.Point(264, 154);
			this.pmtLabel3.Name = "pmtLabel3";
			this.pmtLabel3.Size = new System.Drawing.Size(29, 13);
			this.pmtLabel3.TabIndex = 106;
			this.pmtLabel3.Text = "phút";

			// 
			// pmtLabel5
			// 
			this.pmtLabel5.AutoSize = true;
			this.pmtLabel5.Font = new System.Drawing.Font("Tahoma", 8F);
			this.pmtLabel5.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel5.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel5.Location = new System.Drawing.Point(6, 16);
			this.pmtLabel5.Name = "pmtLabel5";
			this.pmtLabel5.Size = new System.Drawing.Size(56, 13);
			this.pmtLabel5.TabIndex = 102;
			this.pmtLabel5.Text = "Số câu hỏi";
			// 
			// lblNoOfQuest
			// 
			this.lblNoOfQuest.BackColor = System.Drawing.Color.White;
			this.lblNoOfQuest.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNoOfQuest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblNoOfQuest.FontShadow = System.Drawing.Color.Transparent;
			this.lblNoOfQuest.ForeColor = System.Drawing.Color.Navy;
			this.lblNoOfQuest.Location = new System.Drawing.Point(135, 14);
			this.lblNoOfQuest.Name = "lblNoOfQuest";
			this.lblNoOfQuest.Size = new System.Drawing.Size(129, 22);
			this.lblNoOfQuest.TabIndex = 103;
			this.lblNoOfQuest.Text = " ";

			// 
			// groupBox1
			// 

			this.groupBox1.Controls.Add(this.pmtLabel5);
			this.groupBox1.Controls.Add(this.pmtLabel3);
			this.groupBox1.Controls.Add(this.execM);
			this.groupBox1.Controls.Add(this.execH);
			this.groupBox1.Controls.Add(this.pmtLabel21);
			this.groupBox1.Controls.Add(this.lblNoOfQuest);
			this.groupBox1.Controls.Add(this.pmtLabel11);
			this.groupBox1.Controls.Add(this.pmtLabel17);
			this.groupBox1.Controls.Add(this.dbeExecTimeAmt);
			this.groupBox1.Controls.Add(this.dbeExecDate);
			this.groupBox1.Controls.Add(this.pmtLabel9);
			this.groupBox1.Location = new System.Drawing.Point(18, 26);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 37);
			this.groupBox1.TabIndex = 107;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			this.groupBox1.Visible = false;
			// 
			// EStdPaper
			// 
			this.AllowSizing = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(331, 253);
			this.Controls.Add(this.pmtLabel4);
			this.Controls.Add(this.dbeGroupCount);
			this.Controls.Add(this.groupBox1);
			this.Name = "EStdPaper";
			this.ShowInTaskbar = true;
			this.Load += new System.EventHandler(this.EStdPaper_Load);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.dbeGroupCount, 0);
			this.Controls.SetChildIndex(this.pmtLabel4, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dbeExecTimeAmt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.execH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.execM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dbeGroupCount)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
