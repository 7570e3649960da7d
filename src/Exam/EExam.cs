/*
 * A dialog that adds or edits one row of the Exam table and prepares that exam's own database. On
 * load, the adapter commands get the main connection and the adapter fills every Exam row. A new
 * row with a fresh GUID is appended when ExamID is empty. The binding source is then filtered to
 * that one row, and three text boxes are bound to it. Saving validates the input and writes the
 * row back. For a new exam it also creates a data folder named after the exam number, seeds it
 * with sample data, resets the connection, clears tables and inserts an ExamInfo row. Finally it
 * compacts the exam database through Pack.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using JRO;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;

namespace MelteVan.Exam
{
	/// <summary>
	/// Callers set ExamID before showing the form to edit an exam, or leave it empty to create one;
	/// DialogResult.Yes reports a completed save.
	/// </summary>
	public class EExam : MelteVan.FormBase
	{
		private PmtSoft.Windows.Forms.PmtTextBox dbeDescr;
		private PmtSoft.Windows.Forms.PmtTextBox dbeExamNbr;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel2;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel1;
		private PmtSoft.Windows.Forms.PmtRichTextBox dbmmoNotes;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel16;
		private System.Data.OleDb.OleDbCommand sqlSelectCommand1;
		private System.Data.OleDb.OleDbCommand sqlInsertCommand1;
		private System.Data.OleDb.OleDbCommand sqlUpdateCommand1;
		private System.Data.OleDb.OleDbCommand sqlDeleteCommand1;
		private System.Data.OleDb.OleDbDataAdapter OleDbDataAdapter;
		private System.Data.DataTable tbExam=new DataTable();
		private System.Windows.Forms.BindingSource bindData;
		/// <summary>
		/// Empty means a new exam; after EExam_Load it always holds the GUID of the bound row.
		/// </summary>
		public string ExamID="";
		/// <summary>
		/// True only when the caller supplied ExamID; it skips the duplicate check, the folder
		/// setup and the table resets on save.
		/// </summary>
		private bool edited=false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public EExam()
		{
			InitializeComponent();
		}

		private void EExam_Load(object sender, System.EventArgs e)
		{
			sqlSelectCommand1.Connection=DbConnect.CnMain;
			sqlUpdateCommand1.Connection=DbConnect.CnMain;
			sqlInsertCommand1.Connection=DbConnect.CnMain;
			
			// Must be decided before the assignment below makes ExamID non-empty.
			if (ExamID!="") edited=true;
			OleDbDataAdapter.Fill(tbExam);
			bindData=new BindingSource(tbExam,tbExam.TableName);
			if (ExamID=="")
			{
				ExamID=PubFuncs.GetNewGUID();
				DataRow dr=tbExam.NewRow();
				dr["ExamID"]=ExamID;
    			tbExam.Rows.Add(dr);
			}
			// The column holds Guids while ExamID is a string, so the filter converts it to Guid
			// before comparing.
			bindData.Filter="ExamID= Convert('"+ExamID+"','System.Guid')"; 
			if (edited)
			{
				DataRowView drv=(DataRowView)bindData.Current;
				BindingControls(drv);		
    			// The number cannot change on edit because the data folder and Pack are located by
    			// this text.
    			dbeExamNbr.Enabled=false;
			}

			BindingControls();		
		}

		private void BindingControls(DataRowView dv)
		{
			
		}

		void BindingControls()
		{
			// OnValidation pushes text into the row when the box validates; EndEdit in
			// RunCmdDefault commits it.
			dbeExamNbr.DataBindings.Add("Text",bindData,"ExamNbr",true,DataSourceUpdateMode.OnValidation);
			dbeDescr.DataBindings.Add("Text",bindData,"Descr",true,DataSourceUpdateMode.OnValidation);
			dbmmoNotes.DataBindings.Add("Text",bindData,"Notes",true,DataSourceUpdateMode.OnValidation);
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Close();		
		}

		/// <summary>
		/// Trims the number in place, then rejects a duplicate number (new exams only), a blank
		/// number or a blank description. On failure it focuses the offending box and returns
		/// false.
		/// </summary>
		private bool CheckInput()
		{
			dbeExamNbr.Text = dbeExamNbr.Text.Trim();

			if (!edited)
			{
				if (PubFuncs.CheckNbrExist(dbeExamNbr.Text.Trim(),"Exam","ExamNbr",DbConnect.CnMain))
				{
					MsgBox.Show("Mã kỳ thi đã có!");
					dbeExamNbr.Focus();
					return false;
				}
			}

			if (dbeExamNbr.Text.Trim()=="")
			{
				MsgBox.Show("Mã kỳ thi không rỗng!");
				dbeExamNbr.Focus();
				return false;
			}
			if (dbeDescr.Text.Trim()=="")
			{
				MsgBox.Show("Tên kỳ thi không rỗng!");
				dbeDescr.Focus();
				return false;
			}
			return true;
		}

		protected override void RunCmdDefault()
		{
			if (!CheckInput()) return;
			// The comparison is case-insensitive, so "Templates" is refused as well.
			if (dbeExamNbr.Text.ToLower().Trim()=="templates" && FullFunction)
			{
				MsgBox.Show("Không được đặt mã kỳ thi là templates!",PublicVars.msgTitle);
				return;
			}
			if (!edited)
			{
				try
				{
					// Any error here is ignored; the file checks below work on whatever folder
					// exists.
					Directory.CreateDirectory(  Path.Combine(PublicVars.DataDir,dbeExamNbr.Text));
				}	
				catch{}

				// An existing database file needs confirmation before every file in the folder is
				// deleted; answering No aborts the save before anything is written.
				if (File.Exists(Path.Combine(PublicVars.DataDir,dbeExamNbr.Text,DbConnect.DatabaseName)))
				{
					if (MsgBox.Show("File dữ liệu:\n"+Path.Combine(PublicVars.DataDir,dbeExamNbr.Text,DbConnect.DatabaseName)+"\nđã được tạo lập trước đây. Chấp nhận hủy file dữ liệu cũ?",
						PublicVars.msgTitle,MsgBoxButton.YesNo,MsgBoxIcon.Question)== DialogResult.Yes)
					{
						string[] files=Directory.GetFiles(Path.Combine(PublicVars.DataDir,dbeExamNbr.Text),"*.*");
						foreach (string f in files)
						{
							try
							{
								File.Delete(f);
							}
							catch{}
						}
					}
					else 
						return;
				}	
				DbConnect.CopySampleData(Path.Combine(PublicVars.DataDir,dbeExamNbr.Text,DbConnect.DatabaseName));
			}
			
			// EndEdit commits the bound row so that Update sends it through the insert or update
			// command.
			bindData.EndEdit();
			OleDbDataAdapter.Update(tbExam);
			if (!edited)
			{
				PublicVars.CurExam=dbeExamNbr.Text;
				DbConnect.ExecSql("Update Exam Set Version='"+PublicVars.ProductVersion+"' Where ExamNbr=?",DbConnect.CnMain,new OleDbParameter[]{
					new OleDbParameter("@ExamNbr",dbeExamNbr.Text)});

				PublicVars.CurPaper="";
				// The later deletes and the ExamInfo insert use the ExecSql overload without a
				// connection argument, unlike the Version update on CnMain.
				DbConnect.ResetConnection();

				DbConnect.ExecSql("Delete From MatrixDetail");
				DbConnect.ExecSql("Delete From Matrix");
				DbConnect.ExecSql("Delete From Subject");
				DbConnect.ExecSql("Delete From Question");
				DbConnect.ExecSql("Delete From Hoanvi");
				DbConnect.ExecSql("Delete From Dethi");
				DbConnect.ExecSql("Delete From Baithi");
				DbConnect.ExecSql("Delete From SamplePaperGroup");
				DbConnect.ExecSql("Delete From SwapPaper");
				DbConnect.ExecSql("Delete From SwapPaperQuestion");
					
				// ExamID and the current date are written into the SQL text; the number,
				// description and notes fill the three ? placeholders in that order.
				DbConnect.ExecSql("Insert Into ExamInfo(ExamID,ExamNbr,Descr,Version,CreateDate,Notes) Values("+
					PubFuncs.ToGuid(ExamID)+",?,?,'"+
					PublicVars.ProductVersion+"',#"+
					PubFuncs.FormatDate(DateTime.Now)+"#,?)",new OleDbParameter[]{
					new OleDbParameter("@ExamNbr",dbeExamNbr.Text),
					new OleDbParameter("@Descr",dbeDescr.Text),
					new OleDbParameter("@Notes",dbmmoNotes.Text)});
			}
			// Runs for both new and edited exams.
			Pack(dbeExamNbr.Text.Trim());
		    
			DialogResult=DialogResult.Yes;
			this.Close();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			RunCmdDefault();
		}

		/// <summary>
		/// Compacts the exam database into a file with "1" appended to its path, deletes the
		/// original and renames the copy into its place. For example,
		/// "&lt;DataDir&gt;\A01\&lt;DatabaseName&gt;" becomes "&lt;DatabaseName&gt;1" and then
		/// moves back to the original name. Any exception is swallowed.
		/// </summary>
		public static void  Pack(string examnbr)
		{
			string cs=DbConnect.stConn+Path.Combine(PublicVars.DataDir,examnbr,DbConnect.DatabaseName); 
			JetEngine jet=new JetEngineClass();
			try
			{
				jet.CompactDatabase(cs,cs+"1");
				cs=Path.Combine(PublicVars.DataDir,examnbr,DbConnect.DatabaseName); 
				File.Delete(cs);
				File.Move(cs+"1",cs);
			}
			catch{}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EExam));
			this.dbeDescr = new PmtSoft.Windows.Forms.PmtTextBox();
			this.dbeExamNbr = new PmtSoft.Windows.Forms.PmtTextBox();
			this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
			this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
			this.dbmmoNotes = new PmtSoft.Windows.Forms.PmtRichTextBox();
			this.pmtLabel16 = new PmtSoft.Windows.Forms.PmtLabel();
			this.sqlSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.OleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.bindData = new System.Windows.Forms.BindingSource(this.components);
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-9, 254);
			this.LineLabel.Size = new System.Drawing.Size(593, 2);
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(486, 20);
			this.shadow.Text = "Thêm/Sửa Môn Học";
			// 
			// bnOK1
			// 
			this.bnOK1.FlatAppearance.BorderSize = 0;
			this.bnOK1.Location = new System.Drawing.Point(292, 283);
			this.bnOK1.Click += new System.EventHandler(this.button1_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(370, 283);
			this.bnExit1.Click += new System.EventHandler(this.button2_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.BackColor = System.Drawing.Color.Azure;
			this.panelHeader.Size = new System.Drawing.Size(486, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 330);
			this.stInfo.Size = new System.Drawing.Size(486, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 366;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(486, 20);
			this.lblTitle.Text = "Thêm/Sửa Môn Học";
			// 
			// dbeDescr
			// 
			this.dbeDescr.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dbeDescr.ForeColor = System.Drawing.Color.Navy;
			this.dbeDescr.Location = new System.Drawing.Point(127, 78);
			this.dbeDescr.MaxLength = 100;
			this.dbeDescr.Name = "dbeDescr";
			this.dbeDescr.Size = new System.Drawing.Size(315, 20);
			this.dbeDescr.TabIndex = 23;
			// 
			// dbeExamNbr
			// 
			this.dbeExamNbr.CharacterCasing = CharacterCasing.Upper;
			this.dbeExamNbr.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dbeExamNbr.ForeColor = System.Drawing.Color.Navy;
			this.dbeExamNbr.Location = new System.Drawing.Point(127, 52);
			this.dbeExamNbr.MaxLength = 50;
			this.dbeExamNbr.Name = "dbeExamNbr";
			this.dbeExamNbr.Size = new System.Drawing.Size(158, 20);
			this.dbeExamNbr.TabIndex = 22;
			// 
			// pmtLabel2
			// 
			this.pmtLabel2.AutoSize = true;
			this.pmtLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel2.Location = new System.Drawing.Point(35, 81);
			this.pmtLabel2.Name = "pmtLabel2";
			this.pmtLabel2.Size = new System.Drawing.Size(79, 13);
			this.pmtLabel2.TabIndex = 21;
			this.pmtLabel2.Text = "Tên môn học";
			// 
			// pmtLabel1
			// 
			this.pmtLabel1.AutoSize = true;
			this.pmtLabel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel1.Location = new System.Drawing.Point(35, 55);
			this.pmtLabel1.Name = "pmtLabel1";
			this.pmtLabel1.Size = new System.Drawing.Size(75, 13);
			this.pmtLabel1.TabIndex = 20;
			this.pmtLabel1.Text = "Mã môn học";
			// 
			// dbmmoNotes
			// 
			this.dbmmoNotes.ForeColor = System.Drawing.Color.Navy;
			this.dbmmoNotes.Location = new System.Drawing.Point(127, 125);
			this.dbmmoNotes.Name = "dbmmoNotes";
			this.dbmmoNotes.Size = new System.Drawing.Size(315, 94);
			this.dbmmoNotes.TabIndex = 46;
			this.dbmmoNotes.Text = "";
			// 
			// pmtLabel16
			// 
			this.pmtLabel16.AutoSize = true;
			this.pmtLabel16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.pmtLabel16.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel16.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel16.Location = new System.Drawing.Point(35, 125);
			this.pmtLabel16.Name = "pmtLabel16";
			this.pmtLabel16.Size = new System.Drawing.Size(48, 13);
			this.pmtLabel16.TabIndex = 45;
			this.pmtLabel16.Text = "Ghi chú";
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "Select * From Exam";
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO [Exam] ([ExamID], [ExamNbr], [Descr], [FirstExecuteDate], [ManagerNam"+
				"e], [SecretaryName], [OptPaperCaption], [UsingGroupYN], [Status], [Notes]) VALUE"+
				"S (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("ExamID", System.Data.OleDb.OleDbType.Guid, 0, "ExamID"),
            new System.Data.OleDb.OleDbParameter("ExamNbr", System.Data.OleDb.OleDbType.VarChar, 0, "ExamNbr"),
            new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
            new System.Data.OleDb.OleDbParameter("FirstExecuteDate", System.Data.OleDb.OleDbType.Date, 0, "FirstExecuteDate"),
            new System.Data.OleDb.OleDbParameter("ManagerName", System.Data.OleDb.OleDbType.VarWChar, 0, "ManagerName"),
            new System.Data.OleDb.OleDbParameter("SecretaryName", System.Data.OleDb.OleDbType.VarWChar, 0, "SecretaryName"),
            new System.Data.OleDb.OleDbParameter("OptPaperCaption", System.Data.OleDb.OleDbType.VarWChar, 0, "OptPaperCaption"),
            new System.Data.OleDb.OleDbParameter("UsingGroupYN", System.Data.OleDb.OleDbType.Boolean, 0, "UsingGroupYN"),
            new System.Data.OleDb.OleDbParameter("Status", System.Data.OleDb.OleDbType.Char, 0, "Status"),
            new System.Data.OleDb.OleDbParameter("Notes", System.Data.OleDb.OleDbType.LongVarWChar, 0, "Notes")});
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("ExamID", System.Data.OleDb.OleDbType.Guid, 0, "ExamID"),
            new System.Data.OleDb.OleDbParameter("ExamNbr", System.Data.OleDb.OleDbType.VarChar, 0, "ExamNbr"),
            new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
            new System.Data.OleDb.OleDbParameter("FirstExecuteDate", System.Data.OleDb.OleDbType.Date, 0, "FirstExecuteDate"),
            new System.Data.OleDb.OleDbParameter("ManagerName", System.Data.OleDb.OleDbType.VarWChar, 0, "ManagerName"),
            new System.Data.OleDb.OleDbParameter("SecretaryName", System.Data.OleDb.OleDbType.VarWChar, 0, "SecretaryName"),
            new System.Data.OleDb.OleDbParameter("OptPaperCaption", System.Data.OleDb.OleDbType.VarWChar, 0, "OptPaperCaption"),
            new System.Data.OleDb.OleDbParameter("UsingGroupYN", System.Data.OleDb.OleDbType.Boolean, 0, "UsingGroupYN"),
            new System.Data.OleDb.OleDbParameter("Status", System.Data.OleDb.OleDbType.Char, 0, "Status"),
            new System.Data.OleDb.OleDbParameter("Notes", System.Data.OleDb.OleDbType.LongVarWChar, 0, "Notes"),
            new System.Data.OleDb.OleDbParameter("Original_ExamID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ExamID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM [Exam] WHERE ([ExamID] = Original_ExamID)";
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_ExamID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ExamID", System.Data.DataRowVersion.Original, null)});
			// 
			// OleDbDataAdapter
			// 
			this.OleDbDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
			this.OleDbDataAdapter.InsertCommand = this.sqlInsertCommand1;
			this.OleDbDataAdapter.SelectCommand = this.sqlSelectCommand1;
			this.OleDbDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Exam", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ExamID", "ExamID"),
                        new System.Data.Common.DataColumnMapping("ExamNbr", "ExamNbr"),
                        new System.Data.Common.DataColumnMapping("Descr", "Descr"),
                        new System.Data.Common.DataColumnMapping("FirstExecuteDate", "FirstExecuteDate"),
                        new System.Data.Common.DataColumnMapping("ManagerName", "ManagerName"),
                        new System.Data.Common.DataColumnMapping("SecretaryName", "SecretaryName"),
                        new System.Data.Common.DataColumnMapping("OptPaperCaption", "OptPaperCaption"),
                        new System.Data.Common.DataColumnMapping("UsingGroupYN", "UsingGroupYN"),
                        new System.Data.Common.DataColumnMapping("Status", "Status"),
                        new System.Data.Common.DataColumnMapping("Notes", "Notes")})});
			this.OleDbDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// EExam
			// 
			this.AllowSizing = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(486, 330);
			this.Controls.Add(this.pmtLabel1);
			this.Controls.Add(this.pmtLabel2);
			this.Controls.Add(this.dbeExamNbr);
			this.Controls.Add(this.dbeDescr);
			this.Controls.Add(this.dbmmoNotes);
			this.Controls.Add(this.pmtLabel16);
			this.Name = "EExam";
			this.ShowInTaskbar = true;
			this.Text = "MS WORD TO MOODLE XML";
			this.Load += new System.EventHandler(this.EExam_Load);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.pmtLabel16, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.dbmmoNotes, 0);
			this.Controls.SetChildIndex(this.dbeDescr, 0);
			this.Controls.SetChildIndex(this.dbeExamNbr, 0);
			this.Controls.SetChildIndex(this.pmtLabel2, 0);
			this.Controls.SetChildIndex(this.pmtLabel1, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
