/*
 * Converts a Word file to filtered HTML using a new Word instance. Afterwards it closes the
 * document without saving and quits Word, even when opening or saving fails.
 */
using System;
using Microsoft.Office.Interop.Word;

namespace MelteVan.WordApp
{
    /// <summary>
    /// Turns a Word document file into a filtered HTML file through Word.
    /// </summary>
    public class DocToHTML
    {
        public static void Convert(string htmlFile, string docFile)
        {
            ApplicationClass app = new ApplicationClass();
            object missing = Type.Missing;
            object no = false;
            object yes = true;
            object file = docFile;
            Document doc = null;
            try
            {
                // Opens the file read-only and hidden, with no conversion prompt, and without
                // adding it to the recent files list.
                doc = app.Documents.Open(ref file, ref no, ref yes, ref no, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref no, ref missing, ref missing, ref missing,
                    ref missing);
                object html = htmlFile;
                object format = WdSaveFormat.wdFormatFilteredHTML;
                // Saves under the HTML path without adding it to the recent files list.
                doc.SaveAs(ref html, ref format, ref missing, ref missing, ref no, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing);
            }
            finally
            {
                // If Open threw, doc is still null and only Word is quit.
                if (doc != null)
                {
                    doc.Close(ref no, ref missing, ref missing);
                }
                app.Quit(ref no, ref missing, ref missing);
            }
        }
    }
}
