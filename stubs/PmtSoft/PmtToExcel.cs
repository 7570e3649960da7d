// Stand-in for PmtSoft.Data.PmtToExcel: writes a DataTable to a file a spreadsheet opens, as
// tab-separated UTF-8 text (with byte order mark): a header row of the column names (when asked), then one row per row.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace PmtSoft.Data
{
    public class PmtToExcel
    {
        public enum ExportFormat
        {
            Excel
        }

        public void ExportDetails(DataTable table, ExportFormat format, string file, bool header)
        {
            using (StreamWriter w = new StreamWriter(file, false, new UTF8Encoding(true)))
            {
                string[] cells = new string[table.Columns.Count];
                for (int i = 0; i < cells.Length; i++)
                    cells[i] = Cell(table.Columns[i].ColumnName);
                if (header)
                    w.Write(string.Join("\t", cells) + "\r\n");

                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    for (int i = 0; i < cells.Length; i++)
                        cells[i] = Cell(Value(row[i]));
                    w.Write(string.Join("\t", cells) + "\r\n");
                }
            }
        }

        private static string Value(object v)
        {
            if (v == null || v == DBNull.Value)
                return "";
            if (v is DateTime)
                return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (v is byte[])
                return "";
            IFormattable f = v as IFormattable;
            return f != null ? f.ToString(null, CultureInfo.InvariantCulture) : v.ToString();
        }

        private static string Cell(string s)
        {
            if (s.IndexOfAny(new char[] { '\t', '\r', '\n', '"' }) < 0)
                return s;
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }
}
