/*
 * Builds the question tree of one category. It reads Subject.GroupCount, the category's group
 * rows, and every Question row ordered by TestOrderNo. Rows marked ChildYN are held back and then
 * attached beneath the question whose QuestionID equals their ParentID. The remaining top-level
 * questions go under numbered group nodes when the category has groups, and directly into
 * tree.DataNodes otherwise. One RichTextBox is shared by every node to turn stored RTF into short
 * plain-text previews. The helpers turn a missing column, DBNull, or a bad value into empty, false
 * or 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using MelteVan.Question;
using MelteVan.TreeHelper;

namespace MelteVan.Sample
{
    /// <summary>
    /// Nạp câu hỏi của một danh mục lên cây câu hỏi (SBank).
    /// </summary>
    public class SampleCommon
    {
        // Số ký tự tối đa của phần xem trước nội dung câu hỏi trên cây
        public const int PreviewLength = 100;

        /// <summary>
        /// Nạp các câu hỏi của danh mục paperId (bảng Question, theo TestOrderNo) vào tree.DataNodes:
        /// câu đơn, câu nhóm (GroupYN) với các câu con (ChildYN) bên dưới theo ChildOrderNo,
        /// tất cả nằm dưới các nhóm (SamplePaperGroup) khi danh mục có chia nhóm (Subject.GroupCount).
        /// </summary>
        public static void LoadSamplePaper(PmtTree tree, string paperId)
        {
            // The ID is normalised once, then written into each query's SQL text below.
            string id = PubFuncs.ToGuid(paperId);

            int groupCount = 0;
            DataTable tb = DbConnect.Select("Select GroupCount From Subject Where SubjectID=" + id);
            if (tb.Rows.Count > 0)
            {
                // When no Subject row matches, groupCount stays 0 and the tree is built flat.
                groupCount = ToInt(tb.Rows[0][0]);
            }

            // A single hidden RichTextBox converts every preview and is disposed when the tree is
            // complete.
            using (RichTextBox box = new RichTextBox())
            {
                // Các nhóm câu hỏi, theo số nhóm
                SortedList groups = new SortedList();
                if (groupCount > 0)
                {
                    tb = DbConnect.Select("Select GroupNo, Content From SamplePaperGroup Where PaperID=" + id + " Order By GroupNo");
                    foreach (DataRow r in tb.Rows)
                    {
                        int no = ToInt(r["GroupNo"]);
                        // If a GroupNo appears more than once, the first row is kept and the later
                        // ones are ignored.
                        if (!groups.ContainsKey(no))
                        {
                            groups.Add(no, NewGroupNode(no, r["Content"], box));
                        }
                    }
                }

                tb = DbConnect.Select("Select * From Question Where SubjectID=" + id + " Order By TestOrderNo, QuestionNbr");

                // parents holds every top-level question keyed by GuidKey(QuestionID), single
                // questions as well as group questions, so a child row is attached to whichever of
                // them its ParentID names.
                Hashtable parents = new Hashtable();
                List<DataRow> children = new List<DataRow>();
                List<QuestionNode> tops = new List<QuestionNode>();
                List<int> topGroups = new List<int>();
                foreach (DataRow r in tb.Rows)
                {
                    // Child rows are set aside because their parent may appear later in the
                    // TestOrderNo order.
                    if (IsTrue(r["ChildYN"]))
                    {
                        children.Add(r);
                        continue;
                    }
                    QuestionNode n = new QuestionNode();
                    SetQuestionValues(n, r, box);
                    parents[n.Id] = n;
                    tops.Add(n);
                    // topGroups runs parallel to tops, one entry per question. A missing GroupNo
                    // column or a NULL value gives 0 here.
                    topGroups.Add(ToInt(GetValue(r, "GroupNo")));
                }

                // Câu hỏi con nằm dưới câu hỏi nhóm của nó, theo thứ tự ChildOrderNo
                children.Sort(delegate(DataRow a, DataRow b)
                {
                    // The sort covers all children at once, but since each child is added to its
                    // own parent, every parent receives its children in ChildOrderNo order.
                    // List.Sort is not stable, so children with equal ChildOrderNo may appear in
                    // any order.
                    return ToInt(GetValue(a, "ChildOrderNo")).CompareTo(ToInt(GetValue(b, "ChildOrderNo")));
                });
                foreach (DataRow r in children)
                {
                    // A child whose ParentID matches no top-level question is left out of the
                    // tree.
                    QuestionNode parent = parents[GuidKey(r["ParentID"])] as QuestionNode;
                    if (parent != null)
                    {
                        QuestionNode n = new QuestionNode();
                        SetQuestionValues(n, r, box);
                        parent.Nodes.Add(n);
                    }
                }

                if (groupCount > 0)
                {
                    for (int i = 0; i < tops.Count; i++)
                    {
                        int no = topGroups[i];
                        // A question with no group, or group 0, joins the lowest-numbered group.
                        // For example, with groups {2, 5}, GroupNo 0 goes to group 2, and with no
                        // groups at all it goes to group 1.
                        if (no <= 0)
                        {
                            // câu chưa có nhóm: vào nhóm đầu tiên
                            no = groups.Count > 0 ? (int)groups.GetKey(0) : 1;
                        }
                        if (!groups.ContainsKey(no))
                        {
                            // A question that names a group with no SamplePaperGroup row, say 7,
                            // creates group 7 with the preview "Nhóm 7". SortedList puts it among
                            // the existing groups in numeric order.
                            groups.Add(no, NewGroupNode(no, null, box));
                        }
                        (groups[no] as GroupNode).Nodes.Add(tops[i]);
                    }
                    // Groups are added in ascending number, including groups that received no
                    // questions.
                    foreach (GroupNode g in groups.Values)
                    {
                        tree.DataNodes.Add(g);
                    }
                }
                else
                {
                    foreach (QuestionNode n in tops)
                    {
                        tree.DataNodes.Add(n);
                    }
                }
            }
        }

        /// <summary>
        /// Gán các giá trị của dòng Question cho nút câu hỏi.
        /// </summary>
        internal static void SetQuestionValues(QuestionNode n, DataRow r, RichTextBox box)
        {
            // The Id uses the same GuidKey form as ParentID, which the parents lookup depends on.
            n.Id = GuidKey(r["QuestionID"]);
            n.Nbr = r["QuestionNbr"].ToString();
            n.Text = n.Nbr;

            // The text is taken from the Question column; when that is missing or NULL, the
            // Content column is used instead.
            object question = GetValue(r, "Question");
            if (question == DBNull.Value)
            {
                question = GetValue(r, "Content");
            }
            n.Descr = PreviewText(question, box);

            // GroupYN is checked first, so a row flagged both as group and as child is treated as
            // a group question.
            if (IsTrue(GetValue(r, "GroupYN")))
            {
                n.QuestionType = QuestionType.qtCombo;
            }
            else if (IsTrue(GetValue(r, "ChildYN")))
            {
                n.QuestionType = QuestionType.qtChild;
            }
            else
            {
                n.QuestionType = QuestionType.qtSingle;
            }

            int answer = ToInt(GetValue(r, "TheAnswer"));
            // Group questions, and answers that are 0 or lower, show no answer; any other answer
            // number is formatted by QUtils.ChangeToABC.
            n.TheAnswer = (n.QuestionType == QuestionType.qtCombo || answer <= 0) ? "" : QUtils.ChangeToABC(answer);
            n.A1Swap = IsTrue(GetValue(r, "Answer1SwapYN"));
            n.A2Swap = IsTrue(GetValue(r, "Answer2SwapYN"));
            n.A3Swap = IsTrue(GetValue(r, "Answer3SwapYN"));
            n.A4Swap = IsTrue(GetValue(r, "Answer4SwapYN"));
            n.A5Swap = IsTrue(GetValue(r, "Answer5SwapYN"));
            n.SkipAnswers = IsTrue(GetValue(r, "SkipAnswersYN"));
            n.NoOfChildren = ToInt(GetValue(r, "NoOfChildren"));
            n.IntOrder = ToInt(GetValue(r, "TestOrderNo"));
        }

        /// <summary>
        /// Văn bản thuần, ngắn, của một nội dung RTF (byte hoặc chuỗi) để xem trước trên cây.
        /// </summary>
        internal static string PreviewText(object rtf, RichTextBox box)
        {
            if (rtf == null || rtf == DBNull.Value)
            {
                return "";
            }
            // A byte array is decoded as UTF-8 before it is tested for RTF.
            string text = rtf is byte[] ? Encoding.UTF8.GetString((byte[])rtf) : rtf.ToString();
            // Only text beginning with {\rtf after leading whitespace is parsed as RTF. If the box
            // rejects it and throws, the preview is empty.
            if (text.TrimStart().StartsWith("{\\rtf"))
            {
                try
                {
                    box.Rtf = text;
                    text = box.Text;
                }
                catch
                {
                    text = "";
                }
            }

            StringBuilder sb = new StringBuilder();
            // Every run of whitespace or control characters collapses into one space. Leading runs
            // are dropped because space stays false while sb is empty, and trailing runs are
            // dropped because a space is only written before a following character. For example, "
            // a \r\n b  " becomes "a b".
            bool space = false;
            foreach (char c in text)
            {
                if (char.IsWhiteSpace(c) || char.IsControl(c))
                {
                    space = sb.Length > 0;
                }
                else
                {
                    if (space)
                    {
                        sb.Append(' ');
                        space = false;
                    }
                    sb.Append(c);
                }
            }
            text = sb.ToString();
            if (text.Length > PreviewLength)
            {
                // The result is cut to 100 characters, trailing spaces are trimmed, and "..." is
                // added, so a preview can be up to 103 characters long.
                text = text.Substring(0, PreviewLength).TrimEnd() + "...";
            }
            return text;
        }

        private static GroupNode NewGroupNode(int no, object content, RichTextBox box)
        {
            GroupNode g = new GroupNode();
            // The group's Id is its number as a string, not a GUID.
            g.Id = no.ToString();
            g.Text = "Nhóm " + no.ToString();
            g.Descr = PreviewText(content, box);
            // A group without readable content shows its label, such as "Nhóm 3", as its
            // description.
            if (g.Descr == "")
            {
                g.Descr = g.Text;
            }
            return g;
        }

        // Mã câu hỏi dạng {guid} viết thường, để so khớp QuestionID với ParentID
        internal static string GuidKey(object id)
        {
            // Guids and strings that parse as Guids both become the lower-case braced "B" form.
            // This makes a Guid column and a text column holding the same ID produce the same key.
            // Other strings are passed to PubFuncs.ToGuid, and NULL gives "".
            if (id == null || id == DBNull.Value)
            {
                return "";
            }
            if (id is Guid)
            {
                return ((Guid)id).ToString("B");
            }
            Guid g;
            if (Guid.TryParse(id.ToString(), out g))
            {
                return g.ToString("B");
            }
            return PubFuncs.ToGuid(id.ToString());
        }

        private static object GetValue(DataRow r, string column)
        {
            // A missing column yields DBNull, which IsTrue turns into false and ToInt turns into
            // 0, so the same code handles tables with or without the optional columns.
            return r.Table.Columns.Contains(column) ? r[column] : DBNull.Value;
        }

        internal static bool IsTrue(object o)
        {
            if (o == null || o == DBNull.Value)
            {
                return false;
            }
            if (o is bool)
            {
                return (bool)o;
            }
            string s = o.ToString();
            // Besides a real bool, only the strings "True", "true", "1" and "-1" count as true;
            // "TRUE" or "yes" give false.
            return s == "True" || s == "true" || s == "1" || s == "-1";
        }

        internal static int ToInt(object o)
        {
            if (o == null || o == DBNull.Value)
            {
                return 0;
            }
            try
            {
                // Convert.ToInt32 rounds fractions to the nearest even number, so 2.5 gives 2 and
                // 3.5 gives 4. A value that cannot be converted, such as "abc", gives 0.
                return Convert.ToInt32(o);
            }
            catch
            {
                return 0;
            }
        }
    }
}
