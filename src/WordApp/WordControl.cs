using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace MelteVan.WordApp
{
    /// <summary>
    /// A Word document inside a form. Navigate/LoadDocument open a working copy of a template or file
    /// (TemplateFileName) in Word; the document is shown in an editable RichTextBox.
    /// Keeping the two in step: the box is filled from the document's RTF when it is opened, and again after the
    /// program has used oWordDoc (posted to the form's message loop, and at the latest before the next key or
    /// mouse press in the box; only when the RTF changed). When the user has typed or pasted in the box, the next
    /// read of oWordDoc first puts the changed part of the box's text (with its bold, italic, underline, colour,
    /// size and font) into the document, so the program reads what the user sees.
    /// </summary>
    public class WordControl : UserControl
    {
        public static float WordFontSize = 12;

        /// <summary>
        /// Code page 28591 maps each byte to one char, so the RTF bytes can be compared and handed
        /// to the box as a string.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly RichTextBox box = new RichTextBox();
        /// <summary>
        /// This maps the font name the box shows to the name the document uses. The first name
        /// learned for a shown font wins.
        /// </summary>
        private readonly Dictionary<string, string> fontNames = new Dictionary<string, string>();
        private Microsoft.Office.Interop.Word.Application app;
        private Document doc;
        /// <summary>
        /// This is the RTF the box was last filled with, or matches after a pull. Push skips
        /// refilling when the document still equals it.
        /// </summary>
        private string shownRtf;
        /// <summary>
        /// While true, box changes come from the program, and TextChanged does not count them as
        /// user edits.
        /// </summary>
        private bool filling;
        private bool userEdited;
        /// <summary>
        /// At most one refresh is queued at a time. dirty records that oWordDoc was read since the
        /// last refresh.
        /// </summary>
        private bool pushPending;
        private bool dirty;

        public event EventHandler AfterRunWord;

        public WordControl()
        {
            box.Dock = DockStyle.Fill;
            box.AcceptsTab = true;
            box.HideSelection = false;
            box.BorderStyle = BorderStyle.None;
            box.Font = new System.Drawing.Font("Times New Roman", WordFontSize);
            box.TextChanged += Box_TextChanged;
            box.KeyDown += Box_KeyOrMouseDown;
            box.MouseDown += Box_KeyOrMouseDown;
            Controls.Add(box);
            LearnFont("Times New Roman");
            LearnFont("Arial");
            LearnFont("Courier New");
        }

        public WordControl(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>
        /// Word is started on first use, once per control, and quit in Dispose.
        /// </summary>
        public Microsoft.Office.Interop.Word.Application oWordApp
        {
            get
            {
                if (app == null)
                {
                    app = new ApplicationClass();
                }
                return app;
            }
        }

        /// <summary>The document, holding what the user has typed in the box.</summary>
        public Document oWordDoc
        {
            // Every read has side effects: it pulls any box edits into the document and queues a
            // refresh of the box. Callers making many calls can keep the returned document in a
            // local.
            get
            {
                if (doc != null)
                {
                    PullFromBox();
                    SchedulePush();
                }
                return doc;
            }
        }

        /// <summary>The working copy the document is saved to.</summary>
        public string TemplateFileName { get; private set; }

        /// <summary>The box the document is shown and edited in.</summary>
        public RichTextBox Editor
        {
            get { return box; }
        }

        /// <summary>Opens a working copy of a template from the Templates folder ("about:blank": an empty document).</summary>
        public void Navigate(string template)
        {
            string source = null;
            if (!string.IsNullOrEmpty(template) && template != "about:blank")
            {
                // A null, empty or "about:blank" name gives a new empty document instead of a
                // template.
                source = FindTemplate(template);
            }
            Open(source);
        }

        /// <summary>Opens a working copy of a document file.</summary>
        public void LoadDocument(string file)
        {
            if (!File.Exists(file))
            {
                throw new FileNotFoundException("Không thấy file " + file, file);
            }
            Open(file);
        }

        private static string FindTemplate(string template)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // Candidates are tried in this order: the name as given, the Templates folder, then
            // the base folder. Only rooted paths count, so a relative name matches only through
            // the last two.
            string[] places =
            {
                template,
                Path.Combine(Path.Combine(baseDir, "Templates"), template),
                Path.Combine(baseDir, template)
            };
            foreach (string p in places)
            {
                if (Path.IsPathRooted(p) && File.Exists(p))
                {
                    return p;
                }
            }
            throw new FileNotFoundException("Không thấy file mẫu " + template, places[1]);
        }

        private void Open(string source)
        {
            // The previous document is closed and its working copy deleted before the new one
            // opens.
            CloseDocument();
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");
            Directory.CreateDirectory(dir);
            string name = source == null ? "Document.doc" : Path.GetFileName(source);
            // The GUID prefix gives every opening its own file, for example "<32 hex
            // digits>_NewQuestion.doc". Two controls using one template therefore never share a
            // file.
            TemplateFileName = Path.Combine(dir, Guid.NewGuid().ToString("N") + "_" + name);

            object missing = Type.Missing;
            object no = false;
            if (source == null)
            {
                doc = oWordApp.Documents.Add(ref missing, ref missing, ref missing, ref no);
                object file = TemplateFileName;
                object format = WdSaveFormat.wdFormatRTF;
                doc.SaveAs(ref file, ref format, ref missing, ref missing, ref no, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing);
            }
            else
            {
                // Word opens only the copy, so the source file is never changed.
                File.Copy(source, TemplateFileName, true);
                object file = TemplateFileName;
                doc = oWordApp.Documents.Open(ref file, ref no, ref no, ref no, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref no, ref missing, ref missing,
                    ref missing, ref missing);
            }
            // Clearing shownRtf makes Push fill the box even if the new RTF equals the old one.
            shownRtf = null;
            Push();

            if (IsHandleCreated)
            {
                // With a handle, handlers run after Open returns, from the message loop. Without
                // one, they run inside Navigate or LoadDocument.
                BeginInvoke(new MethodInvoker(RaiseAfterRunWord));
            }
            else
            {
                RaiseAfterRunWord();
            }
        }

        private void RaiseAfterRunWord()
        {
            if (AfterRunWord != null)
            {
                AfterRunWord(this, EventArgs.Empty);
            }
        }

        private void CloseDocument()
        {
            // Pending refresh state is dropped so a queued refresh does nothing to the next
            // document.
            System.Windows.Forms.Application.Idle -= OnIdle;
            pushPending = false;
            dirty = false;
            if (doc != null)
            {
                object no = false;
                object missing = Type.Missing;
                try
                {
                    // Errors are ignored so closing still deletes the file and clears doc.
                    doc.Close(ref no, ref missing, ref missing);
                }
                catch
                {
                }
                doc = null;
            }
            if (!string.IsNullOrEmpty(TemplateFileName))
            {
                try
                {
                    File.Delete(TemplateFileName);
                }
                catch
                {
                }
            }
        }

        private void Box_TextChanged(object sender, EventArgs e)
        {
            if (!filling)
            {
                userEdited = true;
            }
        }

        // The program may change the document once it has it: the box is refreshed when the program is done.
        private void SchedulePush()
        {
            dirty = true;
            if (pushPending)
            {
                return;
            }
            pushPending = true;
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(PushIfDirty));
            }
            else
            {
                // BeginInvoke needs a window handle, so without one the refresh waits for the
                // application's Idle event.
                System.Windows.Forms.Application.Idle += OnIdle;
            }
        }

        private void OnIdle(object sender, EventArgs e)
        {
            PushIfDirty();
        }

        private void PushIfDirty()
        {
            // The handler is unhooked first so it runs once per hook-up. It is re-added below
            // while the form is disabled.
            System.Windows.Forms.Application.Idle -= OnIdle;
            Form owner = FindForm();
            if (owner != null && !owner.Enabled)
            {
                // A window is open over the document (a file dialog): refresh once it is closed.
                System.Windows.Forms.Application.Idle += OnIdle;
                return;
            }
            pushPending = false;
            if (!dirty || doc == null)
            {
                return;
            }
            dirty = false;
            // The pull comes first, so typing done since the last read is not overwritten by the
            // document's RTF.
            PullFromBox();
            Push();
        }

        private void Box_KeyOrMouseDown(object sender, EventArgs e)
        {
            // A pending refresh is applied before the user types or clicks, so edits land on
            // current text.
            PushIfDirty();
        }

        // The document's RTF into the box, when it differs from what the box was last filled with.
        private void Push()
        {
            if (doc == null)
            {
                return;
            }
            string rtf = Latin1.GetString(WordCommon.ReadFromWord(doc.Content));
            if (rtf == shownRtf)
            {
                return;
            }
            // The caret is kept and clamped to the new text length.
            int caret = box.SelectionStart;
            filling = true;
            try
            {
                box.Rtf = rtf;
            }
            finally
            {
                filling = false;
            }
            shownRtf = rtf;
            userEdited = false;
            box.SelectionStart = Math.Min(caret, box.TextLength);
            // Font table entries like "{\f2\fnil\fcharset0 Arial;}" yield "Arial", so later pulls
            // write back the document's own name.
            foreach (Match m in Regex.Matches(rtf, @"\{\\f\d+\\fnil\\fcharset0 ([^;}]*);\}"))
            {
                LearnFont(m.Groups[1].Value);
            }
        }

        // The box shows a font under the name the system gives it ("Times New Roman" may show as another
        // family); the document keeps the name it had.
        private void LearnFont(string name)
        {
            try
            {
                // When a family is missing, Font substitutes another, and f.Name gives the
                // substituted name the box will report.
                using (System.Drawing.Font f = new System.Drawing.Font(name, 10))
                {
                    if (!fontNames.ContainsKey(f.Name))
                    {
                        fontNames[f.Name] = name;
                    }
                }
            }
            catch
            {
            }
        }

        private string DocFontName(string shown)
        {
            string name;
            return fontNames.TryGetValue(shown, out name) ? name : shown;
        }

        private static bool SameChar(char d, char b)
        {
            // Word's \r (paragraph), \v (line break), \f (page break) and \a (cell end) all show
            // as a newline in the box. \a may also show as a tab.
            return d == b || (b == '\n' && (d == '\r' || d == '\v' || d == '\f' || d == '\a'))
                || (b == '\t' && d == '\a');
        }

        // What the user changed in the box goes into the document: the text between the common beginning and
        // end of the two, with the box's fonts.
        private void PullFromBox()
        {
            if (!userEdited || doc == null)
            {
                return;
            }
            userEdited = false;
            string b = box.Text;
            string d = doc.Content.Text;
            // Word's content always ends with a final paragraph mark that the box text lacks.
            d = d.Substring(0, d.Length - 1);
            int min = Math.Min(b.Length, d.Length);
            int p = 0;
            while (p < min && SameChar(d[p], b[p]))
            {
                p++;
            }
            // The suffix is limited to min - p so it never overlaps the prefix. For d="abcd" and
            // b="abXcd": p=2, q=2, so "X" is inserted at 2 and nothing is removed.
            int q = 0;
            while (q < min - p && SameChar(d[d.Length - 1 - q], b[b.Length - 1 - q]))
            {
                q++;
            }
            string inserted = b.Substring(p, b.Length - q - p);
            // Equal text means nothing is written, so formatting-only changes in the box do not
            // reach the document.
            if (d.Length - q - p == 0 && inserted.Length == 0)
            {
                return;
            }
            Range r = doc.Content;
            // This relies on indexes into Content.Text being Word character positions.
            r.SetRange(p, d.Length - q);
            // A newline typed in the box becomes a Word paragraph mark.
            r.Text = inserted.Replace('\n', '\r');

            // Select is used to read formatting, so the user's selection is saved here and
            // restored afterwards.
            int selStart = box.SelectionStart, selLength = box.SelectionLength;
            filling = true;
            try
            {
                int k = 0;
                // Consecutive characters with the same font and colour form one run, set with one
                // Word range. Bold "ab" followed by plain "c" gives two runs.
                while (k < inserted.Length)
                {
                    box.Select(p + k, 1);
                    System.Drawing.Font f = box.SelectionFont ?? box.Font;
                    Color c = box.SelectionColor;
                    int e = k + 1;
                    while (e < inserted.Length)
                    {
                        box.Select(p + e, 1);
                        System.Drawing.Font f2 = box.SelectionFont ?? box.Font;
                        if (!f2.Equals(f) || box.SelectionColor.ToArgb() != c.ToArgb())
                        {
                            break;
                        }
                        e++;
                    }
                    Range run = doc.Content;
                    run.SetRange(p + k, p + e);
                    run.Font.Name = DocFontName(f.Name);
                    run.Font.Size = f.SizeInPoints;
                    run.Font.Bold = f.Bold ? 1 : 0;
                    run.Font.Italic = f.Italic ? 1 : 0;
                    run.Font.Underline = f.Underline ? WdUnderline.wdUnderlineSingle : WdUnderline.wdUnderlineNone;
                    // Black maps to Word's automatic colour. Others pack as R + G*256 + B*65536,
                    // so (255,0,0) gives 255 and (0,0,255) gives 16711680.
                    run.Font.Color = c.ToArgb() == Color.Black.ToArgb() || c.IsEmpty ? WdColor.wdColorAutomatic
                        : (WdColor)(c.R + c.G * 256 + c.B * 65536);
                    k = e;
                }
                box.Select(selStart, selLength);
            }
            finally
            {
                filling = false;
            }
            // The box already shows this text, so recording the new RTF stops the next Push from
            // refilling it.
            shownRtf = Latin1.GetString(WordCommon.ReadFromWord(doc.Content));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The document is closed and its file deleted before Word quits.
                CloseDocument();
                if (app != null)
                {
                    object no = false;
                    object missing = Type.Missing;
                    app.Quit(ref no, ref missing, ref missing);
                    app = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
