/*
 * Copies formatted content between Word ranges and RTF byte arrays, and narrows ranges past blank
 * characters. To read a range, it copies the range into a hidden scratch document and saves that
 * as an RTF temp file. It can also read the clipboard's RTF after a copy. To write, it inserts an
 * RTF temp file into the range. Both file paths delete their temp file in a finally block. Latin-1
 * is used wherever RTF text becomes bytes, because code page 28591 maps each char 0–255 to the
 * same byte value, so the RTF text round-trips unchanged.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace MelteVan.WordApp
{
    /// <summary>
    /// Moves formatted text between Word ranges and the RTF bytes the database keeps, and trims ranges.
    /// </summary>
    public class WordCommon
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        /// <summary>The range's content as RTF bytes.</summary>
        public static byte[] ReadFromWord(Range range)
        {
            object missing = Type.Missing;
            object no = false;
            object format = WdSaveFormat.wdFormatRTF;
            string file = Path.Combine(Path.GetTempPath(), "MelteVan_" + Guid.NewGuid().ToString("N") + ".rtf");
            // The fourth argument of Documents.Add is Visible, so passing false keeps the scratch
            // document out of sight.
            Document tmp = range.Application.Documents.Add(ref missing, ref missing, ref missing, ref no);
            try
            {
                // Assigning FormattedText carries the range's formatting, not just its characters,
                // into the scratch document.
                tmp.Content.FormattedText = range.FormattedText;
                object name = file;
                // The fifth argument is AddToRecentFiles, so false keeps the temp file off Word's
                // recent-files list.
                tmp.SaveAs(ref name, ref format, ref missing, ref missing, ref no, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing);
                return File.ReadAllBytes(file);
            }
            finally
            {
                // The scratch document is closed without saving before the file is deleted,
                // because Word keeps a saved file open while its document is open.
                tmp.Close(ref no, ref missing, ref missing);
                File.Delete(file);
            }
        }

        /// <summary>The clipboard's RTF as bytes (after a Range.Copy); null when it holds none.</summary>
        public static byte[] ReadFromWord()
        {
            // The RTF may come back as a MemoryStream or as a string, and both are handled.
            // Anything else, or an empty string, gives null.
            object data = Clipboard.GetData(DataFormats.Rtf);
            if (data is MemoryStream)
            {
                return ((MemoryStream)data).ToArray();
            }
            string rtf = data as string;
            if (string.IsNullOrEmpty(rtf))
            {
                return null;
            }
            return Latin1.GetBytes(rtf);
        }

        /// <summary>Puts content (RTF bytes, or text) in place of the range; DBNull or null leaves it as it is.</summary>
        public static void WriteToWord(Range range, object content)
        {
            if (content == null || content is DBNull)
            {
                return;
            }
            // For example, "  {\rtf1 ...}" is encoded as Latin-1 RTF, while "hello" is encoded as
            // UTF-8. An empty string gives no bytes and returns below without touching the range.
            byte[] bytes = content as byte[];
            if (bytes == null)
            {
                string text = content.ToString();
                bytes = text.TrimStart().StartsWith("{\\rtf") ? Latin1.GetBytes(text) : Encoding.UTF8.GetBytes(text);
            }
            if (bytes.Length == 0)
            {
                return;
            }
            string file = Path.Combine(Path.GetTempPath(), "MelteVan_" + Guid.NewGuid().ToString("N") + ".rtf");
            File.WriteAllBytes(file, bytes);
            try
            {
                object missing = Type.Missing;
                object no = false;
                // ConfirmConversions, Link and Attachment are all false, so Word converts the file
                // without asking and inserts a copy rather than a link.
                range.InsertFile(file, ref missing, ref no, ref no, ref no);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>Moves the range's ends past blank characters (spaces, tabs, paragraph and line marks).</summary>
        public static void TrimRange(Range range)
        {
            TrimRange(range, "");
        }

        /// <summary>Like TrimRange(range), also passing over the characters in chars.</summary>
        public static void TrimRange(Range range, string chars)
        {
            // The right end is trimmed against the text left after the left trim. If the range was
            // all blank, the left trim moves Start to End, and the right trim then finds nothing
            // to remove.
            LTrimRange(range, chars);
            RTrimRange(range, chars);
        }

        public static void LTrimRange(Range range)
        {
            LTrimRange(range, "");
        }

        public static void RTrimRange(Range range)
        {
            RTrimRange(range, "");
        }

        private static bool IsBlank(char c, string chars)
        {
            // Whitespace includes space, tab, CR and vertical tab, so Word's paragraph marks (\r)
            // and manual line breaks (\v) are both passed over.
            return char.IsWhiteSpace(c) || (chars != null && chars.IndexOf(c) >= 0);
        }

        private static void LTrimRange(Range range, string chars)
        {
            string text = range.Text ?? "";
            int k = 0;
            while (k < text.Length && IsBlank(text[k], chars))
            {
                k++;
            }
            if (k > 0)
            {
                // Example: for Text "  ab\r", k is 2 and Start moves two positions right.
                // RTrimRange then reads "ab\r" and moves End back by one.
                range.Start = range.Start + k;
            }
        }

        private static void RTrimRange(Range range, string chars)
        {
            string text = range.Text ?? "";
            int k = 0;
            while (k < text.Length && IsBlank(text[text.Length - 1 - k], chars))
            {
                k++;
            }
            if (k > 0)
            {
                range.End = range.End - k;
            }
        }
    }
}
