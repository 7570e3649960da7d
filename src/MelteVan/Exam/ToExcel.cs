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
			PmtToExcel.ExportFormat format;

			format = PmtToExcel.ExportFormat.Excel;

			PmtToExcel p = new PmtToExcel();
			p.ExportDetails(tb, format, file, showHeader);
		}
	}
}
