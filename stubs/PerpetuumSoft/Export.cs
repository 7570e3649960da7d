// Stand-in for the PerpetuumSoft report engine's export filters (PDF, Excel, RTF): the settings Report
// makes on them. Nothing in the program exports a report.
namespace PerpetuumSoft.Reporting.Export.Pdf
{
    public class PdfExportFilter
    {
        public bool EmbedFonts { get; set; }
        public int ImageQuality { get; set; }
        public int ImageResolution { get; set; }
        public bool KeepOriginalImageResolutionAndQuality { get; set; }
    }
}

namespace PerpetuumSoft.Reporting.Export.Excel
{
    public enum ExportMode
    {
        ExportPageBands
    }

    public class ExcelExportFilter
    {
        public int Accuracy { get; set; }
        public ExportMode ExportMode { get; set; }
    }
}

namespace PerpetuumSoft.Reporting.Export.Rtf
{
    public class RtfExportFilter
    {
        public int Accuracy { get; set; }
    }
}
