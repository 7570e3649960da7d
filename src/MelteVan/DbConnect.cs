/*
 * Holds two shared OLE DB connections to Jet database files and wraps queries and commands on
 * them. The static constructor runs on first use of the class: it makes sure the main System.dat
 * file exists in PublicVars.DataDir, copying it from embedded sample data if needed, opens a
 * connection to it, then points Connection at the current exam's own database only when that exam
 * is listed in the main file. It also loads default template, header and footer ids into
 * PublicVars. Methods that take no connection argument use Connection, which may be null.
 */
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System;
namespace MelteVan {

    public class DbConnect {
        public const string DatabaseName = "Data.dat";
        public const string stConn = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=";
        /// <summary>
        /// Exam database for PublicVars.CurExam; null when no exam is chosen, its file is missing,
        /// or the main file does not list it.
        /// </summary>
        public static OleDbConnection Connection = null;
        /// <summary>
        /// Main System.dat database; stays null when PublicVars.DataDir is empty.
        /// </summary>
        public static OleDbConnection CnMain = null;
        public static bool CopySampleData(string path) {
            try {
                byte[] resData = DataResource.SampleData;
                // OpenOrCreate does not truncate, so writing over a longer existing file would
                // leave its tail; the constructor calls this only when the file is absent.
                using (FileStream fs = new FileStream(path, System.IO.FileMode.OpenOrCreate)) {
                    fs.Write(resData, 0, resData.Length);
                }
            } catch {
                return false;
            }
            return true;
        }
        static DbConnect() {
            // With an empty DataDir nothing is set up and both connections stay null.
            if (PublicVars.DataDir!="") {
                if (!File.Exists(Path.Combine(PublicVars.DataDir, "System.dat"))){
                    if (!System.IO.Directory.Exists(PublicVars.DataDir)) System.IO.Directory.CreateDirectory(PublicVars.DataDir);
                    DbConnect.CopySampleData(Path.Combine(PublicVars.DataDir, "System.dat"));
                }
                CnMain = new OleDbConnection(stConn + Path.Combine(PublicVars.DataDir, "System.dat"));

				if (PublicVars.CurExam != "" && File.Exists(Path.Combine(PublicVars.ExamDir, DatabaseName))) {
					try {
						// The exam file is used only if CnMain has an Exam row with this number;
						// if the query throws, Connection keeps its earlier value.
						if (Select("Select 0 From Exam Where ExamNbr=?",CnMain, new OleDbParameter("ExamNbr", PublicVars.CurExam)).Rows.Count>0)
						{
							Connection=new OleDbConnection(stConn + Path.Combine(PublicVars.ExamDir, DatabaseName));
						}else
						{
							Connection=null;
						}
					}catch
					{}
				} else {
					Connection = null;
				}
				try {
					// Failure of this first query on CnMain is treated as a missing System.dat: a
					// message is shown and the application exits. Failures in the later lookups
					// are swallowed and leave the defaults unchanged.
					DataTable dt = Select("Select TemplateID From PrintTemplate Where Descr='DefaultTemplate'", CnMain);
					try {
						if (dt.Rows.Count > 0) {
							PublicVars.DefaultTemplate = PubFuncs.ToGuid(dt.Rows[0][0].ToString());
						}

						dt = Select("Select HFFTID From HFFT Where Descr='DefaultHeader'", CnMain);
						if (dt.Rows.Count > 0) {
							PublicVars.DefaultHeader = PubFuncs.ToGuid(dt.Rows[0][0].ToString());
						}

						dt = Select("Select HFFTID From HFFT Where Descr='DefaultFooter'", CnMain);
						if (dt.Rows.Count > 0) {
							PublicVars.DefaultFooter = PubFuncs.ToGuid(dt.Rows[0][0].ToString());
						}
					} catch {
					}
					FixData();
				} catch {
					MessageBox.Show("Hệ thống có lỗi.\nKhông tìm thấy file: " + Path.Combine(PublicVars.DataDir, "System.dat"), PublicVars.msgTitle);
					Application.Exit();
				}
            }
        }
        /// <summary>
        /// Unlike the constructor, this does not check the Exam table in CnMain; an existing exam
        /// file is enough.
        /// </summary>
        public static void ResetConnection()
        {
            try
            {
                if (PublicVars.CurExam != "" && File.Exists(Path.Combine(PublicVars.ExamDir, DatabaseName)))
                {
                    Connection = new OleDbConnection(stConn + Path.Combine(PublicVars.ExamDir, DatabaseName));
                }
                else
                {
                    Connection = null;
                }
            }
            catch
            { }
        }
        #region Select function

