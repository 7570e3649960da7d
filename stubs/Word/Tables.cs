// Stand-in for Microsoft.Office.Interop.Word (Word automation): tables as text cells. Each cell's text is
// followed by its end-of-cell mark '\a' in the story; the table knows how many cells each row has.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public class Tables
    {
        private readonly Document doc;

        internal Tables(Document doc)
        {
            this.doc = doc;
        }

        // The table takes the place of the range's text; the range's paragraph mark stays after it.
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior,
            ref object AutoFitBehavior)
        {
            // DefaultTableBehavior and AutoFitBehavior are never read in this stub, unlike Word,
            // which uses them to choose the new table's behavior and autofit mode.
            Story st = Range.story;
            int s = Range.start, e = Range.end, kept;
            if (e > s && st.Chars[e - 1].C == '\r')
            {
                e--;
            }
            if (e > s)
            {
                st.Replace(s, e, new List<Ch>(), null, out kept);
            }
            s = Math.Min(s, st.Count - 1);
            if (s > 0 && !st.Chars[s - 1].IsMark)
            {
                st.Replace(s, s, st.MakeChars("\r", s, s), null, out kept);
                s++;
            }
            Table t = new Table(st, NumRows, NumColumns);
            List<Ch> marks = new List<Ch>();
            CharFormat f = st.FormatFor(s, s);
            ParaFormat p = st.MarkAt(s).P ?? new ParaFormat();
            for (int i = 0; i < NumRows * NumColumns; i++)
            {
                marks.Add(new Ch('\a', f, p.Clone()));
            }
            st.Replace(s, s, marks, null, out kept);
            foreach (Ch c in marks)
            {
                c.T = t;
            }
            doc.AllTables.Add(t);
            return t;
        }
    }

    public class Table
    {
        internal readonly Story story;
        internal readonly List<int> rowCells = new List<int>();
        private readonly Dictionary<int, float> widths = new Dictionary<int, float>();
        private readonly Borders borders = new Borders();

        internal Table(Story story, int rows, int cols)
        {
            this.story = story;
            for (int i = 0; i < rows; i++)
            {
                rowCells.Add(cols);
            }
        }

        internal int StartIndex()
        {
            List<Ch> chars = story.Chars;
            for (int i = 0; i < chars.Count; i++)
            {
                if (chars[i].T == this)
                {
                    return i;
                }
            }
            return -1;
        }

        internal int EndIndex()
        {
            List<int> m = Markers();
            return m.Count == 0 ? -1 : m[m.Count - 1] + 1;
        }

        internal List<int> Markers()
        {
            List<int> list = new List<int>();
            List<Ch> chars = story.Chars;
            for (int i = 0; i < chars.Count; i++)
            {
                if (chars[i].T == this && chars[i].C == '\a')
                {
                    list.Add(i);
                }
            }
            return list;
        }

        internal int CellCount
        {
            get
            {
                int n = 0;
                foreach (int c in rowCells)
                {
                    n += c;
                }
                return n;
            }
        }

        internal bool IsRowEnd(int markerIndex)
        {
            int k = Markers().IndexOf(markerIndex);
            int n = 0;
            foreach (int c in rowCells)
            {
                n += c;
                if (k == n - 1)
                {
                    return true;
                }
            }
            return false;
        }

        internal int IndexOf(int row, int col)
        {
            if (row < 1 || row > rowCells.Count || col < 1 || col > rowCells[row - 1])
            {
                throw new COMException("The requested member of the collection does not exist.");
            }
            int k = 0;
            for (int i = 0; i < row - 1; i++)
            {
                k += rowCells[i];
            }
            return k + col - 1;
        }

        internal int RowOf(int k)
        {
            int n = 0;
            for (int i = 0; i < rowCells.Count; i++)
            {
                n += rowCells[i];
                if (k < n)
                {
                    return i;
                }
            }
            return rowCells.Count - 1;
        }

        // Start of cell k's text and the position of its end mark.
        internal void CellSpan(int k, out int s, out int m)
        {
            List<int> markers = Markers();
            m = markers[k];
            s = k == 0 ? StartIndex() : markers[k - 1] + 1;
        }

        public Cell Cell(int Row, int Column)
        {
            return new Cell(this, IndexOf(Row, Column));
        }

        public Columns Columns
        {
            get
            {
                int n = 0;
                foreach (int c in rowCells)
                {
                    n = Math.Max(n, c);
                }
                return new Columns(this, n);
            }
        }

        internal float GetWidth(int col)
        {
            float w;
            if (widths.TryGetValue(col, out w))
            {
                return w;
            }
            PageSetup ps = story.Doc.PageSetup;
            return (ps.PageWidth - ps.LeftMargin - ps.RightMargin) / Math.Max(1, Columns.Count);
        }

        internal void SetWidth(int col, float w)
        {
            widths[col] = w;
        }

        public Borders Borders
        {
            get { return borders; }
        }

        public Range Range
        {
            get { return new Range(story, Math.Max(0, StartIndex()), Math.Max(0, EndIndex())); }
        }

        public Application Application
        {
            get { return story.Doc.Application; }
        }

        // Each row becomes a paragraph, its cells separated by tabs.
        public Range ConvertToText(ref object Separator, ref object NestedTables)
        {
            // Separator and NestedTables are ignored here, so cells are always joined by tabs,
            // unlike Word, which separates the converted cells by the character or mode that
            // Separator gives.
            int s = StartIndex();
            List<int> markers = Markers();
            List<bool> rowEnds = new List<bool>();
            foreach (int m in markers)
            {
                rowEnds.Add(IsRowEnd(m));
            }
            for (int k = 0; k < markers.Count; k++)
            {
                Ch c = story.Chars[markers[k]];
                if (rowEnds[k])
                {
                    c.C = '\r';
                    if (c.P == null)
                    {
                        c.P = new ParaFormat();
                    }
                }
                else
                {
                    c.C = '\t';
                    c.P = null;
                }
            }
            int e = markers.Count == 0 ? s : markers[markers.Count - 1] + 1;
            for (int i = Math.Max(0, s); i < e; i++)
            {
                story.Chars[i].T = null;
            }
            story.Doc.AllTables.Remove(this);
            story.Changed();
            return new Range(story, Math.Max(0, s), Math.Max(0, e));
        }

        // What is left of a table whose marks were partly deleted becomes plain text.
        internal void Detach()
        {
            foreach (Ch c in story.Chars)
            {
                if (c.T == this)
                {
                    c.T = null;
                    if (c.C == '\a')
                    {
                        c.C = '\t';
                        c.P = null;
                    }
                }
            }
            story.Changed();
        }
    }

    public class Cell
    {
        private readonly Table table;
        private readonly int index;

        internal Cell(Table table, int index)
        {
            this.table = table;
            this.index = index;
        }

        public Range Range
        {
            get
            {
                int s, m;
                table.CellSpan(index, out s, out m);
                return new Range(table.story, s, m + 1);
            }
        }

        public float LeftPadding { get; set; }

        public float RightPadding { get; set; }

        public WdCellVerticalAlignment VerticalAlignment { get; set; }

        // Merges the two cells: next to each other in a row, they become one cell; otherwise the second
        // one's text moves to the end of the first.
        public void Merge(Cell MergeTo)
        {
            int a = Math.Min(index, MergeTo.index), b = Math.Max(index, MergeTo.index);
            if (a == b)
            {
                return;
            }
            Story st = table.story;
            int sa, ma, sb, mb, kept;
            table.CellSpan(a, out sa, out ma);
            table.CellSpan(b, out sb, out mb);
            int row = table.RowOf(a);
            if (b == a + 1 && table.RowOf(b) == row)
            {
                table.rowCells[row]--;
                if (ma > sa && mb > sb)
                {
                    st.Chars[ma].C = '\r';
                    st.Changed();
                }
                else
                {
                    st.Replace(ma, ma + 1, new List<Ch>(), null, out kept, false);
                }
                return;
            }
            if (mb == sb)
            {
                return;
            }
            List<Ch> moved = new List<Ch>();
            for (int i = sb; i < mb; i++)
            {
                Ch c = st.Chars[i];
                moved.Add(new Ch(c.C, c.F, c.P == null ? null : c.P.Clone()));
            }
            st.Replace(sb, mb, new List<Ch>(), null, out kept);
            if (ma > sa)
            {
                moved.Insert(0, new Ch('\r', st.Chars[ma - 1].F, (st.Chars[ma].P ?? new ParaFormat()).Clone()));
            }
            st.Replace(ma, ma, moved, null, out kept);
        }
    }

    public class Columns : IEnumerable
    {
        private readonly Table table;
        private readonly int count;

        internal Columns(Table table, int count)
        {
            this.table = table;
            this.count = count;
        }

        public int Count
        {
            get { return count; }
        }

        public Column this[int Index]
        {
            get
            {
                if (Index < 1 || Index > count)
                {
                    throw new COMException("The requested member of the collection does not exist.");
                }
                return new Column(table, Index);
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= count; i++)
            {
                yield return new Column(table, i);
            }
        }
    }

    public class Column
    {
        private readonly Table table;
        private readonly int index;

        internal Column(Table table, int index)
        {
            this.table = table;
            this.index = index;
        }

        public float Width
        {
            get { return table.GetWidth(index); }
            set { table.SetWidth(index, value); }
        }
    }

    public class Borders
    {
        /// <summary>
        /// Enable is only stored in this stub and changes nothing else, unlike Word, where setting
        /// it turns the borders on or off.
        /// </summary>
        public int Enable { get; set; }
    }
}
