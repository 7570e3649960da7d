// Stand-in for Aga.Controls.Tree (TreeViewAdv, as customised into PmtTree): a working tree grid written from
// this project's callers. This file: the data side — Node (Id, Text, Tag, Nodes, Parent, Index), its child
// collection and TreeModel, whose changes are announced to the tree so that it rebuilds its view.
using System;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// A data node. The project's node classes derive from it and add the properties the node controls show.
    /// </summary>
    public class Node
    {
        private readonly NodeCollection nodes;

        // The collection this node is in (null when detached).
        internal NodeCollection Owner;

        // Set only on the invisible root node of a TreeModel.
        internal readonly TreeModel Model;

        public Node()
        {
            nodes = new NodeCollection(this);
        }

        public Node(string text)
            : this()
        {
            Text = text;
        }

        internal Node(TreeModel model)
            : this()
        {
            Model = model;
        }

        public string Id { get; set; }

        public string Text { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// The child nodes; adding a node here takes it out of the collection it was in.
        /// </summary>
        public Collection<Node> Nodes
        {
            get { return nodes; }
        }

        /// <summary>
        /// The parent node; null for a node at the top of the tree (in the tree's DataNodes) or a detached one.
        /// </summary>
        public Node Parent
        {
            get
            {
                if (Owner == null || Owner.OwnerNode == null || Owner.OwnerNode.Model != null)
                    return null;
                return Owner.OwnerNode;
            }
            set
            {
                if (value == null)
                {
                    if (Owner != null)
                        Owner.Remove(this);
                }
                else
                {
                    value.Nodes.Add(this);
                }
            }
        }

        /// <summary>
        /// Position among its siblings (in its parent's Nodes or in the tree's DataNodes); -1 when detached.
        /// </summary>
        public int Index
        {
            get { return Owner == null ? -1 : Owner.IndexOf(this); }
        }

        public override string ToString()
        {
            return Text ?? base.ToString();
        }

        // The model this node is attached to, or null.
        internal TreeModel FindModel()
        {
            Node n = this;
            while (n != null)
            {
                if (n.Model != null)
                    return n.Model;
                n = n.Owner == null ? null : n.Owner.OwnerNode;
            }
            return null;
        }
    }

    /// <summary>
    /// Children of a node. Inserting sets the item's parent (taking it out of its former collection);
    /// every change tells the model, if the collection is attached to one.
    /// </summary>
    public class NodeCollection : Collection<Node>
    {
        internal readonly Node OwnerNode;

        internal NodeCollection(Node owner)
        {
            OwnerNode = owner;
        }

        protected override void InsertItem(int index, Node item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            for (Node n = OwnerNode; n != null; n = n.Owner == null ? null : n.Owner.OwnerNode)
            {
                if (n == item)
                    throw new ArgumentException("A node cannot be added under itself.");
            }
            if (item.Owner == this)
            {
                int old = IndexOf(item);
                base.RemoveItem(old);
                if (old < index)
                    index--;
            }
            else if (item.Owner != null)
            {
                item.Owner.Remove(item);
            }
            base.InsertItem(index, item);
            item.Owner = this;
            Changed();
        }

        protected override void SetItem(int index, Node item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            if (this[index] == item)
                return;
            RemoveItem(index);
            InsertItem(Math.Min(index, Count), item);
        }

        protected override void RemoveItem(int index)
        {
            Node item = this[index];
            base.RemoveItem(index);
            item.Owner = null;
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (Node item in this)
                item.Owner = null;
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            TreeModel model = OwnerNode == null ? null : OwnerNode.FindModel();
            if (model != null)
                model.OnStructureChanged();
        }
    }

    /// <summary>
    /// The model a tree shows: the top nodes (Nodes, the PmtTree's DataNodes) under an invisible Root.
    /// </summary>
    public class TreeModel
    {
        private readonly Node root;

        public TreeModel()
        {
            root = new Node(this);
        }

        public Node Root
        {
            get { return root; }
        }

        public Collection<Node> Nodes
        {
            get { return root.Nodes; }
        }

        /// <summary>
        /// Raised when nodes are added, removed or moved anywhere in the model.
        /// </summary>
        public event EventHandler StructureChanged;

        internal void OnStructureChanged()
        {
            if (StructureChanged != null)
                StructureChanged(this, EventArgs.Empty);
        }
    }
}
