// Stand-in for Aga.Controls.Tree (TreeViewAdv, as customised into PmtTree): a working tree grid written from
// this project's callers. This file: the view side's small types — TreeNodeAdv (one shown row: Tag is the data
// Node), TreeColumn, the event argument types, DropPosition, the enums and IToolTipProvider.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    public enum TreeSelectionMode
    {
        Single,
        Multi,
        MultiSameParent
    }

    public enum NodePosition
    {
        Inside,
        Before,
        After
    }

    /// <summary>
    /// Gives the tool tip of a node control's cell.
    /// </summary>
    public interface IToolTipProvider
    {
        string GetToolTip(TreeNodeAdv node, NodeControl nodeControl);
    }

    /// <summary>
    /// A node of the tree's view; Tag is the data Node it shows.
    /// </summary>
    public class TreeNodeAdv
    {
        private readonly TreeViewAdv tree;
        private readonly object tag;
        private readonly ReadOnlyCollection<TreeNodeAdv> nodes;
        internal readonly List<TreeNodeAdv> ChildList = new List<TreeNodeAdv>();
        internal TreeNodeAdv ParentNode;
        internal int LevelValue;
        internal bool Selected;
        /// <summary>
        /// Rows start expanded in this stub, whereas in TreeViewAdv a node starts collapsed until
        /// it is expanded.
        /// </summary>
        internal bool Expanded = true;

        internal TreeNodeAdv(TreeViewAdv tree, object tag)
        {
            this.tree = tree;
            this.tag = tag;
            nodes = new ReadOnlyCollection<TreeNodeAdv>(ChildList);
        }

        public object Tag
        {
            get { return tag; }
        }

        public TreeViewAdv Tree
        {
            get { return tree; }
        }

        public ReadOnlyCollection<TreeNodeAdv> Nodes
        {
            get
            {
                tree.EnsureView();
                return nodes;
            }
        }

        public ReadOnlyCollection<TreeNodeAdv> Children
        {
            get { return Nodes; }
        }

        public TreeNodeAdv Parent
        {
            get
            {
                tree.EnsureView();
                return ParentNode;
            }
        }

        public int Index
        {
            get
            {
                tree.EnsureView();
                return ParentNode == null ? -1 : ParentNode.ChildList.IndexOf(this);
            }
        }

        /// <summary>
        /// Depth: 0 for the top nodes, -1 for the Root.
        /// </summary>
        public int Level
        {
            get
            {
                tree.EnsureView();
                return LevelValue;
            }
        }

        public bool IsLeaf
        {
            get { return Nodes.Count == 0; }
        }

        public bool IsExpanded
        {
            get { return Expanded; }
            set { tree.SetExpanded(this, value); }
        }

        /// <summary>
        /// Setting it true selects the node (and raises the tree's SelectionChanged).
        /// </summary>
        public bool IsSelected
        {
            get { return Selected; }
            set { tree.SetSelected(this, value); }
        }

        public override string ToString()
        {
            return tag == null ? "" : tag.ToString();
        }
    }

    public class TreeNodeAdvMouseEventArgs : MouseEventArgs
    {
        public TreeNodeAdvMouseEventArgs(MouseEventArgs e, TreeNodeAdv node, NodeControl control)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Node = node;
            Control = control;
        }

        public TreeNodeAdv Node { get; private set; }

        public NodeControl Control { get; private set; }

        public bool Handled { get; set; }
    }

    public class TreePathEventArgs : EventArgs
    {
        public TreePathEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    /// <summary>
    /// Where a drag is over: the node under the mouse and whether it is before, on or after it.
    /// </summary>
    public struct DropPosition
    {
        public TreeNodeAdv Node { get; set; }

        public NodePosition Position { get; set; }
    }

    /// <summary>
    /// A column of the tree grid.
    /// </summary>
    public class TreeColumn
    {
        private string header = "";
        private int width = 50;
        private Color bgColor = Color.Empty;
        private HorizontalAlignment textAlign = HorizontalAlignment.Left;
        private SortOrder sortOrder = SortOrder.None;

        internal TreeViewAdv Owner;

        public TreeColumn()
        {
        }

        public TreeColumn(string header, int width)
        {
            this.header = header ?? "";
            this.width = width;
        }

        public string Header
        {
            get { return header; }
            set
            {
                header = value ?? "";
                Changed();
            }
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = Math.Max(0, value);
                Changed();
            }
        }

        public Color BgColor
        {
            get { return bgColor; }
            set
            {
                bgColor = value;
                Changed();
            }
        }

        public HorizontalAlignment TextAlign
        {
            get { return textAlign; }
            set
            {
                textAlign = value;
                Changed();
            }
        }

        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                Changed();
            }
        }

        public int Index
        {
            get { return Owner == null ? -1 : Owner.Columns.IndexOf(this); }
        }

        private void Changed()
        {
            if (Owner != null)
                Owner.LayoutChanged();
        }

        public override string ToString()
        {
            return header;
        }
    }

    public class TreeColumnCollection : Collection<TreeColumn>
    {
        private readonly TreeViewAdv owner;

        internal TreeColumnCollection(TreeViewAdv owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, TreeColumn item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.LayoutChanged();
        }

        protected override void SetItem(int index, TreeColumn item)
        {
            this[index].Owner = null;
            base.SetItem(index, item);
            item.Owner = owner;
            owner.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.LayoutChanged();
        }

        protected override void ClearItems()
        {
            foreach (TreeColumn c in this)
                c.Owner = null;
            base.ClearItems();
            owner.LayoutChanged();
        }
    }
}
