/*
 * Loads report templates from DocPath, fills them with query results and shows them. Each public
 * Show method follows the same path: LoadReport loads a named .rst file into the shared
 * ReportGenerator and writes TenCQCQ and TenCQSD into the cq1 and cq2 header boxes. The method
 * then queries the database through OleDb with StrConnect, registers the DataTable, DataSet or
 * DataView as a data source, and calls ShowTemplate. ShowTemplate either opens the designer or
 * prepares the report and previews it in a modal, maximized window. Query helpers build SELECT
 * text by appending a caller-supplied filter to a function or table name. Quoted values pass
 * through SqlQuote. Some Show methods also edit template controls before display, such as hiding
 * matrix columns or filling date and parameter text boxes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Framework.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.View;
using PerpetuumSoft.Reporting.Export.Pdf;
using PerpetuumSoft.Reporting.Export.Excel;
using PerpetuumSoft.Reporting.Export.Rtf;
using TextBox = PerpetuumSoft.Reporting.DOM.TextBox;

namespace MelteVan
{
    public class Report
    {

        /// <summary>
        /// Single generator shared by every Show call, created on first use by LoadReport or
        /// InitReportEngine; the Show methods assume LoadReport has run so this is set.
        /// </summary>
        private ReportGenerator rpt;

        private PdfExportFilter pdfFilter;
        private ExcelExportFilter xlsFilter;
        private RtfExportFilter rtfFilter;

        /// <summary>
        /// Guards creation of rpt so the generator is built only once per instance.
        /// </summary>
        private bool bIsInit;
        
        /*
         * PUBLIC VAR
         */

        private string tenCQCQ = "";

        public string TenCQCQ {
            get { return tenCQCQ; }
            set { tenCQCQ = value; }
        }

        private string tenCQSD = "";

        public string TenCQSD {
            get { return tenCQSD; }
            set { tenCQSD = value; }
        }

        /// <summary>
        /// Defaults to the Reports folder under the executable directory, already ending in a
        /// backslash, so template file names can be appended directly.
        /// </summary>
        private string docPath = Program.ExeDir + "\\Reports\\";

        public string DocPath
        {
            get { return docPath; }
            set { 
                docPath = value;
                // Appends a trailing backslash unless one is present, e.g. "D:\Rpt" becomes
                // "D:\Rpt\"; an empty value stays empty.
                if (docPath != "" && docPath[docPath.Length - 1] != '\\')
                    docPath += "\\";
            }
        }
                

        private bool isDesignView = false;

        public bool IsDesignView {
            get { return isDesignView; }
            set { isDesignView = value; }
        }

        /// <summary>
        /// Captured once when the instance is created, so later changes to DbConnect.Connection do
        /// not reach this instance unless StrConnect is set.
        /// </summary>
        private string connectionString = DbConnect.Connection.ConnectionString;

        public string StrConnect
        {
            get { return connectionString; }
            set { connectionString = value; }
        }




        /*
         * Constructor
         */

        public Report() 
        {
            bIsInit = false;

            pdfFilter = new PdfExportFilter();
            pdfFilter.EmbedFonts = true;
            pdfFilter.ImageQuality = 75;
            pdfFilter.ImageResolution = 96;
            pdfFilter.KeepOriginalImageResolutionAndQuality = true;
            xlsFilter = new ExcelExportFilter();
            xlsFilter.Accuracy = 10;
            xlsFilter.ExportMode = ExportMode.ExportPageBands;
            rtfFilter = new RtfExportFilter();
            rtfFilter.Accuracy = 10;

        }


        /*
         * PUBLIC METHOD
         */

        public void Report1(string d1, string d2)
        {

            // Type "1" report with no subject list, so the date text is left as the template has
            // it.
            ShowReport("1", d1, d2, "");

        }

        public void Report2(string d1, string d2, string lstSub)
        {

            ShowReport("2", d1,d2, lstSub);

        }
        
        /// <summary>
        /// Any type other than "1" is treated as "2", which selects TkNnganhang1.rst or
        /// TkNnganhang2.rst and decides which statistics query runs.
        /// </summary>
        public void ShowReport(string type, string d1, string d2, string lstSub)
        {
            if (type != "1") type = "2";

            // Removes the blank date mask text so an unfilled date such as "  /  /  " becomes ""
            // and is later sent as DBNull.
            d1 = d1.Replace("  /  /  ", "").Trim();
            d2 = d2.Replace("  /  /  ", "").Trim();
            
            LoadReport("TkNnganhang" + type + ".rst");
            // Callers test Template after LoadReport to detect a load that failed and was already
            // reported by a message box.
            if (rpt.Template == null) return;

            // The first page must hold groupHeader1 with a text box named ngay, or this cast
            // throws.
            GroupHeader gcs = (GroupHeader)rpt.Template.Pages[0].ControlByName("groupHeader1");
            TextBox tgian = (TextBox)gcs.ControlByName("ngay");
            DataTable tb;

            if (type == "1")
                tb = ThongKe1(d1, d2, connectionString);
            else
            {
                tb = ThongKe2(d1, d2, lstSub, connectionString);
                
                // Orders the table's default view by subid, then grpid.
                tb.DefaultView.Sort = "subid,grpid";

                // Date text is appended to ngay only for type 2 with a non-null subject list and
                // at least one date; otherwise the box is hidden.
                if (lstSub != null)
                {
                    if (d1 != "" || d2 != "")
                    {
                        DateTime d;

                        if (d1 != "")
                        {
                            // Parses with the current culture and appends day/month/year without
                            // zero padding, e.g. 2024-03-05 gives "5/3/2024".
                            d = DateTime.Parse(d1);
                            tgian.Text = tgian.Text+" Từ " + d.Day.ToString() + "/" + d.Month.ToString() + "/" + d.Year.ToString();
                        }

                        if (d2 != "")
                        {
                            d = DateTime.Parse(d2);
                            tgian.Text = tgian.Text+" Đến " + d.Day.ToString() + "/" + d.Month.ToString() + "/" + d.Year.ToString();
                        }

                    }
                    else
                    {
                        tgian.Visible = false;
                    }
                }
                else
                {
                    tgian.Visible = false;
                }
            }

            // ThongKe names its table "Table", so the template binds to that name.
            rpt.DataSources.Add(tb.TableName, tb);

            ShowTemplate();
        }

        /* 
         * PRIVATE METHOD
         */

        private DataTable ThongKe(string type, string from, string to, string sublist, string conn)
        {
            // Calls the stored procedure Proc_TKNganHang. OleDb matches parameters by position, so
            // the add order type, from, to, sub must follow the procedure's own parameter order.
            OleDbConnection cnn = new OleDbConnection(conn);
            OleDbCommand cmd = new OleDbCommand("Proc_TKNganHang", cnn);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("type", type);

            // A null or empty date is sent as DBNull rather than as an empty string; the subject
            // list is handled the same way below.
            if (from != null && from != "")
                cmd.Parameters.AddWithValue("from", from);
            else
                cmd.Parameters.AddWithValue("from", DBNull.Value);

            if (to != null && to != "")
                cmd.Parameters.AddWithValue("to", to);
            else
                cmd.Parameters.AddWithValue("to", DBNull.Value);

            if (sublist == null || sublist.Length == 0)
                cmd.Parameters.AddWithValue("sub", DBNull.Value);
            else
                cmd.Parameters.AddWithValue("sub", sublist);

            // Fill opens and closes the connection itself, so it is never opened here.
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);

            DataTable tb = new DataTable("Table");

            da.Fill(tb);

            return tb;
        }

        /// <summary>
        /// Type "1" statistics always pass an empty subject list, which becomes DBNull.
        /// </summary>
        public DataTable ThongKe1(string from, string to, string conn)
        {
            return ThongKe("1", from, to, "", conn);
        }

        public DataTable ThongKe2(string from, string to, string sublist, string conn)
        {
            return ThongKe("2", from, to, sublist, conn);
        }

        public DataTable SampleReport(string sqlFunc, string filter)
        {
            return SqlExec(sqlFunc, filter);
        }

        public void ShowTTDeMau(string filter)
        {
            LoadReport("TTDeMau.rst");

            DataSet ds = TTDeMau(filter);

            // Registered under the DataSet name "ds", so the template refers to its tables through
            // that name.
            rpt.DataSources.Add(ds.DataSetName, ds);

            ShowTemplate();
        }

        /// <summary>
        /// Builds a two-table DataSet. Table 0 comes from func_TTDeMau and the "parent" table from
        /// SamplePaper, both with the same filter. Parent PaperID is then linked to child papid.
        /// </summary>
        public DataSet TTDeMau(string filter) 
        {
            DataSet ds = new DataSet("ds");

            ds.Tables.Add(SampleReport("dbo.func_TTDeMau()",filter));

            OleDbConnection cnn = new OleDbConnection(this.connectionString);
            OleDbDataAdapter da = new OleDbDataAdapter("Select * From SamplePaper" + filter, cnn);
            DataTable paperTable = new DataTable("parent");
            da.Fill(paperTable);

            ds.Tables.Add(paperTable);
            // Adding the relation also puts a unique constraint on parent PaperID, so duplicate
            // PaperID rows or mismatched column types make this throw.
            ds.Relations.Add(paperTable.Columns["PaperID"],
                ds.Tables[0].Columns["papid"]);

            return ds;
        }

        public void ShowDSDeMau(string filter)
        {
            LoadReport("DSDeMau.rst");

            DataTable tb = DSDeMau(filter);

            rpt.DataSources.Add(tb.TableName, tb);

            ShowTemplate();

        }





        public DataTable DSDeMau(string filter)
        {
            return SqlExec("dbo.func_DSDeMau()", filter);
            
        }

        /// <summary>
        /// Fits the matrix layout to a range count. Above 5, the offset is 9 - to and columns 7..to
        /// are made visible; for to = 7 the offset is 2 and only column 7 is shown. At 5 or below,
        /// the offset is 5 - to and columns to+1..5 are hidden; for to = 3 the offset is 2 and
        /// columns 4 and 5 are hidden.
        /// </summary>
        private void RemoveText(PerpetuumSoft.Reporting.DOM.Page p, int to)
        {
            int i, j;
            bool vis;
            int offset;
            if (to > 5)
            {
                offset = 9 - to;
                i = 7;
                vis = true;
            }
            else
            {
                offset = 5 - to;
                i = to+1;
                to = 5;
                vis = false;
            }

            // Each offset step equals 2 cm, converted to the engine's internal units; an offset of
            // 2 moves the shared boxes 4 cm left.
            float fOffset = (float)new Vector(offset * 2, 0).ConvertUnits(Unit.Centimeter, Unit.InternalUnit).X;

            TextBox txt;
            // Box c is narrowed and the fixed c0/h/f/d boxes are moved left by the same amount, so
            // they close the space left by the removed columns.
            txt = (TextBox)p.ControlByName("c");
            txt.Size = new Vector(txt.Size.X - fOffset, txt.Size.Y);
            txt = (TextBox)p.ControlByName("c01");
            txt.Location = new Vector(txt.Location.X - fOffset, txt.Location.Y);
            txt = (TextBox)p.ControlByName("c02");
            txt.Location = new Vector(txt.Location.X - fOffset, txt.Location.Y);
            txt = (TextBox)p.ControlByName("c0");
            txt.Location = new Vector(txt.Location.X - fOffset, txt.Location.Y);
            txt = (TextBox)p.ControlByName("h01");
            txt.Location = new Vector(txt.Location.X - fOffset, txt.Location.Y);
            txt = (TextBox)p.ControlByName("h02");
            txt.Location = new Vector(txt.Location.X - fOffset, txt.Location.Y);
            txt = (TextBox)p.ControlByName("f01");
            txt.Location = new Vector(txt.Location.X - fOffset, txt.Location.Y);
            txt = (TextBox)p.ControlByName("f02");
            txt.Location = new Vector(txt.Location.X - fOffset, txt.Location.Y);
            txt = (TextBox)p.ControlByName("d01");
            txt.Location = new Vector(txt.Location.X - fOffset, txt.Location.Y);
            txt = (TextBox)p.ControlByName("d02");
            txt.Location = new Vector(txt.Location.X - fOffset, txt.Location.Y);

            // Each column j is a set of nine boxes named c j, c j1, c j2, h j1, h j2, f j1, f j2,
            // d j1 and d j2, and all of them must exist in the template.
            for(j=i;j<=to;j++)
            {
                txt = (TextBox)p.ControlByName("c" + j.ToString() + "1");
                txt.Visible = vis;
                txt = (TextBox)p.ControlByName("c" + j.ToString() + "2");
                txt.Visible = vis;
                txt = (TextBox)p.ControlByName("c" + j.ToString());
                txt.Visible = vis;
                txt = (TextBox)p.ControlByName("h" + j.ToString() + "1");
                txt.Visible = vis;
                txt = (TextBox)p.ControlByName("h" + j.ToString() + "2");
                txt.Visible = vis;
                txt = (TextBox)p.ControlByName("f" + j.ToString() + "1");
                txt.Visible = vis;
                txt = (TextBox)p.ControlByName("f" + j.ToString() + "2");
                txt.Visible = vis;
                txt = (TextBox)p.ControlByName("d" + j.ToString() + "1");
                txt.Visible = vis;
                txt = (TextBox)p.ControlByName("d" + j.ToString() + "2");
                txt.Visible = vis;

            }

        }
		

        /// <summary>
        /// Returns without showing anything when paper is empty or SamplePaperMatrix0 has no
        /// matching row.
        /// </summary>
        public void ShowTKMTDeMau(string paper)
        {
            if (paper == null || paper == "")
                return;


            OleDbConnection cnn = new OleDbConnection(this.connectionString);
            // PaperID is cast to text and compared with the quoted paper value, so paper is
            // matched in its text form.
            OleDbDataAdapter da = new OleDbDataAdapter("Select * From SamplePaperMatrix0 Where cast(PaperID as nvarchar(100))='" + SqlQuote(paper) + "'",cnn);
            DataTable tb = new DataTable();
            da.Fill(tb);

            if (tb.Rows.Count == 0)
                return;

            // The cast unboxes, so NumberOfRange must come back as a 32-bit integer; values above
            // 5 choose MTrDeMau2.rst.
            int nr = (int)tb.Rows[0]["NumberOfRange"];

            if (nr > 5)
                LoadReport("MTrDeMau2.rst");
            else
                LoadReport("MTrDeMau1.rst");
            if (rpt.Template == null) return;

            RemoveText(rpt.Template.Pages[0],nr);

            PerpetuumSoft.Reporting.DOM.Page p = rpt.Template.Pages[0];
            // Column headers c1..c-nr take RangeName1..RangeName-nr from the first row; higher
            // columns keep their template text.
            for (int i = 1; i <= nr; i++)
            {
                TextBox txt = (TextBox)p.ControlByName("c" + i.ToString());
                txt.Text = tb.Rows[0]["RangeName" + i.ToString()].ToString();
            }

            // Applies the same paper match to the papid column of func_TKMTDeMau.
            DataTable tb1 = TKMTDeMau("Where cast(papid as nvarchar(100))='" + SqlQuote(paper) + "'");

            rpt.DataSources.Add(tb1.TableName,tb1);

            ShowTemplate();
        }

        public  DataTable TKMTDeMau(string filter)
        {
            return SqlExec("dbo.func_TKMTDeMau()", filter);
        }

        public DataTable TKSLDeMau(string filter)
        {
            return SqlExec("dbo.func_TKSLDeMau()", filter);
        }

        public void ShowTKSLDeMau(string filter)
        {
            LoadReport("TKSLDeMau.rst");

            DataTable tb = TKSLDeMau(filter);

            rpt.DataSources.Add(tb.TableName, tb);

            ShowTemplate();
        }

        public void ShowTTDeHoanvi(string pid)
        {
            LoadReport("TTDeHoanvi.rst");

            // pid goes through PubFuncs.ToGuid while CurPaperID is inserted as it is; both are
            // placed into the SQL text without quotes.
            DataTable tb = TTDeHoanvi(" Where PaperID=" + PubFuncs.ToGuid(pid) + " And SubjectID=" + PublicVars.CurPaperID);

            tb.DefaultView.Sort = "cautron";

            // The sorted DefaultView, not the table, is registered, so the report receives rows
            // ordered by cautron.
            rpt.DataSources.Add(tb.TableName,tb.DefaultView);

            ShowTemplate();
        }

        /// <summary>
        /// Shows swap data for the current PublicVars.CurPaperID. The query adds a blank stHoanvi
        /// column plus ExamDescr, kythi and ngaythi columns, with single quotes in the exam
        /// description doubled.
        /// </summary>
        public void ShowTTDeHoanvi()
        {
            LoadReport("TTDeHoanvi.rst");
            if (rpt.Template == null) return;


            DataTable tb = DbConnect.Select("Select *,' ' as stHoanvi,'" + PublicVars.CurExamDescr.Replace("'","''") + "' as ExamDescr ,'" + PublicVars.NgayThi + "' as ngaythi, '" + PublicVars.CurExamDescr.Replace("'","''") + "' as kythi From _SwapInfo Where SubjectID=" + PubFuncs.ToGuid(PublicVars.CurPaperID));

            tb.TableName = "Table";

            // Each row's stHoanvi joins Troncl1..TronclN with "-". For N = 3 with 2, 1, 3 the loop
            // builds "-2-1-3" and Substring drops the lead dash, giving "2-1-3"; N = 0 leaves "".
            foreach (DataRow r in tb.Rows)
            {
                string s = "";
                for (int i = 1; i <= PublicVars.NoOfAnswers; i++ )
                {
                    s += "-" + r["Troncl" + i.ToString()].ToString();
                }
                if (s != "")
                    s = s.Substring(1);
                r["stHoanvi"] = s; 
           
            }

            // Replaces the header names that LoadReport set. If a setting read throws, the catch
            // keeps whatever was already written, so cq2 can keep its LoadReport value while cq1
            // changed.
            GroupHeader h1 = (GroupHeader)rpt.Template.Pages[0].ControlByName("groupHeader1");
            TextBox cq1 = (TextBox)(h1.ControlByName("cq1"));
            TextBox cq2 = (TextBox)(h1.ControlByName("cq2"));

            try
            {
                cq1.Text = Config.ReadStrSetting("RegCoName1");
                cq2.Text = Config.ReadStrSetting("RegCoName2");
            }
            catch
            {}
            
            
            // Orders rows by SwPaperNbr, then cautron, and registers the view so the report uses
            // that order.
            tb.DefaultView.Sort = "SwPaperNbr,cautron";

            rpt.DataSources.Add(tb.TableName, tb.DefaultView);

            ShowTemplate();
        
        }

        public DataTable TTDeHoanvi(string filter)
        {
            return SqlExec("_SwapInfo", filter);
        }

        public void ShowTTDeChuan(string pid)
        {
            LoadReport("TTDeChuan.rst");

            DataTable tb = TTDeChuan(" Where PaperID=" + PubFuncs.ToGuid(pid));
            rpt.DataSources.Add(tb.TableName, tb);

            ShowTemplate();
        }

        public DataTable TTDeChuan(string filter)
        {
            return SqlExec("_StdAnswer", filter);
        }

        /// <summary>
        /// parameters needs at least 19 entries: entries 0..17 fill p1..p18, and entry 18 chooses
        /// the p19 caption, "1" giving the first wording and anything else the second.
        /// </summary>
        public void ShowPTDulieuCham(string sql, string[] parameters)
        {
            LoadReport("PTDulieuCham.rst");
            if (rpt.Template == null) return;

            DataTable tb = SqlExec(sql);
            rpt.DataSources.Add(tb.TableName, tb);

            for (int i = 0; i < 18; i++)
            {
                TextBox txt = (TextBox)rpt.Template.Pages[0].ControlByName("p" + (i + 1).ToString());
                txt.Text = parameters[i];
            }

            TextBox txt1 = (TextBox)rpt.Template.Pages[0].ControlByName("p19");

            if (parameters[18] == "1")
                txt1.Text = "(Trước Hiệu Chỉnh)";
            else
                txt1.Text = "(Sau Hiệu Chỉnh)";
          
            ShowTemplate();

        }

        public void ShowPtDlCham(string sql, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9, string p10, string p11, string p12, string p13, string p14, string p15, string p16, string p17, string p18, string p19, string p20) 
        {
            // Packs the twenty strings in order, so p19 arrives at index 18 and acts as the
            // caption flag.
            ShowPTDulieuCham(sql,new string[] {p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11,p12,p13,p14,p15,p16,p17,p18,p19,p20});
       
        }

        public void ShowKDXacSuat(string exam,string unilist,string sub, float p)
        {
            LoadReport("Inxacsuat.rst");
            // p is formatted with the invariant culture so the decimal point is always ".", e.g.
            // 0.05f gives "0.05" on any locale; the string arguments are quoted with SqlQuote.
            DataTable tb  = SqlExec("dbo.f_kdxacsuat('" + SqlQuote(exam) + "','" + SqlQuote(unilist) + "','" + SqlQuote(sub) + "'," + p.ToString(CultureInfo.InvariantCulture) + ")","");
            rpt.DataSources.Add(tb.TableName, tb);

            ShowTemplate();
        }

        public void ShowInDokho(string sub)
        {
            LoadReport("Indokho.rst");
            DataTable tb = SqlExec("dbo.f_indokho('" + SqlQuote(sub) + "')", "");
            rpt.DataSources.Add(tb.TableName, tb);

            ShowTemplate();

        }

        private void InTraloi(string sub,bool th)
        {
            // Both layouts read the same f_intktl data; th only picks InTonghop.rst or
            // Intraloi.rst.
            string rstFile = th ? @"InTonghop.rst" : @"Intraloi.rst";

            LoadReport(rstFile);

            DataTable tb = SqlExec("dbo.f_intktl('" + SqlQuote(sub) + "')", "");

            rpt.DataSources.Add(tb.TableName, tb);

            ShowTemplate();
        }

        public void ShowInTonghop(string sub)
        {
            InTraloi(sub, true);
        }

        public void ShowInTraloi(string sub)
        {
            InTraloi(sub, false);
        }

        private void InThongKeDiem(string sub, bool sobo)
        {
            string rstFile = sobo ? @"InThongke.rst" : @"InThongke2.rst"; 

            LoadReport(rstFile);

            // sobo picks both the template and the second function argument, e.g. sub "A" with
            // sobo true gives dbo.f_tkdiemts('A',1) and InThongke.rst.
            DataTable tb = SqlExec("dbo.f_tkdiemts('" + SqlQuote(sub) + "'" + (sobo ? ",1)" : ",0)"),"");

            rpt.DataSources.Add(tb.TableName, tb);

            ShowTemplate();
        }


        public void ShowInTKSobo(string sub)
        {
            InThongKeDiem(sub, true);
        }

        public void ShowInTKTbinh(string sub)
        {
            InThongKeDiem(sub, false);
        }


        /*
         * DATA SOURCE METHOD
         */

        private static string SqlQuote(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b; null stays null and concatenates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        private DataTable SqlExec(string func,string filter)
        {
            // The filter is appended directly after the name, so it must begin with a space, e.g.
            // " Where x=1"; an empty filter selects every row.
            return SqlExec("Select * From " + func + filter);
        }

        private DataTable SqlExec(string sql)
        {
            // A new connection is made for each query and Fill opens and closes it; the result
            // table is always named "Table".
            OleDbConnection cnn = new OleDbConnection(this.connectionString);

            OleDbDataAdapter da = new OleDbDataAdapter(sql, cnn);

            DataTable tb = new DataTable("Table");

            da.Fill(tb);

            return tb;
                      
        }


        /*
         * REPORT COMPONENT METHODS
         */

        public void InitReportEngine() {

            if (!bIsInit)
            {
                rpt = new ReportGenerator();

                try
                {
                    rpt.LoadTemplate("");
                    rpt.DesignTemplate();
                }
                catch
                {
                }

                bIsInit = true;

            }

        }

        public void LoadReport(string template) {

            if (!bIsInit)
            {
                rpt = new ReportGenerator();
                bIsInit = true;
            }

            try
            {
                // Template is cleared before loading so that callers checking it for null can tell
                // a failed load from a stale earlier one.
                rpt.Template = null;

                rpt.LoadTemplate(docPath + template);

            }
            catch (Exception e)
            {
                PmtSoft.Windows.Forms.MsgBox.Show(e.Message, "FROM DLL");
                return;
            }

            // Every template must have groupHeader1 with cq1 and cq2 on its first page, or these
            // casts throw after a successful load.
            GroupHeader h1 = (GroupHeader)rpt.Template.Pages[0].ControlByName("groupHeader1");
            TextBox cq1 = (TextBox)h1.ControlByName("cq1");
            TextBox cq2 = (TextBox)h1.ControlByName("cq2");

            cq1.Text = this.TenCQCQ;
            cq2.Text = this.TenCQSD;



        }

        private void ShowTemplate() {

            if (rpt.Template != null)
            {

                // Design mode opens the designer without preparing; otherwise Prepare runs before
                // the preview.
                if (isDesignView)
                    rpt.DesignTemplate();
                else
                {
                    try
                    {
                        rpt.Prepare();
                        rpt.Prepare();
                    }
                    catch (Exception e)
                    {
                        PmtSoft.Windows.Forms.MsgBox.Show(e.Message, "FROM DLL");
                        return;
                    }

                    // The preview is modal, so this call blocks until the window closes; the form
                    // is disposed afterwards.
                    PreviewForm prevForm = new PreviewForm(rpt);
                    prevForm.WindowState = FormWindowState.Maximized;
                    prevForm.ShowDialog();
                    prevForm.Dispose();

                }

            }

        }




    }


}
