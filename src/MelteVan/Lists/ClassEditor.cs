/*
 * Dialog that adds or edits one knowledge-unit row in the QClass table of the main database for a
 * given subject. Callers set SubjID, and ClassID when editing, before the form loads; on load it
 * fills every QClass row of that subject, adds a new row with a fresh GUID when ClassID is empty,
 * and filters the binding down to the one row whose code and description the two text boxes edit.
 * Confirming validates both fields, checks the code is unique within the subject, writes changes
 * through the adapter and closes with DialogResult.Yes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using PmtSoft.Windows.Forms;
using PmtSoft.Data;
namespace MelteVan.Lists {
    public partial class ClassEditor : FormBase {
        public string ClassID = "";
        public string SubjID;
        private DataTable tbClass= new DataTable();
        private bool edited = false;
        private string OldNbr = "";
        public ClassEditor() {
            InitializeComponent();
        }

        private void ClassEditor_Load(object sender, EventArgs e) {
            OleDbDataAdapter.SelectCommand.CommandText = "Select * From QClass Where SubjectID=" + PubFuncs.ToGuid(SubjID);
            oleDbConnection = DbConnect.CnMain;
            sqlSelectCommand1.Connection = oleDbConnection;
            sqlInsertCommand1.Connection = oleDbConnection;
            sqlUpdateCommand1.Connection = oleDbConnection;
            OleDbDataAdapter.Fill(tbClass);
            // Must be read before the empty ClassID is replaced by a new GUID below, or a new row
            // would count as an edit.
            edited = ClassID != "";
            bindData = new BindingSource(tbClass, tbClass.TableName);
            if (ClassID == "") {
                ClassID= PubFuncs.GetNewGUID();
                DataRow r = tbClass.NewRow();
                r["SubjectID"] = SubjID;
                r["ClassID"] = ClassID;
                tbClass.Rows.Add(r);
            }
            // The filter narrows the binding to the single row being edited, so the text boxes
            // show it even though tbClass holds the whole subject.
            bindData.Filter = "SubjectID=Convert('" + SubjID + "','System.Guid') And ClassID=Convert('" + ClassID + "','System.Guid')";
            txtNbr.DataBindings.Add("Text", bindData, "ClassNbr", true,DataSourceUpdateMode.OnValidation);
            txtDescr.DataBindings.Add("Text", bindData, "Descr", true, DataSourceUpdateMode.OnValidation);
            // Taken after binding, so it holds the stored code; a code of "00" cannot be changed.
            OldNbr = txtNbr.Text;
            txtNbr.Enabled = OldNbr.Trim() != "00";
        }

        private void bnExit_Click(object sender, EventArgs e) {
            Close();
        }

        protected override void RunCmdDefault() {
            if (txtNbr.Text.Trim() == "") {
                MsgBox.Show("Mã chuyên môn không rỗng!");
                txtNbr.Focus();
                return;
            } else {
                // Uniqueness is checked for new rows and changed codes only. It compares SubjID
                // plus the code with CStr(SubjectID) plus ClassNbr, so it relies on SubjID having
                // the text form CStr gives the stored id.
                if (!edited || OldNbr != txtNbr.Text) {
                    //Check code is valid
                    if (PubFuncs.CheckNbrExist(SubjID+ txtNbr.Text, "QClass", "CStr(SubjectID)+ClassNbr", DbConnect.CnMain)) {
                        MsgBox.Show("Mã đơn vị kiến thức đã có rồi!");
                        txtNbr.Focus();
                        return;
                    }
                }
                if (txtDescr.Text.Trim() == "") {
                    MsgBox.Show("Tên đơn vị kiến thức không rỗng!");
                    txtDescr.Focus();
                    return;
                }
            }
            // EndEdit pushes any pending text-box edits into the row before Update writes the
            // added or modified row to CnMain.
            bindData.EndEdit();
            OleDbDataAdapter.Update(tbClass);
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void bnOK_Click(object sender, EventArgs e) {
            RunCmdDefault();
        }

    }
}
