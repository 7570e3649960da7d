// Stand-in for Aga.Controls.Tree.NodeControls (of TreeViewAdv, as customised into PmtTree): written from this
// project's callers. Each control shows, in the tree column given by Column, the value of the data node's
// property named by DataPropertyName (read by reflection on the node's own class); NodeComboBox and
// NodeCheckBox, when EditEnabled, write the edited value back to that property.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
    public abstract class NodeControl
    {
        private int column;

        internal TreeViewAdv Tree;

        public TreeViewAdv Parent
        {
            get { return Tree; }
        }

        /// <summary>
        /// Index of the tree column the control draws in.
        /// </summary>
        public int Column
        {
            get { return column; }
            set
            {
                column = Math.Max(0, value);
                if (Tree != null)
                    Tree.LayoutChanged();
            }
        }

        public IToolTipProvider ToolTipProvider { get; set; }

        // Width the control needs for this node (the last control of a column takes what is left).
        internal abstract int MeasureWidth(TreeNodeAdv node);

        internal abstract void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, Color foreColor);

        // Mouse click (not a drag) on the control's cell of a node; true when handled.
        internal virtual bool Click(TreeNodeAdv node, Rectangle bounds)
        {
            return false;
        }
    }

    public abstract class BindableControl : NodeControl
    {
        private string dataPropertyName = "";

        public string DataPropertyName
        {
            get { return dataPropertyName; }
            set
            {
                dataPropertyName = value ?? "";
                if (Tree != null)
                    Tree.Invalidate();
            }
        }

        public bool EditEnabled { get; set; }

        private PropertyInfo GetProperty(TreeNodeAdv node)
        {
            if (node == null || node.Tag == null || dataPropertyName.Length == 0)
                return null;
            return node.Tag.GetType().GetProperty(dataPropertyName, BindingFlags.Public | BindingFlags.Instance);
        }

        internal bool CanWrite(TreeNodeAdv node)
        {
            PropertyInfo p = GetProperty(node);
            return p != null && p.CanWrite && p.GetIndexParameters().Length == 0;
        }

        /// <summary>
        /// The value of the node's DataPropertyName property (null when the node has no such property).
        /// </summary>
        public virtual object GetValue(TreeNodeAdv node)
        {
            PropertyInfo p = GetProperty(node);
            if (p == null || !p.CanRead || p.GetIndexParameters().Length > 0)
                return null;
            return p.GetValue(node.Tag, null);
        }

        /// <summary>
        /// Writes a value to the node's DataPropertyName property, converted to the property's type.
        /// </summary>
        public virtual void SetValue(TreeNodeAdv node, object value)
        {
            PropertyInfo p = GetProperty(node);
            if (p == null || !p.CanWrite)
                return;
            Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            object v = value;
            if (v != null && !t.IsInstanceOfType(v))
            {
                if (t == typeof(string))
                    v = Convert.ToString(v);
                else if (t.IsEnum)
                    v = Enum.Parse(t, v.ToString());
                else
                    v = Convert.ChangeType(v, t);
            }
            p.SetValue(node.Tag, v, null);
            if (Tree != null)
                Tree.Invalidate();
        }
    }

    public abstract class BaseTextControl : BindableControl
    {
        private const TextFormatFlags MeasureFlags = TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;

        private Font font;
        private HorizontalAlignment textAlign = HorizontalAlignment.Left;

        /// <summary>
        /// The font of the text; the tree's font when not set.
        /// </summary>
        public Font Font
        {
            get { return font ?? (Tree != null ? Tree.Font : Control.DefaultFont); }
            set { font = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; }
        }

        protected virtual string FormatValue(object value)
        {
            string s = value == null ? "" : Convert.ToString(value);
            return s.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
        }

        public string GetLabel(TreeNodeAdv node)
        {
            return FormatValue(GetValue(node));
        }

        internal override int MeasureWidth(TreeNodeAdv node)
        {
            string s = GetLabel(node);
            if (s.Length == 0)
                return 0;
            return TextRenderer.MeasureText(s, Font, new Size(int.MaxValue, int.MaxValue), MeasureFlags).Width + 6;
        }

        internal override void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, Color foreColor)
        {
            string s = GetLabel(node);
            if (s.Length == 0 || bounds.Width <= 0)
                return;
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter
                | TextFormatFlags.EndEllipsis;
            if (textAlign == HorizontalAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (textAlign == HorizontalAlignment.Right)
                flags |= TextFormatFlags.Right;
            Rectangle r = new Rectangle(bounds.X + 2, bounds.Y, bounds.Width - 4, bounds.Height);
            TextRenderer.DrawText(g, s, Font, r, foreColor, flags);
        }
    }

    /// <summary>
    /// Shows the property's value as text.
    /// </summary>
    public class NodeTextBox : BaseTextControl
    {
        public MaskedTextBox MaskedTexBox { get; set; }
    }

    /// <summary>
    /// Shows the property's value as text; when EditEnabled, a click on the cell of a node opens a drop-down
    /// list of DropDownItems (after EditorShowing, which may cancel or fill the list), and the chosen item is
    /// written back to the property.
    /// </summary>
    public class NodeComboBox : BaseTextControl
    {
        public IEnumerable DropDownItems { get; set; }

        public event CancelEventHandler EditorShowing;

        protected virtual void OnEditorShowing(CancelEventArgs args)
        {
            if (EditorShowing != null)
                EditorShowing(this, args);
        }

        internal override bool Click(TreeNodeAdv node, Rectangle bounds)
        {
            if (!EditEnabled || Tree == null || !CanWrite(node))
                return false;
            CancelEventArgs args = new CancelEventArgs();
            OnEditorShowing(args);
            if (args.Cancel || DropDownItems == null)
                return false;

            ComboBox box = new ComboBox();
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Font = Font;
            string current = GetLabel(node);
            foreach (object item in DropDownItems)
            {
                int i = box.Items.Add(item);
                if (Convert.ToString(item) == current)
                    box.SelectedIndex = i;
            }
            box.Bounds = bounds;

            bool done = false;
            box.SelectionChangeCommitted += delegate
            {
                if (done)
                    return;
                done = true;
                if (box.SelectedItem != null)
                    SetValue(node, box.SelectedItem);
                Tree.CloseEditor();
            };
            box.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    done = true;
                    e.Handled = true;
                    Tree.CloseEditor();
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    done = true;
                    e.Handled = true;
                    if (box.SelectedItem != null)
                        SetValue(node, box.SelectedItem);
                    Tree.CloseEditor();
                }
            };
            Tree.ShowEditor(box);
            box.DroppedDown = true;
            return true;
        }
    }

    /// <summary>
    /// Shows a bool (or CheckState) property as a check box; when EditEnabled, a click toggles it, writes it
    /// back and raises CheckStateChanged. An unchecked box is drawn when ShowUncheck or EditEnabled.
    /// </summary>
    public class NodeCheckBox : BindableControl
    {
        private const int BoxSize = 13;

        public bool ShowUncheck { get; set; }

        public event EventHandler<TreePathEventArgs> CheckStateChanged;

        protected virtual void OnCheckStateChanged(TreePathEventArgs args)
        {
            if (CheckStateChanged != null)
                CheckStateChanged(this, args);
        }

        public CheckState GetCheckState(TreeNodeAdv node)
        {
            object v = GetValue(node);
            if (v is CheckState)
                return (CheckState)v;
            if (v is bool)
                return (bool)v ? CheckState.Checked : CheckState.Unchecked;
            return CheckState.Indeterminate;
        }

        internal override int MeasureWidth(TreeNodeAdv node)
        {
            return BoxSize + 6;
        }

        internal override void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, Color foreColor)
        {
            object v = GetValue(node);
            if (!(v is bool) && !(v is CheckState))
                return;
            CheckState state = GetCheckState(node);
            if (state == CheckState.Unchecked && !ShowUncheck && !EditEnabled)
                return;
            if (bounds.Width < BoxSize)
                return;
            Rectangle r = new Rectangle(bounds.X + (bounds.Width - BoxSize) / 2, bounds.Y + (bounds.Height - BoxSize) / 2,
                BoxSize, BoxSize);
            ButtonState bs = EditEnabled ? ButtonState.Normal : ButtonState.Flat;
            if (state == CheckState.Checked)
                bs |= ButtonState.Checked;
            else if (state == CheckState.Indeterminate)
                bs |= ButtonState.Checked | ButtonState.Inactive;
            ControlPaint.DrawCheckBox(g, r, bs);
        }

        internal override bool Click(TreeNodeAdv node, Rectangle bounds)
        {
            if (!EditEnabled || !CanWrite(node))
                return false;
            object v = GetValue(node);
            if (v is bool)
                SetValue(node, !(bool)v);
            else if (v is CheckState)
                SetValue(node, (CheckState)v == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
            else
                return false;
            OnCheckStateChanged(new TreePathEventArgs(node));
            return true;
        }
    }
}
