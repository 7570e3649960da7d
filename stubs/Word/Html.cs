// Stand-in for Microsoft.Office.Interop.Word (Word automation): saving as (filtered) HTML the way Word lays it
// out: the body inside <div class=WordSection1>, a <p class="MsoNormal"> per paragraph, <b>/<i>/<u> and a
// styled <span> for fonts that differ from the Normal style (Times New Roman 12pt).
using System.Globalization;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    internal static class Html
    {
        internal static string Write(Story st)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<html>\r\n\r\n<head>\r\n");
            sb.Append("<meta http-equiv=Content-Type content=\"text/html; charset=utf-8\">\r\n");
            sb.Append("<meta name=Generator content=\"Microsoft Word 15 (filtered)\">\r\n");
            // In this stub the style block and @page rule are fixed text: it always writes Times
            // New Roman 12pt, an A4 page and 72pt margins. Word writes the document's own Normal
            // style, page size and margins here.
            sb.Append("<style>\r\n<!--\r\n");
            sb.Append(" /* Style Definitions */\r\n p.MsoNormal, li.MsoNormal, div.MsoNormal\r\n");
            sb.Append("\t{margin:0cm;\r\n\tfont-size:12.0pt;\r\n\tfont-family:\"Times New Roman\",serif;}\r\n");
            sb.Append(".MsoChpDefault\r\n\t{font-size:12.0pt;}\r\n");
            sb.Append("@page WordSection1\r\n\t{size:595.3pt 841.9pt;\r\n\tmargin:72.0pt 72.0pt 72.0pt 72.0pt;}\r\n");
            sb.Append("div.WordSection1\r\n\t{page:WordSection1;}\r\n-->\r\n</style>\r\n\r\n</head>\r\n\r\n");
            sb.Append("<body lang=VI style='word-wrap:break-word'>\r\n\r\n<div class=WordSection1>\r\n\r\n");

            int n = st.Count;
            int i = 0;
            while (i < n)
            {
                int j = i;
                while (j < n && !IsParagraphEnd(st, j))
                {
                    j++;
                }
                ParaFormat p = (j < n ? st.Chars[j].P : null) ?? new ParaFormat();
                sb.Append("<p class=\"MsoNormal\"").Append(ParaStyle(p)).Append('>');
                if (j == i)
                {
                    sb.Append("&nbsp;");
                }
                int k = i;
                while (k < j)
                {
                    CharFormat f = st.Chars[k].F;
                    int r = k;
                    while (r < j && st.Chars[r].F.Equals(f))
                    {
                        r++;
                    }
                    AppendRun(sb, st, k, r, f, k == i);
                    k = r;
                }
                sb.Append("</p>\r\n\r\n");
                i = j + 1;
            }
            sb.Append("</div>\r\n\r\n</body>\r\n\r\n</html>\r\n");
            return sb.ToString();
        }

        private static bool IsParagraphEnd(Story st, int j)
        {
            Ch c = st.Chars[j];
            // In this stub tables are flattened. A cell mark ends a paragraph only at a row end or
            // outside a table, and is otherwise written as spaces, where Word would write an HTML
            // table.
            return c.C == '\r' || (c.C == '\a' && (c.T == null || c.T.IsRowEnd(j)));
        }

        private static string Pt(float v)
        {
            return v.ToString("0.0", CultureInfo.InvariantCulture) + "pt";
        }

        private static string ParaStyle(ParaFormat p)
        {
            StringBuilder sb = new StringBuilder();
            switch (p.Alignment)
            {
                case WdParagraphAlignment.wdAlignParagraphCenter: sb.Append("text-align:center;"); break;
                case WdParagraphAlignment.wdAlignParagraphRight: sb.Append("text-align:right;"); break;
                case WdParagraphAlignment.wdAlignParagraphJustify: sb.Append("text-align:justify;"); break;
            }
            if (p.SpaceBefore != 0)
            {
                sb.Append("margin-top:").Append(Pt(p.SpaceBefore)).Append(';');
            }
            if (p.SpaceAfter != 0)
            {
                sb.Append("margin-bottom:").Append(Pt(p.SpaceAfter)).Append(';');
            }
            if (p.LeftIndent != 0)
            {
                sb.Append("margin-left:").Append(Pt(p.LeftIndent)).Append(';');
            }
            if (p.RightIndent != 0)
            {
                sb.Append("margin-right:").Append(Pt(p.RightIndent)).Append(';');
            }
            if (p.FirstLineIndent != 0)
            {
                sb.Append("text-indent:").Append(Pt(p.FirstLineIndent)).Append(';');
            }
            if (sb.Length == 0)
            {
                return "";
            }
            sb.Length--;
            return " style='" + sb + "'";
        }

        private static void AppendRun(StringBuilder sb, Story st, int s, int e, CharFormat f, bool paraStart)
        {
            StringBuilder style = new StringBuilder();
            if (f.Size != 12)
            {
                style.Append("font-size:").Append(f.Size.ToString("0.0", CultureInfo.InvariantCulture)).Append("pt;");
            }
            if (f.Name != "Times New Roman")
            {
                style.Append("font-family:\"").Append(f.Name.Replace("\"", "")).Append("\";");
            }
            if (f.Color != WdColor.wdColorAutomatic)
            {
                int v = (int)f.Color;
                style.Append("color:#").Append((v & 0xFF).ToString("X2")).Append(((v >> 8) & 0xFF).ToString("X2"))
                    .Append(((v >> 16) & 0xFF).ToString("X2")).Append(';');
            }
            if (f.Underline == WdUnderline.wdUnderlineDouble)
            {
                style.Append("text-decoration:underline double;");
            }
            if (f.Bold)
            {
                sb.Append("<b>");
            }
            if (f.Italic)
            {
                sb.Append("<i>");
            }
            if (f.Underline != WdUnderline.wdUnderlineNone)
            {
                sb.Append("<u>");
            }
            if (style.Length > 0)
            {
                style.Length--;
                sb.Append("<span style='").Append(style.ToString().Replace("'", "")).Append("'>");
            }
            bool lastSpace = paraStart;
            for (int k = s; k < e; k++)
            {
                char c = st.Chars[k].C;
                switch (c)
                {
                    case ' ':
                        sb.Append(lastSpace ? "&nbsp;" : " ");
                        lastSpace = true;
                        continue;
                    case '\t':
                    case '\a':
                        sb.Append("&nbsp;&nbsp;&nbsp;&nbsp; ");
                        break;
                    case '\v':
                        sb.Append("<br>\r\n");
                        break;
                    case '\f':
                        sb.Append("<br clear=all style='page-break-before:always'>\r\n");
                        break;
                    case '\u00A0':
                        sb.Append("&nbsp;");
                        break;
                    case '&':
                        sb.Append("&amp;");
                        break;
                    case '<':
                        sb.Append("&lt;");
                        break;
                    case '>':
                        sb.Append("&gt;");
                        break;
                    case '"':
                        sb.Append("&quot;");
                        break;
                    default:
                        if (c >= 0x20)
                        {
                            sb.Append(c);
                        }
                        break;
                }
                lastSpace = c == '\t' || c == '\a';
            }
            if (style.Length > 0)
            {
                sb.Append("</span>");
            }
            if (f.Underline != WdUnderline.wdUnderlineNone)
            {
                sb.Append("</u>");
            }
            if (f.Italic)
            {
                sb.Append("</i>");
            }
            if (f.Bold)
            {
                sb.Append("</b>");
            }
        }
    }
}
