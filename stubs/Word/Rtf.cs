// Stand-in for Microsoft.Office.Interop.Word (Word automation): RTF in and out. Reading keeps the text, the
// font (bold, italic, underline, colour, size, name) and the paragraph format; \uN, \'hh (by the font's
// charset or \ansicpg), colour and font tables; pictures, objects, headers and other destinations are skipped.
// Writing gives RTF that reads back the same and that a RichTextBox shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Reads RTF into a flat list of characters, each with a shared font format and, on paragraph
    /// marks, a copy of the paragraph format; writes such a list back as RTF. While reading, a
    /// stack of group states is kept alongside the font and colour tables. Write first gathers the
    /// font and colour tables, then emits paragraph and font control words only where they change.
    /// Unlike Word, which keeps tables, lists, fields and its many underline styles, this version
    /// flattens tables into tabs and paragraph marks and drops list numbering. It keeps only the
    /// shown result of a field and reduces every underline kind to single, double or none.
    /// </summary>
    internal static class Rtf
    {
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        internal sealed class Result
        {
            public readonly List<Ch> Chars = new List<Ch>();
            public CharFormat EndFormat = CharFormat.Default;
            public ParaFormat EndPara = new ParaFormat();
        }

        private enum Dest
        {
            Text,
            Skip,
            FontTable,
            ColorTable
        }

        private sealed class State
        {
            public Dest Dest = Dest.Text;
            public bool Bold, Italic;
            public WdUnderline Underline = WdUnderline.wdUnderlineNone;
            public int ColorIndex = -1;
            public float Size = 12;
            public int Font = -1;
            public int Uc = 1;
            public ParaFormat Para = new ParaFormat();
            public bool GroupStart;

            public State Copy()
            {
                State s = (State)MemberwiseClone();
                s.Para = Para.Clone();
                s.GroupStart = false;
                return s;
            }
        }

        /// <summary>
        /// Word keeps headers, footers, footnotes, comments, document properties, pictures and
        /// embedded objects when it opens RTF. This reader drops the whole group of each
        /// destination named here, with all its content, once that word opens a group.
        /// </summary>
        private static readonly HashSet<string> SkipWords = new HashSet<string>(new string[]
        {
            "stylesheet", "info", "pict", "object", "header", "headerl", "headerr", "headerf", "footer", "footerl",
            "footerr", "footerf", "footnote", "annotation", "fldinst", "pntext", "pntxta", "pntxtb", "listtext",
            "listtable", "listoverridetable", "revtbl", "rsidtbl", "generator", "xe", "tc", "txe", "bkmkstart",
            "bkmkend", "atnid", "atnauthor", "shp", "shpinst", "sp", "sn", "sv", "nonshppict", "do", "ftnsep",
            "ftnsepc", "ftncn", "aftnsep", "aftnsepc", "aftncn", "template", "userprops", "themedata",
            "colorschememapping", "latentstyles", "datastore", "xmlnstbl", "pgdsctbl", "filetbl", "comment",
            "title", "subject", "author", "operator", "keywords", "doccomm", "company", "buptim", "creatim",
            "revtim", "printim", "picprop", "blipuid", "mmathPr", "panose", "falt"
        });

        private static Encoding GetEncoding(int codePage)
        {
            try
            {
                return Encoding.GetEncoding(codePage);
            }
            catch
            {
                return Encoding.GetEncoding(1252);
            }
        }

        private static int CharsetToCodePage(int charset)
        {
            switch (charset)
            {
                case 128: return 932;
                case 129: return 949;
                case 134: return 936;
                case 136: return 950;
                case 161: return 1253;
                case 162: return 1254;
                case 163: return 1258;
                case 177: return 1255;
                case 178: return 1256;
                case 186: return 1257;
                case 204: return 1251;
                case 222: return 874;
                case 238: return 1250;
                default: return 0;
            }
        }

        internal static Result Read(string rtf)
        {
            return new Reader(rtf).Run();
        }

        private sealed class Reader
        {
            private readonly string s;
            private int i;
            private readonly Result result = new Result();
            private readonly Stack<State> stack = new Stack<State>();
            private State st = new State();
            private readonly Dictionary<int, string> fontNames = new Dictionary<int, string>();
            private readonly Dictionary<int, int> fontCodePages = new Dictionary<int, int>();
            private readonly List<WdColor> colors = new List<WdColor>();
            private int defaultFont;
            private int ansiCodePage = 1252;
            private int skipChars;
            private bool ended;
            private readonly List<byte> pendingBytes = new List<byte>();
            private readonly Dictionary<string, CharFormat> formats = new Dictionary<string, CharFormat>();
            // colour table entry being read
            private int red, green, blue;
            private bool colorSet;
            // font table entry being read
            private int fontEntry = -1;
            private readonly StringBuilder fontName = new StringBuilder();

            public Reader(string rtf)
            {
                s = rtf;
            }

            public Result Run()
            {
                while (i < s.Length)
                {
                    char c = s[i];
                    if (c == '{')
                    {
                        FlushBytes();
                        stack.Push(st);
                        st = st.Copy();
                        st.GroupStart = true;
                        i++;
                        continue;
                    }
                    if (c == '}')
                    {
                        FlushBytes();
                        if (stack.Count == 1 && !ended)
                        {
                            // the document's group closes: what is in force now is the last paragraph's format
                            ended = true;
                            result.EndFormat = Format();
                            result.EndPara = st.Para.Clone();
                        }
                        EndGroup();
                        i++;
                        continue;
                    }
                    if (c == '\\')
                    {
                        ControlSequence();
                        continue;
                    }
                    i++;
                    if (c == '\r' || c == '\n')
                    {
                        continue;
                    }
                    if (c >= 0x80 && st.Dest == Dest.Text)
                    {
                        AddByte((byte)c);
                        continue;
                    }
                    FlushBytes();
                    Text(c);
                }
                FlushBytes();
                if (!ended)
                {
                    result.EndFormat = Format();
                    result.EndPara = st.Para.Clone();
                }
                return result;
            }

            private void EndGroup()
            {
                if (st.Dest == Dest.FontTable && fontEntry >= 0 && fontName.Length > 0 && stack.Count > 0
                    && stack.Peek().Dest != Dest.FontTable)
                {
                    CommitFont();
                }
                if (stack.Count > 0)
                {
                    st = stack.Pop();
                }
            }

            private void CommitFont()
            {
                if (fontEntry >= 0)
                {
                    string name = fontName.ToString().Trim();
                    if (name.Length > 0 && !fontNames.ContainsKey(fontEntry))
                    {
                        fontNames[fontEntry] = name;
                    }
                }
                fontName.Length = 0;
            }

            private void ControlSequence()
            {
                i++;
                if (i >= s.Length)
                {
                    return;
                }
                char c = s[i];
                if (char.IsLetter(c) && c < 0x80)
                {
                    int ws = i;
                    while (i < s.Length && s[i] < 0x80 && char.IsLetter(s[i]))
                    {
                        i++;
                    }
                    string word = s.Substring(ws, i - ws);
                    bool hasParam = false;
                    int param = 0;
                    int ps = i;
                    if (i < s.Length && (s[i] == '-' || char.IsDigit(s[i])))
                    {
                        i++;
                        while (i < s.Length && char.IsDigit(s[i]))
                        {
                            i++;
                        }
                        long v;
                        if (long.TryParse(s.Substring(ps, i - ps), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out v))
                        {
                            hasParam = true;
                            param = (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, v));
                        }
                    }
                    if (i < s.Length && s[i] == ' ')
                    {
                        i++;
                    }
                    if (word == "bin")
                    {
                        i += Math.Max(0, param);
                        return;
                    }
                    if (word != "u")
                    {
                        FlushBytes();
                    }
                    Word(word, hasParam, param);
                    st.GroupStart = false;
                    return;
                }
                i++;
                switch (c)
                {
                    case '\'':
                        if (i + 2 <= s.Length)
                        {
                            int b;
                            if (int.TryParse(s.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b))
                            {
                                i += 2;
                                if (st.Dest == Dest.Text)
                                {
                                    AddByte((byte)b);
                                }
                                else if (st.Dest == Dest.FontTable)
                                {
                                    fontName.Append(GetEncoding(1252).GetString(new byte[] { (byte)b }));
                                }
                            }
                        }
                        return;
                    case '*':
                        if (st.Dest != Dest.FontTable || st.GroupStart)
                        {
                            st.Dest = Dest.Skip;
                        }
                        return;
                    case '\\':
                    case '{':
                    case '}':
                        FlushBytes();
                        Text(c);
                        return;
                    case '~':
                        FlushBytes();
                        Text('\u00A0');
                        return;
                    case '_':
                        FlushBytes();
                        Text('\u2011');
                        return;
                    case '\r':
                    case '\n':
                        FlushBytes();
                        Text('\r');
                        return;
                    default:
                        return;
                }
            }

            private void Word(string w, bool hasParam, int p)
            {
                if (st.Dest == Dest.Skip)
                {
                    return;
                }
                if (st.GroupStart && SkipWords.Contains(w))
                {
                    st.Dest = Dest.Skip;
                    return;
                }
                switch (w)
                {
                    case "fonttbl":
                        st.Dest = Dest.FontTable;
                        return;
                    case "colortbl":
                        st.Dest = Dest.ColorTable;
                        red = green = blue = 0;
                        colorSet = false;
                        return;
                    case "red":
                        red = p;
                        colorSet = true;
                        return;
                    case "green":
                        green = p;
                        colorSet = true;
                        return;
                    case "blue":
                        blue = p;
                        colorSet = true;
                        return;
                    case "deff":
                        defaultFont = p;
                        return;
                    case "ansicpg":
                        ansiCodePage = p;
                        return;
                    case "mac":
                        ansiCodePage = 10000;
                        return;
                    case "pc":
                        ansiCodePage = 437;
                        return;
                    case "pca":
                        ansiCodePage = 850;
                        return;
                    case "fcharset":
                        if (st.Dest == Dest.FontTable && fontEntry >= 0)
                        {
                            int cp = CharsetToCodePage(p);
                            if (cp > 0)
                            {
                                fontCodePages[fontEntry] = cp;
                            }
                        }
                        return;
                    case "cpg":
                        if (st.Dest == Dest.FontTable && fontEntry >= 0)
                        {
                            fontCodePages[fontEntry] = p;
                        }
                        return;
                    case "f":
                        if (st.Dest == Dest.FontTable)
                        {
                            CommitFont();
                            fontEntry = p;
                        }
                        else
                        {
                            st.Font = p;
                        }
                        return;
                }
                if (st.Dest != Dest.Text)
                {
                    return;
                }
                switch (w)
                {
                    case "plain":
                        st.Bold = st.Italic = false;
                        st.Underline = WdUnderline.wdUnderlineNone;
                        st.ColorIndex = -1;
                        st.Size = 12;
                        st.Font = -1;
                        return;
                    case "b":
                        st.Bold = !hasParam || p != 0;
                        return;
                    case "i":
                        st.Italic = !hasParam || p != 0;
                        return;
                    case "ul":
                        st.Underline = !hasParam || p != 0 ? WdUnderline.wdUnderlineSingle : WdUnderline.wdUnderlineNone;
                        return;
                    case "uldb":
                        st.Underline = WdUnderline.wdUnderlineDouble;
                        return;
                    case "ulnone":
                        st.Underline = WdUnderline.wdUnderlineNone;
                        return;
                    case "uld":
                    case "uldash":
                    case "uldashd":
                    case "uldashdd":
                    case "ulhair":
                    case "ulhwave":
                    case "ulldash":
                    case "ulth":
                    case "ulthd":
                    case "ulthdash":
                    case "ulthdashd":
                    case "ulthdashdd":
                    case "ulthldash":
                    case "ululdbwave":
                    case "ulw":
                    case "ulwave":
                        // Word keeps dotted, dashed, wavy, thick and words-only underlines as
                        // their own WdUnderline values. This reader turns each of these words into
                        // a single underline, so they come back as wdUnderlineSingle.
                        st.Underline = !hasParam || p != 0 ? WdUnderline.wdUnderlineSingle : WdUnderline.wdUnderlineNone;
                        return;
                    case "cf":
                        st.ColorIndex = p;
                        return;
                    case "fs":
                        st.Size = p / 2f;
                        return;
                    case "pard":
                        st.Para = new ParaFormat();
                        return;
                    case "ql":
                        st.Para.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                        return;
                    case "qc":
                        st.Para.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        return;
                    case "qr":
                        st.Para.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                        return;
                    case "qj":
                    case "qd":
                        st.Para.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
                        return;
                    case "li":
                    case "lin":
                        st.Para.LeftIndent = p / 20f;
                        return;
                    case "ri":
                    case "rin":
                        st.Para.RightIndent = p / 20f;
                        return;
                    case "fi":
                        st.Para.FirstLineIndent = p / 20f;
                        return;
                    case "sb":
                        st.Para.SpaceBefore = p / 20f;
                        return;
                    case "sa":
                        st.Para.SpaceAfter = p / 20f;
                        return;
                    case "uc":
                        st.Uc = Math.Max(0, p);
                        return;
                    case "u":
                        FlushBytes();
                        Emit((char)(p < 0 ? p + 65536 : p));
                        skipChars = st.Uc;
                        return;
                    case "par":
                    case "sect":
                        Emit('\r');
                        return;
                    // Word reads \cell and \row as a table. Here a cell ends with a tab and a row
                    // with a paragraph mark, so a table's text runs on as plain paragraphs and no
                    // table structure survives.
                    case "row":
                    case "nestrow":
                        // a table row ends a paragraph; its last cell's tab goes
                        if (st.Dest == Dest.Text && result.Chars.Count > 0
                            && result.Chars[result.Chars.Count - 1].C == '\t')
                        {
                            result.Chars.RemoveAt(result.Chars.Count - 1);
                        }
                        Emit('\r');
                        return;
                    case "line":
                        Emit('\v');
                        return;
                    case "page":
                        Emit('\f');
                        return;
                    case "tab":
                    case "cell":
                    case "nestcell":
                        Emit('\t');
                        return;
                    case "emdash":
                        Emit('\u2014');
                        return;
                    case "endash":
                        Emit('\u2013');
                        return;
                    case "lquote":
                        Emit('\u2018');
                        return;
                    case "rquote":
                        Emit('\u2019');
                        return;
                    case "ldblquote":
                        Emit('\u201C');
                        return;
                    case "rdblquote":
                        Emit('\u201D');
                        return;
                    case "bullet":
                        Emit('\u2022');
                        return;
                    case "emspace":
                    case "enspace":
                    case "qmspace":
                        Emit(' ');
                        return;
                }
            }

            private void Text(char c)
            {
                switch (st.Dest)
                {
                    case Dest.Skip:
                        return;
                    case Dest.FontTable:
                        if (c == ';')
                        {
                            CommitFont();
                        }
                        else
                        {
                            fontName.Append(c);
                        }
                        return;
                    case Dest.ColorTable:
                        if (c == ';')
                        {
                            colors.Add(colorSet ? (WdColor)(red + green * 256 + blue * 65536) : WdColor.wdColorAutomatic);
                            red = green = blue = 0;
                            colorSet = false;
                        }
                        return;
                }
                if (skipChars > 0)
                {
                    skipChars--;
                    return;
                }
                Emit(c);
            }

            private void AddByte(byte b)
            {
                if (skipChars > 0)
                {
                    skipChars--;
                    return;
                }
                pendingBytes.Add(b);
            }

            private void FlushBytes()
            {
                if (pendingBytes.Count == 0)
                {
                    return;
                }
                int font = st.Font < 0 ? defaultFont : st.Font;
                int cp;
                if (!fontCodePages.TryGetValue(font, out cp))
                {
                    cp = ansiCodePage;
                }
                string text = GetEncoding(cp).GetString(pendingBytes.ToArray());
                pendingBytes.Clear();
                foreach (char c in text)
                {
                    Emit(c);
                }
            }

            private CharFormat Format()
            {
                int font = st.Font < 0 ? defaultFont : st.Font;
                string name;
                if (!fontNames.TryGetValue(font, out name))
                {
                    name = "Times New Roman";
                }
                WdColor color = st.ColorIndex >= 0 && st.ColorIndex < colors.Count ? colors[st.ColorIndex]
                    : WdColor.wdColorAutomatic;
                string key = (st.Bold ? "b" : "") + (st.Italic ? "i" : "") + (int)st.Underline + "|" + (int)color
                    + "|" + st.Size.ToString(CultureInfo.InvariantCulture) + "|" + name;
                CharFormat f;
                if (!formats.TryGetValue(key, out f))
                {
                    f = new CharFormat(st.Bold, st.Italic, st.Underline, color, st.Size, name);
                    formats[key] = f;
                }
                return f;
            }

            private void Emit(char c)
            {
                if (st.Dest != Dest.Text)
                {
                    return;
                }
                result.Chars.Add(new Ch(c, Format(), c == '\r' ? st.Para.Clone() : null));
            }
        }

        // chars: the text to write (no final mark); lastPara: the format of the paragraph the text ends in;
        // endFormat: the font left at the end (the final paragraph mark's), or null.
        internal static string Write(List<Ch> chars, ParaFormat lastPara, CharFormat endFormat)
        {
            List<string> fonts = new List<string>();
            List<WdColor> colors = new List<WdColor>();
            foreach (Ch c in chars)
            {
                Collect(c.F, fonts, colors);
            }
            if (endFormat != null)
            {
                Collect(endFormat, fonts, colors);
            }
            if (fonts.Count == 0)
            {
                fonts.Add("Times New Roman");
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("{\\rtf1\\ansi\\ansicpg1252\\deff0\\uc1\r\n{\\fonttbl");
            for (int k = 0; k < fonts.Count; k++)
            {
                sb.Append("{\\f").Append(k).Append("\\fnil\\fcharset0 ");
                AppendEscaped(sb, fonts[k]);
                sb.Append(";}");
            }
            sb.Append("}\r\n{\\colortbl ;");
            foreach (WdColor c in colors)
            {
                int v = (int)c;
                sb.Append("\\red").Append(v & 0xFF).Append("\\green").Append((v >> 8) & 0xFF)
                    .Append("\\blue").Append((v >> 16) & 0xFF).Append(';');
            }
            sb.Append("}\r\n");

            bool needDelim = false;
            bool paraStart = true;
            CharFormat cur = null;
            for (int k = 0; k < chars.Count; k++)
            {
                Ch c = chars[k];
                if (paraStart)
                {
                    ParaFormat p = lastPara;
                    for (int j = k; j < chars.Count; j++)
                    {
                        if (chars[j].C == '\r')
                        {
                            p = chars[j].P;
                            break;
                        }
                    }
                    sb.Append(ParaProps(p));
                    needDelim = true;
                    paraStart = false;
                }
                if (!c.F.Equals(cur))
                {
                    sb.Append(CharProps(c.F, fonts, colors));
                    needDelim = true;
                    cur = c.F;
                }
                needDelim = AppendChar(sb, c.C, needDelim);
                if (c.C == '\r')
                {
                    paraStart = true;
                }
            }
            if (paraStart)
            {
                sb.Append(ParaProps(lastPara));
            }
            if (endFormat != null && !endFormat.Equals(cur))
            {
                sb.Append(CharProps(endFormat, fonts, colors));
            }
            sb.Append("}\r\n");
            return sb.ToString();
        }

        private static void Collect(CharFormat f, List<string> fonts, List<WdColor> colors)
        {
            if (!fonts.Contains(f.Name))
            {
                fonts.Add(f.Name);
            }
            if (f.Color != WdColor.wdColorAutomatic && !colors.Contains(f.Color))
            {
                colors.Add(f.Color);
            }
        }

        private static string ParaProps(ParaFormat p)
        {
            StringBuilder sb = new StringBuilder("\\pard");
            if (p == null)
            {
                return sb.ToString();
            }
            switch (p.Alignment)
            {
                case WdParagraphAlignment.wdAlignParagraphCenter: sb.Append("\\qc"); break;
                case WdParagraphAlignment.wdAlignParagraphRight: sb.Append("\\qr"); break;
                case WdParagraphAlignment.wdAlignParagraphJustify: sb.Append("\\qj"); break;
            }
            AppendTwips(sb, "\\li", p.LeftIndent);
            AppendTwips(sb, "\\ri", p.RightIndent);
            AppendTwips(sb, "\\fi", p.FirstLineIndent);
            AppendTwips(sb, "\\sb", p.SpaceBefore);
            AppendTwips(sb, "\\sa", p.SpaceAfter);
            return sb.ToString();
        }

        private static void AppendTwips(StringBuilder sb, string word, float points)
        {
            int tw = (int)Math.Round(points * 20);
            if (tw != 0)
            {
                sb.Append(word).Append(tw);
            }
        }

        private static string CharProps(CharFormat f, List<string> fonts, List<WdColor> colors)
        {
            StringBuilder sb = new StringBuilder("\\plain\\f");
            sb.Append(fonts.IndexOf(f.Name)).Append("\\fs").Append((int)Math.Round(f.Size * 2));
            if (f.Bold)
            {
                sb.Append("\\b");
            }
            if (f.Italic)
            {
                sb.Append("\\i");
            }
            if (f.Underline == WdUnderline.wdUnderlineDouble)
            {
                sb.Append("\\uldb");
            }
            else if (f.Underline != WdUnderline.wdUnderlineNone)
            {
                sb.Append("\\ul");
            }
            // \cf0 (the automatic colour) is written out: not every reader resets the colour on \plain
            sb.Append("\\cf").Append(f.Color == WdColor.wdColorAutomatic ? 0 : colors.IndexOf(f.Color) + 1);
            return sb.ToString();
        }

        private static void AppendEscaped(StringBuilder sb, string text)
        {
            bool delim = false;
            foreach (char c in text)
            {
                delim = AppendChar(sb, c, delim);
            }
        }

        // Appends one character; returns whether a control word is left open (so text must be delimited).
        private static bool AppendChar(StringBuilder sb, char c, bool needDelim)
        {
            switch (c)
            {
                case '\r':
                    sb.Append("\\par\r\n");
                    return false;
                case '\t':
                    sb.Append("\\tab");
                    return true;
                case '\v':
                    sb.Append("\\line");
                    return true;
                case '\f':
                    sb.Append("\\page");
                    return true;
                case '\\':
                case '{':
                case '}':
                    sb.Append('\\').Append(c);
                    return false;
            }
            if (c < 0x20)
            {
                return needDelim;
            }
            if (c > 0x7E)
            {
                sb.Append("\\u").Append(c > 32767 ? c - 65536 : c).Append('?');
                return false;
            }
            if (needDelim)
            {
                sb.Append(' ');
            }
            sb.Append(c);
            return false;
        }
    }
}
