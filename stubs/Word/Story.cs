// Stand-in for Microsoft.Office.Interop.Word (Word automation): the in-memory document behind it. A story is
// a list of characters, each with its font; a paragraph ends with '\r' (which carries the paragraph format),
// a table cell ends with '\a'; the last character of a story is its final paragraph mark, which stays.
// Ranges registered with a story follow its edits.
using System;
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    internal sealed class CharFormat
    {
        public readonly bool Bold;
        public readonly bool Italic;
        public readonly WdUnderline Underline;
        public readonly WdColor Color;
        public readonly float Size;
        public readonly string Name;

        public static readonly CharFormat Default = new CharFormat(false, false, WdUnderline.wdUnderlineNone,
            WdColor.wdColorAutomatic, 12, "Times New Roman");

        public CharFormat(bool bold, bool italic, WdUnderline underline, WdColor color, float size, string name)
        {
            Bold = bold;
            Italic = italic;
            Underline = underline;
            Color = color;
            Size = size;
            Name = name ?? "Times New Roman";
        }

        public CharFormat With(bool? bold = null, bool? italic = null, WdUnderline? underline = null,
            WdColor? color = null, float? size = null, string name = null)
        {
            return new CharFormat(bold ?? Bold, italic ?? Italic, underline ?? Underline, color ?? Color,
                size ?? Size, name ?? Name);
        }

        public override bool Equals(object obj)
        {
            CharFormat o = obj as CharFormat;
            return o != null && o.Bold == Bold && o.Italic == Italic && o.Underline == Underline
                && o.Color == Color && o.Size == Size && o.Name == Name;
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode() ^ (int)(Size * 8) ^ ((int)Color * 31) ^ ((int)Underline << 3)
                ^ (Bold ? 1 : 0) ^ (Italic ? 2 : 0);
        }
    }

    internal sealed class ParaFormat
    {
        public WdParagraphAlignment Alignment;
        public float LeftIndent;
        public float RightIndent;
        public float FirstLineIndent;
        public float SpaceBefore;
        public float SpaceAfter;

        public ParaFormat Clone()
        {
            return (ParaFormat)MemberwiseClone();
        }
    }

    internal sealed class Ch
    {
        public char C;
        public CharFormat F;
        public ParaFormat P;   // for paragraph marks ('\r') and cell marks ('\a')
        public Table T;        // the table the character is in

        public Ch(char c, CharFormat f, ParaFormat p)
        {
            C = c;
            F = f;
            P = p;
        }

        public bool IsMark
        {
            get { return C == '\r' || C == '\a'; }
        }
    }

    internal sealed class Story
    {
        internal readonly Document Doc;
        internal readonly List<Ch> Chars = new List<Ch>();
        private readonly List<WeakReference> ranges = new List<WeakReference>();
        private int registered;

        internal Story(Document doc)
        {
            Doc = doc;
            Chars.Add(new Ch('\r', CharFormat.Default, new ParaFormat()));
        }

        private string text;

        // The whole story's text, kept until the next edit.
        internal string Text
        {
            get
            {
                if (text == null)
                {
                    text = GetText(0, Chars.Count);
                }
                return text;
            }
        }

        internal void Changed()
        {
            text = null;
            Doc.Saved = false;
        }

        internal int Count
        {
            get { return Chars.Count; }
        }

        internal void Register(Range r)
        {
            ranges.Add(new WeakReference(r));
            if (++registered % 512 == 0)
            {
                ranges.RemoveAll(w => !w.IsAlive);
            }
        }

        internal int Clamp(int p)
        {
            return p < 0 ? 0 : (p > Chars.Count ? Chars.Count : p);
        }

        internal string GetText(int s, int e)
        {
            StringBuilder sb = new StringBuilder(Math.Max(0, e - s));
            for (int i = s; i < e; i++)
            {
                sb.Append(Chars[i].C);
            }
            return sb.ToString();
        }

        // The paragraph mark that ends the paragraph holding position p.
        internal Ch MarkAt(int p)
        {
            for (int i = Math.Max(0, p); i < Chars.Count; i++)
            {
                if (Chars[i].IsMark)
                {
                    return Chars[i];
                }
            }
            return Chars[Chars.Count - 1];
        }

        // Start of the paragraph holding position p.
        internal int ParagraphStart(int p)
        {
            int i = Math.Min(p, Chars.Count - 1) - 1;
            while (i >= 0 && !Chars[i].IsMark)
            {
                i--;
            }
            return i + 1;
        }

        // End (after the mark) of the paragraph holding position p.
        internal int ParagraphEnd(int p)
        {
            for (int i = Math.Max(0, p); i < Chars.Count; i++)
            {
                if (Chars[i].IsMark)
                {
                    return i + 1;
                }
            }
            return Chars.Count;
        }

        // The font new text gets when it replaces [s,e): the first replaced character's, else the one before
        // it in the same paragraph, else the one after.
        internal CharFormat FormatFor(int s, int e)
        {
            if (e > s)
            {
                return Chars[s].F;
            }
            if (s > 0 && !Chars[s - 1].IsMark && Chars[s - 1].C != '\f')
            {
                return Chars[s - 1].F;
            }
            return Chars[Math.Min(s, Chars.Count - 1)].F;
        }

        // Plain text to characters: "\r\n" and "\n" become paragraph marks.
        internal List<Ch> MakeChars(string text, int s, int e)
        {
            List<Ch> list = new List<Ch>();
            if (string.IsNullOrEmpty(text))
            {
                return list;
            }
            CharFormat f = FormatFor(s, e);
            ParaFormat p = MarkAt(s).P ?? new ParaFormat();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\n')
                {
                    if (i > 0 && text[i - 1] == '\r')
                    {
                        continue;
                    }
                    c = '\r';
                }
                list.Add(new Ch(c, f, c == '\r' ? p.Clone() : null));
            }
            return list;
        }

        // Copies of [s,e) for another place: the story's final mark is left out, table marks become tabs and
        // paragraph marks (the text of the cells), so the copy is plain formatted text.
        internal List<Ch> CopyChars(int s, int e)
        {
            List<Ch> list = new List<Ch>();
            if (e >= Chars.Count)
            {
                e = Chars.Count - 1;
            }
            for (int i = s; i < e; i++)
            {
                Ch c = Chars[i];
                char ch = c.C;
                ParaFormat p = c.P == null ? null : c.P.Clone();
                if (ch == '\a')
                {
                    ch = c.T != null && c.T.IsRowEnd(i) ? '\r' : '\t';
                    p = ch == '\r' ? (p ?? new ParaFormat()) : null;
                }
                list.Add(new Ch(ch, c.F, p));
            }
            return list;
        }

        // Replaces [s,e) with items. The final paragraph mark is kept, and so is a cell's end mark when the
        // replaced text is that cell's. Returns where the new text starts and sets kept to the number of
        // protected characters that were inside [s,e) and stay after the new text. Every registered range
        // but self follows the edit.
        internal int Replace(int s, int e, List<Ch> items, Range self, out int kept)
        {
            return Replace(s, e, items, self, out kept, true);
        }

        internal int Replace(int s, int e, List<Ch> items, Range self, out int kept, bool keepCellMark)
        {
            s = Clamp(s);
            e = Clamp(e);
            if (e < s)
            {
                int t = s;
                s = e;
                e = t;
            }
            int origE = e;
            if (e == Chars.Count)
            {
                e = Chars.Count - 1;
            }
            if (s > e)
            {
                s = e;
            }
            if (keepCellMark && e > s && Chars[e - 1].C == '\a')
            {
                bool oneCell = true;
                for (int i = s; i < e - 1; i++)
                {
                    if (Chars[i].C == '\a')
                    {
                        oneCell = false;
                        break;
                    }
                }
                if (oneCell)
                {
                    e--;
                }
            }
            kept = origE - e;

            // new text belongs to the table (cell) of the character after it
            Table table = Chars[e].T;
            bool tableCharsGone = false;
            for (int i = s; i < e; i++)
            {
                if (Chars[i].T != null && Chars[i].C == '\a')
                {
                    tableCharsGone = true;
                }
            }
            foreach (Ch c in items)
            {
                c.T = table;
            }
            Chars.RemoveRange(s, e - s);
            Chars.InsertRange(s, items);
            int n = items.Count;
            int delta = n - (e - s);

            foreach (WeakReference w in ranges)
            {
                Range r = w.Target as Range;
                if (r == null || r == self)
                {
                    continue;
                }
                int rs = r.start, re = r.end;
                bool collapsed = rs == re;
                if (rs >= e)
                {
                    rs += delta;
                }
                else if (rs > s)
                {
                    rs = s;
                }
                if (re > e)
                {
                    re += delta;
                }
                else if (re == e)
                {
                    if (e > s || collapsed)
                    {
                        re = e + delta;
                    }
                }
                else if (re > s)
                {
                    re = s;
                }
                if (re < rs)
                {
                    re = rs;
                }
                r.start = Clamp(rs);
                r.end = Clamp(re);
            }
            Changed();
            if (tableCharsGone)
            {
                Doc.CheckTables();
            }
            return s;
        }

        internal void SetFormat(int s, int e, Func<CharFormat, CharFormat> change)
        {
            Dictionary<CharFormat, CharFormat> done = new Dictionary<CharFormat, CharFormat>();
            for (int i = s; i < e && i < Chars.Count; i++)
            {
                CharFormat f = Chars[i].F, nf;
                if (!done.TryGetValue(f, out nf))
                {
                    nf = change(f);
                    done[f] = nf;
                }
                Chars[i].F = nf;
            }
            Changed();
        }

        // Paragraph marks of the paragraphs that [s,e) touches.
        internal List<int> ParagraphMarks(int s, int e)
        {
            List<int> marks = new List<int>();
            int p = ParagraphStart(s);
            int last = e > s ? e - 1 : s;
            while (p < Chars.Count)
            {
                int end = ParagraphEnd(p);
                marks.Add(end - 1);
                if (end > last)
                {
                    break;
                }
                p = end;
            }
            return marks;
        }
    }
}