        public static DataTable Select(string sql, params OleDbParameter[] Params) {
            return Select(sql, Connection, Params);
        }
        /// <summary>
        /// Text with no "select" in it, in any case, is taken as a table name, so "QClass" becomes
        /// "Select * From QClass". Fill opens and closes the connection itself when it is closed.
        /// </summary>
        public static DataTable Select(string sql, OleDbConnection Connection, params OleDbParameter[] Params) {
            if (sql.ToLower().IndexOf("select")<0)
                sql = "Select * From " + sql;
            OleDbDataAdapter DA = new OleDbDataAdapter(sql, Connection);
            if (Params.Length > 0) DA.SelectCommand.Parameters.AddRange(Params);
            DataTable DT = new DataTable();
            DT.DefaultView.AllowNew = false;
            DA.Fill(DT);
            return DT;
        }

        #endregion

        #region Exec, ReadImage, ReadField functions
        public static int ExecSql(string Sql,  params OleDbParameter[] Params) {
            return ExecSql(Sql, Connection, System.Data.CommandType.Text, Params);
        }
        public static int ExecSql(string Sql, OleDbConnection Connection, params OleDbParameter[] Params) {
            return ExecSql(Sql, Connection, System.Data.CommandType.Text, Params);
        }
        public static int ExecSql(string Sql, CommandType type, params OleDbParameter[] Params) {
            return ExecSql(Sql, Connection,type, Params);
        }
        /// <summary>
        /// Opens the connection, runs the command and closes it in the finally block, returning
        /// rows affected. The connection must be closed on entry, since Open on an open connection
        /// throws.
        /// </summary>
        public static int ExecSql(string Sql, OleDbConnection Connection, CommandType type , params OleDbParameter[] Params) {
            OleDbCommand cmd = new OleDbCommand(Sql, Connection);
            cmd.CommandType = type;
            cmd.Parameters.Clear();
            if (Params.Length > 0) cmd.Parameters.AddRange(Params);
            int i = 0;
            try {
                Connection.Open();
                i = cmd.ExecuteNonQuery();
            } finally {
                Connection.Close();
            }
            return i;
        }
        public static object ReadImage(string Sql, string FieldName, params OleDbParameter[] Params) {
            return ReadImage(Sql, FieldName, Connection, Params);
        }
        /// <summary>
        /// Returns the named field of the first row, or an empty string when there is no row; the
        /// value may be DBNull.
        /// </summary>
        public static object ReadImage(string Sql, string FieldName, OleDbConnection cn, params OleDbParameter[] Params) {
            OleDbCommand cmd = new OleDbCommand(Sql, cn);
            if (Params.Length > 0) cmd.Parameters.AddRange(Params);
            object o = "";
            try {
                cn.Open();
                OleDbDataReader DR = cmd.ExecuteReader();
                if (DR.Read()) {
                    o = DR[FieldName];
                    DR.Close();
                }
            } finally {
                cn.Close();
            }
            return o;
        }

        /// <summary>
        /// All arguments are pasted into the SQL as given, so a text idval must carry its own
        /// quotes. Returns an empty string when no row matches, otherwise the first column of the
        /// first row.
        /// </summary>
        public static object ReadField(string table, string idname, string idval, string field) {
            DataTable dt = Select("Select " + field + " From " + table + " Where " + idname + "=" + idval);
            object o;
            if (dt.Rows.Count == 0) {
                o = "";
            } else {
                o = dt.Rows[0][0];
            }
            return o;
        }
        public static object ReadField(string table, string idname, string idval, string field, OleDbConnection cn) {
            DataTable dt = Select("Select " + field + " From " + table + " Where " + idname + "=" + idval, cn);
            object o;
            if (dt.Rows.Count == 0) {
                o = "";
            } else {
                o = dt.Rows[0][0];
            }
            return o;
        }
        #endregion
        /// <summary>
        /// Returns the first result table, or null when the query produced none.
        /// </summary>
        public static DataTable SelectProc(string sql) {
            OleDbDataAdapter DA = new OleDbDataAdapter(sql, Connection);
            DataSet DS = new DataSet();
            DA.Fill(DS);
            try {
                return DS.Tables[0];
            } catch {
                return null;
            }
        }

        static void FixData() {
            try {

            } catch {
            }
        }

    }
}
