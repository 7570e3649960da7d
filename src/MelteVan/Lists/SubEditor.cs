/*
 * A dialog for adding or editing one subject row. On load it fills a table with all subjects
 * through the adapter, then either keeps the caller's SubjectID (edit) or creates a new GUID and
 * blank row (add). A binding source filtered to that ID ties the two text boxes to the row.
 * RunCmdDefault, run by the OK button, checks the number and description, writes to the database
 * with direct SQL, sets DialogResult to Yes and closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using PmtSoft.Windows.Forms;

namespace MelteVan.Lists
{
	public class SubEditor : FormBase
	{

		private DataTable tbSubj=new System.Data.DataTable();
		/// <summary>
		/// True when the form opened with an existing SubjectID. It picks update versus insert and
		/// controls the uniqueness check.
		/// </summary>
		private bool edited;
		/// <summary>
		/// Set by the caller before Load to edit a subject. Empty means add, and Load then replaces
		/// it with a new GUID.
		/// </summary>
		public string SubjectID="";
		private System.Windows.Forms.BindingSource bindData;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel1;
		private PmtSoft.Windows.Forms.PmtTextBox txtNbr;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel2;
		private PmtSoft.Windows.Forms.PmtTextBox txtDescr;
		private System.Data.OleDb.OleDbCommand sqlSelectCommand1;
		private System.Data.OleDb.OleDbCommand sqlInsertCommand1;
		private System.Data.OleDb.OleDbCommand sqlUpdateCommand1;
		private System.Data.OleDb.OleDbCommand sqlDeleteCommand1;
		private System.Data.OleDb.OleDbDataAdapter OleDbDataAdapter;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SubEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		private void SubEditor_Load(object sender, System.EventArgs e)
		{
			// The commands are built without a connection, so one must be assigned before Fill
			// runs the select.
			oleDbConnection=DbConnect.CnMain;
			sqlSelectCommand1.Connection=oleDbConnection;
			sqlInsertCommand1.Connection=oleDbConnection;
			sqlUpdateCommand1.Connection=oleDbConnection;
			OleDbDataAdapter.Fill(tbSubj);
			
			// This must be decided before the next lines, because afterwards SubjectID is never
			// empty.
			edited=SubjectID!="";
			bindData=new BindingSource(tbSubj,tbSubj.TableName);
			if(SubjectID==""){
				SubjectID=PubFuncs.GetNewGUID();
				DataRow rw=tbSubj.NewRow();
				rw["SubjectID"]=SubjectID;
				tbSubj.Rows.Add(rw);
			}
			// The string is converted to Guid so it compares with the Guid column, leaving only
			// this subject's row current for the bindings.
			bindData.Filter="[SubjectID]=Convert('"+SubjectID+"','System.Guid')";
			txtNbr.DataBindings.Add("Text",bindData,"SubjectNbr",true,DataSourceUpdateMode.OnValidation);
			txtDescr.DataBindings.Add("Text",bindData,"Descr",true,DataSourceUpdateMode.OnValidation);
		}

		protected override void RunCmdDefault()
		{
            txtNbr.Text = txtNbr.Text.Trim();
			if(txtNbr.Text.Trim()==""){
				MsgBox.Show("Mã môn không rỗng!");
				txtNbr.Focus();
			}
			else{
				// When editing, the check is skipped if the number equals the row's Original
				// version, so an unchanged code such as "M01" is not reported as its own
				// duplicate.
				if(!edited || txtNbr.Text!=((DataRowView)bindData.Current).Row["SubjectNbr",DataRowVersion.Original].ToString())
					if(PubFuncs.CheckNbrExist(txtNbr.Text,"Subject","SubjectNbr",DbConnect.CnMain)){
						MsgBox.Show("Mã môn đã có rồi!");
						txtNbr.Focus();
						return;
					}
				if(txtDescr.Text.Trim()==""){
					MsgBox.Show("Tên môn không rỗng!");
					txtDescr.Focus();
				}
				else{
					// This commits bound text into the in-memory row, but the SQL below takes its
					// values from the text boxes.
					bindData.EndEdit();
					if(edited){
						DbConnect.ExecSql("Update Subject Set SubjectNbr=?,Descr=? Where SubjectID="+SubjectID,oleDbConnection,
							new OleDbParameter[]{new OleDbParameter("SubjectNbr",txtNbr.Text.Trim()),new OleDbParameter("Descr",txtDescr.Text.Trim())});
					}
					else{
						DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions) Values("+SubjectID+",?,?,0)",oleDbConnection,
							new OleDbParameter[]{new OleDbParameter("SubjectNbr",txtNbr.Text.Trim()),new OleDbParameter("Descr",txtDescr.Text.Trim())});
						// Each new subject also gets one class row numbered "00" with its own new
						// GUID.
						DbConnect.ExecSql(string.Format("Insert Into QClass(SubjectID,ClassID,ClassNbr,Descr) Values({0},{1},'{2}','{3}')",SubjectID,PubFuncs.GetNewGUID(),"00","Chưa phân"),DbConnect.CnMain);
					}
					// Yes tells the caller a save happened; the exit button closes without setting
					// it.
					base.DialogResult=DialogResult.Yes;
					this.Close();
				}
			}

		}

		private void bnOK_Click(object sender, System.EventArgs e)
		{
			RunCmdDefault();
		}

		private void bnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region Windows Form Designer generated code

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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
			this.txtNbr = new PmtSoft.Windows.Forms.PmtTextBox();
			this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
			this.txtDescr = new PmtSoft.Windows.Forms.PmtTextBox();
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
			this.LineLabel.Location = new System.Drawing.Point(-13, 207);
			this.LineLabel.Size = new System.Drawing.Size(489, 2);
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(484, 20);
			this.shadow.Text = "Thêm/Sửa Môn Học";
			// 
			// bnOK1
			// 
			this.bnOK1.FlatAppearance.BorderSize = 0;
			this.bnOK1.Location = new System.Drawing.Point(259, 229);
			this.bnOK1.TabIndex = 4;
			this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(337, 229);
			this.bnExit1.TabIndex = 5;
			this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.BackColor = System.Drawing.Color.Azure;
			this.panelHeader.Size = new System.Drawing.Size(484, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 278);
			this.stInfo.Size = new System.Drawing.Size(484, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 364;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(484, 20);
			this.lblTitle.Text = "Thêm/Sửa Môn Học";
			// 
			// pmtLabel1
			// 
			this.pmtLabel1.AutoSize = true;
			this.pmtLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel1.Location = new System.Drawing.Point(31, 67);
			this.pmtLabel1.Name = "pmtLabel1";
			this.pmtLabel1.Size = new System.Drawing.Size(51, 13);
			this.pmtLabel1.TabIndex = 2;
			this.pmtLabel1.Text = "Mã môn";
			// 
			// txtNbr
			// 
			this.txtNbr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtNbr.Font = new System.Drawing.Font("Tahoma", 8F);
			this.txtNbr.ForeColor = System.Drawing.Color.Navy;
			this.txtNbr.Location = new System.Drawing.Point(128, 64);
			this.txtNbr.MaxLength = 50;
			this.txtNbr.Name = "txtNbr";
			this.txtNbr.Size = new System.Drawing.Size(109, 20);
			this.txtNbr.TabIndex = 1;
			// 
			// pmtLabel2
			// 
			this.pmtLabel2.AutoSize = true;
			this.pmtLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel2.Location = new System.Drawing.Point(31, 133);
			this.pmtLabel2.Name = "pmtLabel2";
			this.pmtLabel2.Size = new System.Drawing.Size(56, 13);
			this.pmtLabel2.TabIndex = 7;
			this.pmtLabel2.Text = "Tên môn";
			// 
			// txtDescr
			// 
			this.txtDescr.Font = new System.Drawing.Font("Tahoma", 8F);
			this.txtDescr.ForeColor = System.Drawing.Color.Navy;
			this.txtDescr.Location = new System.Drawing.Point(128, 130);
			this.txtDescr.MaxLength = 100;
			this.txtDescr.Name = "txtDescr";
			this.txtDescr.Size = new System.Drawing.Size(281, 20);
			this.txtDescr.TabIndex = 2;
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "Select * From Subject";
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO [Subject] ([SubjectID], [SubjectNbr], [Descr], [text1], [text2], [tex" +
				"t3], [text4], [text5]) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"),
            new System.Data.OleDb.OleDbParameter("SubjectNbr", System.Data.OleDb.OleDbType.VarChar, 0, "SubjectNbr"),
            new System.Data.OleDb.OleDbParameter("text1", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
            new System.Data.OleDb.OleDbParameter("text1", System.Data.OleDb.OleDbType.VarWChar, 0, "text1"),
            new System.Data.OleDb.OleDbParameter("text2", System.Data.OleDb.OleDbType.VarWChar, 0, "text2"),
            new System.Data.OleDb.OleDbParameter("text3", System.Data.OleDb.OleDbType.VarWChar, 0, "text3"),
            new System.Data.OleDb.OleDbParameter("text4", System.Data.OleDb.OleDbType.VarWChar, 0, "text4"),
            new System.Data.OleDb.OleDbParameter("text5", System.Data.OleDb.OleDbType.VarWChar, 0, "text5")});
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = @"UPDATE [Subject] SET [SubjectID] = ?, [SubjectNbr] = ?, [Descr] = ?, [text1] = ?, [text2] = ?, [text3] = ?, [text4] = ?, [text5] = ? WHERE ([SubjectID] = ?)";
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"),
            new System.Data.OleDb.OleDbParameter("SubjectNbr", System.Data.OleDb.OleDbType.VarChar, 0, "SubjectNbr"),
            new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
            new System.Data.OleDb.OleDbParameter("text1", System.Data.OleDb.OleDbType.VarWChar, 0, "text1"),
            new System.Data.OleDb.OleDbParameter("text2", System.Data.OleDb.OleDbType.VarWChar, 0, "text2"),
            new System.Data.OleDb.OleDbParameter("text3", System.Data.OleDb.OleDbType.VarWChar, 0, "text3"),
            new System.Data.OleDb.OleDbParameter("text4", System.Data.OleDb.OleDbType.VarWChar, 0, "text4"),
            new System.Data.OleDb.OleDbParameter("text5", System.Data.OleDb.OleDbType.VarWChar, 0, "text5"),
            new System.Data.OleDb.OleDbParameter("Original_SubjectID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM [Subject] WHERE ([SubjectID] = Original_SubjectID)";
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_SubjectID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
			// 
			// OleDbDataAdapter
			// 
			this.OleDbDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
			this.OleDbDataAdapter.InsertCommand = this.sqlInsertCommand1;
			this.OleDbDataAdapter.SelectCommand = this.sqlSelectCommand1;
			this.OleDbDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Subject", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubjectID", "SubjectID"),
                        new System.Data.Common.DataColumnMapping("SubjectNbr", "SubjectNbr"),
                        new System.Data.Common.DataColumnMapping("Descr", "Descr"),
                        new System.Data.Common.DataColumnMapping("Prefix", "Prefix"),
                        new System.Data.Common.DataColumnMapping("NoOfAnswersMin", "NoOfAnswersMin"),
                        new System.Data.Common.DataColumnMapping("NoOfAnswersMax", "NoOfAnswersMax"),
                        new System.Data.Common.DataColumnMapping("CrtdDate", "CrtdDate"),
                        new System.Data.Common.DataColumnMapping("CrtdUser", "CrtdUser"),
                        new System.Data.Common.DataColumnMapping("CrtdPC", "CrtdPC"),
                        new System.Data.Common.DataColumnMapping("CrtdProg", "CrtdProg"),
                        new System.Data.Common.DataColumnMapping("LUpdProg", "LUpdProg"),
                        new System.Data.Common.DataColumnMapping("LUpdDate", "LUpdDate"),
                        new System.Data.Common.DataColumnMapping("LUpdUser", "LUpdUser"),
                        new System.Data.Common.DataColumnMapping("LUpdPC", "LUpdPC"),
                        new System.Data.Common.DataColumnMapping("f_comucdo", "f_comucdo")})});
			this.OleDbDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// SubEditor
			// 
			this.AllowSizing = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(484, 278);
			this.Controls.Add(this.txtDescr);
			this.Controls.Add(this.pmtLabel1);
			this.Controls.Add(this.txtNbr);
			this.Controls.Add(this.pmtLabel2);
			this.Name = "SubEditor";
			this.ShowInTaskbar = true;
			this.Text = "MS WORD TO MOODLE XML";
			this.Load += new System.EventHandler(this.SubEditor_Load);
			this.Controls.SetChildIndex(this.pmtLabel2, 0);
			this.Controls.SetChildIndex(this.txtNbr, 0);
			this.Controls.SetChildIndex(this.pmtLabel1, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.txtDescr, 0);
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
