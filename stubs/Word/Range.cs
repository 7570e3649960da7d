// Stand-in for Microsoft.Office.Interop.Word (Word automation): Range, Selection, Find, Font, and the
// Paragraphs/Characters/Words collections, over the in-memory document of Story.cs. Positions count
// characters from 0, as Word's do; a range's Start and End follow edits made before them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        internal readonly Story story;
        internal int start;
        internal int end;
        private Find find;

        internal Range(Story story, int start, int end)
        {
            this.story = story;
            this.start = story.Clamp(Math.Min(start, end));
            this.end = story.Clamp(Math.Max(start, end));
            story.Register(this);
        }

        public int Start
        {
            get { return start; }
            set
            {
                start = story.Clamp(value);
                if (end < start)
                {
                    end = start;
                }
            }
        }

        public int End
        {
            get { return end; }
            set
            {
                end = story.Clamp(value);
                if (start > end)
                {
                    start = end;
                }
            }
        }

        public Document Document
        {
            get { return story.Doc; }
        }

        public Application Application
        {
            get { return story.Doc.Application; }
        }

        public string Text
        {
            get { return story.GetText(start, end); }
            set { ReplaceWith(story.MakeChars(value, start, end)); }
        }

        public void SetRange(int Start, int End)
        {
            start = story.Clamp(Start);
            end = story.Clamp(End);
            if (end < start)
            {
                end = start;
            }
        }

        public void Select()
        {
            Application.Selection.Take(this);
        }

        public void Collapse(ref object Direction)
        {
            WdCollapseDirection d = WdCollapseDirection.wdCollapseStart;
            if (Direction != null && !(Direction is System.Reflection.Missing))
            {
                d = (WdCollapseDirection)Convert.ToInt32(Direction);
            }
            if (d == WdCollapseDirection.wdCollapseEnd)
            {
                start = end;
            }
            else
            {
                end = start;
            }
        }

        public void InsertBefore(string Text)
        {
            List<Ch> items = story.MakeChars(Text, Math.Min(start, story.Count - 1), Math.Min(start, story.Count - 1));
            InsertAt(start, items);
        }

        public void InsertAfter(string Text)
        {
            int p = Math.Min(end, story.Count - 1);
            InsertAt(end, story.MakeChars(Text, p, p));
        }

        public void InsertParagraphAfter()
        {
            InsertAfter("\r");
        }

        public void InsertBreak(ref object Type)
        {
            // In this stub any break type other than a line break becomes the same page break with
            // its own paragraph mark. Word gives column and section breaks their own characters,
            // and section breaks also start a new section.
            WdBreakType t = WdBreakType.wdPageBreak;
            if (Type != null && !(Type is System.Reflection.Missing))
            {
                t = (WdBreakType)Convert.ToInt32(Type);
            }
            // a page or section break sits in a paragraph of its own, as Word puts it
            string text = t == WdBreakType.wdLineBreak ? "\v" : "\f\r";
            ReplaceWith(story.MakeChars(text, start, end));
            start = end;
        }

        // Inserts at p (at the end of the story: before its final mark); the range grows to hold the new
        // text. A collapsed range at the very end that gets a new paragraph becomes that new, last paragraph.
        private void InsertAt(int p, List<Ch> items)
        {
            bool atEnd = p >= story.Count;
            int os = start, oe = end;
            if (atEnd)
            {
                p = story.Count - 1;
            }
            int kept;
            story.Replace(p, p, items, this, out kept);
            int n = items.Count;
            if (atEnd && os == oe && n > 0 && items[n - 1].C == '\r')
            {
                start = p + n;
                end = p + n + 1;
                return;
            }
            start = Math.Min(os, p);
            end = Math.Max(oe, p) + n;
            end = story.Clamp(end);
        }

        // Replacing the whole story, its last paragraph takes the format the new content ends with.
        internal void ReplaceWith(Rtf.Result content)
        {
            bool toEnd = start == 0 && end >= story.Count;
            ReplaceWith(content.Chars);
            if (toEnd && content.EndPara != null)
            {
                Ch final = story.Chars[story.Count - 1];
                final.P = content.EndPara.Clone();
                final.F = content.EndFormat;
            }
        }

        internal void ReplaceWith(List<Ch> items)
        {
            int kept;
            int s = story.Replace(start, end, items, this, out kept);
            start = s;
            end = story.Clamp(s + items.Count + kept);
        }

        public Range FormattedText
        {
            get { return new Range(story, start, end); }
            set
            {
                Rtf.Result r = new Rtf.Result();
                r.Chars.AddRange(value.story.CopyChars(value.start, value.end));
                if (value.end >= value.story.Count)
                {
                    Ch final = value.story.Chars[value.story.Count - 1];
                    r.EndFormat = final.F;
                    r.EndPara = final.P ?? new ParaFormat();
                }
                else
                {
                    r.EndPara = null;
                }
                ReplaceWith(r);
            }
        }

        // Copy: the range's RTF on the Windows Forms clipboard as "Rich Text Format".
        public void Copy()
        {
            string rtf = Rtf.Write(story.CopyChars(start, end), story.MarkAt(end).P, null);
            // In this stub only the RTF form goes on the clipboard, so a plain-text read of it
            // gets an empty string. Word's copy also places plain text and other formats.
            Clipboard.SetData(DataFormats.Rtf, rtf);
        }

        public void Paste()
        {
            object data = Clipboard.GetData(DataFormats.Rtf);
            if (data is string && ((string)data).TrimStart().StartsWith("{\\rtf"))
            {
                ReplaceWith(Rtf.Read((string)data));
            }
            else
            {
                // In this stub, without RTF on the clipboard only the clipboard's plain text is
                // used, which is empty for a picture. Word would paste the picture or other data
                // instead.
                ReplaceWith(story.MakeChars(Clipboard.GetText(), start, end));
            }
        }

        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link,
            ref object Attachment)
        {
            // In this stub Range, ConfirmConversions, Link and Attachment are ignored and the
            // whole file is always inserted. Word can insert just a named range of the file, or a
            // link to it.
            ReplaceWith(FileFormats.Load(FileName));
        }

        public Find Find
        {
            get
            {
                if (find == null)
                {
                    find = new Find(this, null);
                }
                return find;
            }
        }

        public Font Font
        {
            get { return new Font(this); }
            set { Font.Apply(value); }
        }

        public WdUnderline Underline
        {
            get { return Font.Underline; }
            set { Font.Underline = value; }
        }

        public ParagraphFormat ParagraphFormat
        {
            get { return new ParagraphFormat(this); }
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs(this); }
        }

        public Characters Characters
        {
            get { return new Characters(this); }
        }

        public Words Words
        {
            get { return new Words(this); }
        }

        public Tables Tables
        {
            // In this stub this gives every table of the document, not only those inside this
            // range as Word's Range.Tables does.
            get { return new Tables(story.Doc); }
        }

        public InlineShapes InlineShapes
        {
            // Likewise this stub gives the document's inline shapes, not just those in the range.
            get { return story.Doc.InlineShapes; }
        }

        // Horizontal position from a fixed-width measure: each character is half its font size wide, tabs go to
        // the next half inch, lines wrap at the page's text width. A range answers for its end.
        public object get_Information(WdInformation Type)
        {
            // In this stub only the horizontal page position is worked out, and every other
            // information type gives 0f. Word answers each type with its own value.
            if (Type != WdInformation.wdHorizontalPositionRelativeToPage)
            {
                return 0f;
            }
            PageSetup ps = story.Doc.PageSetup;
            float width = ps.PageWidth - ps.LeftMargin - ps.RightMargin;
            int p = end;
            int ls = p - 1;
            while (ls >= 0 && "\r\a\v\f".IndexOf(story.Chars[ls].C) < 0)
            {
                ls--;
            }
            float x = 0;
            for (int i = ls + 1; i < p && i < story.Count; i++)
            {
                Ch c = story.Chars[i];
                if (c.C == '\t')
                {
                    x = (float)(Math.Floor(x / 36) + 1) * 36;
                }
                else
                {
                    x += c.F.Size * 0.5f;
                }
                if (x > width)
                {
                    x -= width;
                }
            }
            return ps.LeftMargin + x;
        }
    }

    public class Selection
    {
        private readonly Application app;
        private Range range;
        private Find find;

        internal Selection(Application app)
        {
            this.app = app;
        }

        internal void Take(Range r)
        {
            if (range == null || range.story != r.story)
            {
                range = new Range(r.story, r.start, r.end);
            }
            else
            {
                range.SetRange(r.start, r.end);
            }
        }

        internal Range Current
        {
            get { return range; }
        }

        public int Start
        {
            get { return range == null ? 0 : range.Start; }
        }

        public int End
        {
            get { return range == null ? 0 : range.End; }
        }

        public Find Find
        {
            get
            {
                if (find == null)
                {
                    find = new Find(null, this);
                }
                return find;
            }
        }
    }

    public class Find
    {
        private readonly Range range;
        private readonly Selection selection;

        internal Find(Range range, Selection selection)
        {
            this.range = range;
            this.selection = selection;
        }

        public bool Found { get; private set; }

        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord,
            ref object MatchWildcards, ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward,
            ref object Wrap, ref object Format, ref object ReplaceWith, ref object Replace, ref object MatchKashida,
            ref object MatchDiacritics, ref object MatchAlefHamza, ref object MatchControl)
        {
            // In this stub MatchWildcards, MatchSoundsLike, MatchAllWordForms, Format and the
            // kashida, diacritics, alef-hamza and control options are ignored. Word applies them.
            return Run(FindText, MatchCase, MatchWholeWord, Forward, Wrap, ReplaceWith, Replace);
        }

        public bool ExecuteOld(ref object FindText, ref object MatchCase, ref object MatchWholeWord,
            ref object MatchWildcards, ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward,
            ref object Wrap, ref object Format, ref object ReplaceWith, ref object Replace)
        {
            return Run(FindText, MatchCase, MatchWholeWord, Forward, Wrap, ReplaceWith, Replace);
        }

        private static bool Given(object o)
        {
            return o != null && !(o is System.Reflection.Missing);
        }

        private static bool Flag(object o, bool def)
        {
            return Given(o) ? Convert.ToBoolean(o) : def;
        }

        // Word's special codes in find and replace text.
        internal static string Codes(string s)
        {
            // In this stub only ^p, ^t, ^m, ^l, ^s and ^^ are translated. Other Word codes such as
            // ^# or ^? stay as literal text, so they match only those exact characters.
            if (s.IndexOf('^') < 0)
            {
                return s;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '^' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    switch (c)
                    {
                        case 'p': sb.Append('\r'); break;
                        case 't': sb.Append('\t'); break;
                        case 'm': sb.Append('\f'); break;
                        case 'l': sb.Append('\v'); break;
                        case 's': sb.Append('\u00A0'); break;
                        case '^': sb.Append('^'); break;
                        default: sb.Append('^').Append(c); break;
                    }
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }

        private bool Run(object findText, object matchCase, object wholeWord, object forwardArg, object wrapArg,
            object replaceWith, object replaceArg)
        {
            Found = false;
            Range target = selection != null ? selection.Current : range;
            string pat = Given(findText) ? Codes(findText.ToString()) : "";
            if (target == null || pat.Length == 0)
            {
                return false;
            }
            bool mc = Flag(matchCase, false), ww = Flag(wholeWord, false), forward = Flag(forwardArg, true);
            // In this stub only wdFindContinue wraps, and wdFindAsk acts like wdFindStop because
            // no question is asked. Word asks whether to go on through the rest of the document.
            WdFindWrap wrap = Given(wrapArg) ? (WdFindWrap)Convert.ToInt32(wrapArg) : WdFindWrap.wdFindStop;
            WdReplace replace = Given(replaceArg) ? (WdReplace)Convert.ToInt32(replaceArg) : WdReplace.wdReplaceNone;
            string repl = Given(replaceWith) ? Codes(replaceWith.ToString()) : "";
            Story st = target.story;
            bool collapsed = target.start == target.end;

            if (replace == WdReplace.wdReplaceAll)
            {
                int from = target.start, to = target.end;
                if (collapsed)
                {
                    from = wrap == WdFindWrap.wdFindContinue || !forward ? 0 : target.start;
                    to = wrap == WdFindWrap.wdFindContinue || forward ? st.Count : target.start;
                }
                int pos = from, count = 0;
                while (true)
                {
                    int m = Search(st, pat, pos, to, true, mc, ww);
                    if (m < 0)
                    {
                        break;
                    }
                    List<Ch> items = st.MakeChars(repl, m, m + pat.Length);
                    int kept;
                    st.Replace(m, m + pat.Length, items, null, out kept);
                    to += items.Count + kept - pat.Length;
                    pos = m + items.Count + kept;
                    count++;
                }
                Found = count > 0;
                return Found;
            }

            int ms;
            if (!collapsed)
            {
                ms = Search(st, pat, target.start, target.end, forward, mc, ww);
            }
            else if (forward)
            {
                ms = Search(st, pat, target.start, st.Count, true, mc, ww);
                if (ms < 0 && wrap == WdFindWrap.wdFindContinue)
                {
                    ms = Search(st, pat, 0, Math.Min(st.Count, target.start + pat.Length - 1), true, mc, ww);
                }
            }
            else
            {
                ms = Search(st, pat, 0, target.start, false, mc, ww);
                if (ms < 0 && wrap == WdFindWrap.wdFindContinue)
                {
                    ms = Search(st, pat, target.start, st.Count, false, mc, ww);
                }
            }
            if (ms < 0)
            {
                return false;
            }
            if (replace == WdReplace.wdReplaceOne)
            {
                List<Ch> items = st.MakeChars(repl, ms, ms + pat.Length);
                int kept;
                st.Replace(ms, ms + pat.Length, items, target, out kept);
                target.SetRange(ms, ms + items.Count);
            }
            else
            {
                target.SetRange(ms, ms + pat.Length);
            }
            Found = true;
            return true;
        }

        internal static int Search(Story st, string pat, int from, int to, bool forward, bool matchCase, bool wholeWord)
        {
            string text = st.Text;
            StringComparison cmp = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            from = Math.Max(0, from);
            to = Math.Min(text.Length, to);
            while (to - from >= pat.Length)
            {
                int m = forward ? text.IndexOf(pat, from, to - from, cmp)
                    : text.LastIndexOf(pat, to - 1, to - from, cmp);
                if (m < 0)
                {
                    return -1;
                }
                if (!wholeWord || ((m == 0 || !char.IsLetterOrDigit(text[m - 1]))
                    && (m + pat.Length >= text.Length || !char.IsLetterOrDigit(text[m + pat.Length]))))
                {
                    return m;
                }
                if (forward)
                {
                    from = m + 1;
                }
                else
                {
                    to = m + pat.Length - 1;
                }
            }
            return -1;
        }
    }

    public class Font
    {
        internal const int Undefined = 9999999;
        private const int Toggle = 9999998;
        private readonly Range owner;
        private bool? bold, italic;
        private WdUnderline? underline;
        private WdColor? color;
        private float? size;
        private string name;

        public Font()
        {
        }

        internal Font(Range owner)
        {
            this.owner = owner;
        }

        private T Get<T>(Func<CharFormat, T> get, T mixed)
        {
            Story st = owner.story;
            int s = owner.start, e = owner.end;
            if (e <= s)
            {
                return get(st.Chars[Math.Min(s, st.Count - 1)].F);
            }
            T first = get(st.Chars[s].F);
            for (int i = s + 1; i < e; i++)
            {
                if (!EqualityComparer<T>.Default.Equals(get(st.Chars[i].F), first))
                {
                    return mixed;
                }
            }
            return first;
        }

        private void Set(Func<CharFormat, CharFormat> change)
        {
            owner.story.SetFormat(owner.start, owner.end, change);
        }

        private static bool On(int v, bool old)
        {
            return v == Toggle ? !old : v != 0;
        }

        public int Bold
        {
            get { return owner == null ? (bold == true ? -1 : 0) : Get(f => f.Bold ? -1 : 0, Undefined); }
            set
            {
                if (owner == null)
                {
                    bold = On(value, bold == true);
                }
                else
                {
                    Set(f => f.With(bold: On(value, f.Bold)));
                }
            }
        }

        public int Italic
        {
            get { return owner == null ? (italic == true ? -1 : 0) : Get(f => f.Italic ? -1 : 0, Undefined); }
            set
            {
                if (owner == null)
                {
                    italic = On(value, italic == true);
                }
                else
                {
                    Set(f => f.With(italic: On(value, f.Italic)));
                }
            }
        }

        public WdUnderline Underline
        {
            get
            {
                return owner == null ? (underline ?? WdUnderline.wdUnderlineNone)
                    : Get(f => f.Underline, (WdUnderline)Undefined);
            }
            set
            {
                if (owner == null)
                {
                    underline = value;
                }
                else
                {
                    Set(f => f.With(underline: value));
                }
            }
        }

        public WdColor Color
        {
            get { return owner == null ? (color ?? WdColor.wdColorAutomatic) : Get(f => f.Color, (WdColor)Undefined); }
            set
            {
                if (owner == null)
                {
                    color = value;
                }
                else
                {
                    Set(f => f.With(color: value));
                }
            }
        }

        public float Size
        {
            get { return owner == null ? (size ?? 12) : Get(f => f.Size, (float)Undefined); }
            set
            {
                if (owner == null)
                {
                    size = value;
                }
                else
                {
                    Set(f => f.With(size: value));
                }
            }
        }

        public string Name
        {
            get { return owner == null ? (name ?? "Times New Roman") : Get(f => f.Name, ""); }
            set
            {
                if (owner == null)
                {
                    name = value;
                }
                else
                {
                    Set(f => f.With(name: value));
                }
            }
        }

        // Range.Font = font: the font's defined properties go to the range.
        internal void Apply(Font src)
        {
            if (src == null)
            {
                return;
            }
            if (src.owner == null)
            {
                Set(f => f.With(src.bold, src.italic, src.underline, src.color, src.size, src.name));
                return;
            }
            int b = src.Bold, i = src.Italic;
            WdUnderline u = src.Underline;
            WdColor c = src.Color;
            float sz = src.Size;
            string n = src.Name;
            Set(f => f.With(b == Undefined ? (bool?)null : b != 0, i == Undefined ? (bool?)null : i != 0,
                (int)u == Undefined ? (WdUnderline?)null : u, (int)c == Undefined ? (WdColor?)null : c,
                sz == Undefined ? (float?)null : sz, n == "" ? null : n));
        }
    }

    public class FontClass : Font
    {
    }

    public class ParagraphFormat
    {
        private readonly Range owner;

        internal ParagraphFormat(Range owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// In this stub every getter reads only the first paragraph of the range. Word returns
        /// wdUndefined (9999999) when the range's paragraphs differ in that property.
        /// </summary>
        private ParaFormat First
        {
            get
            {
                List<int> marks = owner.story.ParagraphMarks(owner.start, owner.end);
                return owner.story.Chars[marks[0]].P ?? new ParaFormat();
            }
        }

        private void Set(Action<ParaFormat> change)
        {
            foreach (int m in owner.story.ParagraphMarks(owner.start, owner.end))
            {
                Ch c = owner.story.Chars[m];
                if (c.P == null)
                {
                    c.P = new ParaFormat();
                }
                change(c.P);
            }
            owner.story.Doc.Saved = false;
        }

        public WdParagraphAlignment Alignment
        {
            get { return First.Alignment; }
            set { Set(p => p.Alignment = value); }
        }

        public float LeftIndent
        {
            get { return First.LeftIndent; }
            set { Set(p => p.LeftIndent = value); }
        }

        public float FirstLineIndent
        {
            get { return First.FirstLineIndent; }
            set { Set(p => p.FirstLineIndent = value); }
        }

        public float SpaceBefore
        {
            get { return First.SpaceBefore; }
            set { Set(p => p.SpaceBefore = value); }
        }
    }

    public class Paragraph
    {
        private readonly Range range;

        internal Paragraph(Range range)
        {
            this.range = range;
        }

        public Range Range
        {
            get { return new Range(range.story, range.start, range.end); }
        }

        public ParagraphFormat Format
        {
            get { return new ParagraphFormat(range); }
        }

        public float SpaceBefore
        {
            get { return Format.SpaceBefore; }
            set { Format.SpaceBefore = value; }
        }
    }

    public class Paragraphs
    {
        private readonly Range owner;
        private readonly List<Paragraph> items = new List<Paragraph>();

        internal Paragraphs(Range owner)
        {
            this.owner = owner;
            Story st = owner.story;
            foreach (int m in st.ParagraphMarks(owner.start, owner.end))
            {
                items.Add(new Paragraph(new Range(st, st.ParagraphStart(m), m + 1)));
            }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public Paragraph this[int Index]
        {
            get { return items[Index - 1]; }
        }

        public Paragraph Last
        {
            get { return items[items.Count - 1]; }
        }

        private ParagraphFormat Format
        {
            get
            {
                Story st = owner.story;
                int s = st.ParagraphStart(owner.start);
                int e = items.Count == 0 ? s : st.ParagraphEnd(owner.end > owner.start ? owner.end - 1 : owner.start);
                return new ParagraphFormat(new Range(st, s, e));
            }
        }

        public WdParagraphAlignment Alignment
        {
            get { return Format.Alignment; }
            set { Format.Alignment = value; }
        }

        public float SpaceBefore
        {
            get { return Format.SpaceBefore; }
            set { Format.SpaceBefore = value; }
        }

        public float FirstLineIndent
        {
            get { return Format.FirstLineIndent; }
            set { Format.FirstLineIndent = value; }
        }
    }

    public class Characters
    {
        private readonly Range owner;

        internal Characters(Range owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.end - owner.start; }
        }

        public Range First
        {
            get { return new Range(owner.story, owner.start, owner.start + 1); }
        }
    }

    // Word's words: a run of letters and digits, or one other character, with the spaces after it.
    public class Words
    {
        private readonly Range owner;
        private readonly List<int[]> items = new List<int[]>();

        internal Words(Range owner)
        {
            this.owner = owner;
            Story st = owner.story;
            int i = owner.start, e = owner.end;
            while (i < e)
            {
                int s = i;
                char c = st.Chars[i].C;
                if (char.IsLetterOrDigit(c))
                {
                    while (i < e && char.IsLetterOrDigit(st.Chars[i].C))
                    {
                        i++;
                    }
                }
                else
                {
                    i++;
                }
                if (c != '\r' && c != '\a')
                {
                    while (i < e && st.Chars[i].C == ' ')
                    {
                        i++;
                    }
                }
                items.Add(new int[] { s, i });
            }
        }

        public Range First
        {
            get
            {
                return items.Count == 0 ? new Range(owner.story, owner.start, owner.start + 1)
                    : new Range(owner.story, items[0][0], items[0][1]);
            }
        }

        public Range Last
        {
            get
            {
                return items.Count == 0 ? new Range(owner.story, owner.start, owner.start + 1)
                    : new Range(owner.story, items[items.Count - 1][0], items[items.Count - 1][1]);
            }
        }
    }
}
