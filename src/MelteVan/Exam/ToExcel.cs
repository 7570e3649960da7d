/*
 * Exports a DataTable to an Excel file through PmtToExcel; the two-argument overload always writes
 * column headers.
 */
using System.Data;
using PmtSoft.Data;

namespace MelteVan.Exam
{
	internal class ToExcel
	{
		public static void Run(DataTable tb,string file)
		{
			Run(tb,file,true);// Mac dinh export co header
		}

		public static void Run(DataTable tb,string file, bool showHeader)
		{
			PmtToExcel p = new PmtToExcel();
			p.ExportDetails(tb, PmtToExcel.ExportFormat.Excel, file, showHeader);
		}
	}
}
