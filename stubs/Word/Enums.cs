// Stand-in for Microsoft.Office.Interop.Word and Microsoft.Office.Core (Word automation): the enums this
// project names, with Word's own values.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Only a few of Word's colors appear here, while Word's WdColor has many more; as in Word, a
    /// color's value is read as blue·65536 + green·256 + red.
    /// </summary>
    public enum WdColor
    {
        wdColorAutomatic = -16777216,
        wdColorRed = 255,
        wdColorBlue = 16711680
    }

    public enum WdUnderline
    {
        wdUnderlineNone = 0,
        wdUnderlineSingle = 1,
        wdUnderlineDouble = 3
    }

    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0,
        wdAlignParagraphCenter = 1,
        wdAlignParagraphRight = 2,
        wdAlignParagraphJustify = 3
    }

    public enum WdFindWrap
    {
        wdFindStop = 0,
        wdFindContinue = 1
    }

    public enum WdReplace
    {
        wdReplaceNone = 0,
        wdReplaceOne = 1,
        wdReplaceAll = 2
    }

    public enum WdCollapseDirection
    {
        wdCollapseEnd = 0,
        wdCollapseStart = 1
    }

    /// <summary>
    /// This stub has only line and page breaks, while Word's WdBreakType also has section and
    /// column breaks.
    /// </summary>
    public enum WdBreakType
    {
        wdLineBreak = 6,
        wdPageBreak = 7
    }

    public enum WdInformation
    {
        wdHorizontalPositionRelativeToPage = 5
    }

    public enum WdAutoFitBehavior
    {
        wdAutoFitFixed = 0,
        wdAutoFitContent = 1,
        wdAutoFitWindow = 2
    }

    public enum WdDefaultTableBehavior
    {
        wdWord9TableBehavior = 1
    }

    public enum WdDefaultListBehavior
    {
        wdWord10ListBehavior = 2
    }

    public enum WdTableFieldSeparator
    {
        wdSeparateByTabs = 1
    }

    public enum WdCellVerticalAlignment
    {
        wdCellAlignVerticalCenter = 1
    }

    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatRTF = 6,
        wdFormatWebArchive = 9,
        wdFormatFilteredHTML = 10
    }

    public enum WdLineEndingType
    {
        wdCRLF = 0
    }
}

namespace Microsoft.Office.Core
{
    public enum MsoEncoding
    {
        msoEncodingUSASCII = 20127
    }
}
