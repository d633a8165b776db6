// Stand-in for Infragistics.Win.UltraWinTree.UltraTree / UltraTreeNode: a standard TreeView of UltraTreeNodes
// (node Key = TreeNode.Name); AfterSelect reports the new selection, AfterExpand the expanded node.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public partial class UltraTree : TreeView, ISupportInitialize
    {
        public UltraTree() { HideSelection = false; }

        public void BeginInit() { }
        public void EndInit() { }

        public new event AfterNodeSelectEventHandler AfterSelect;
        public new event AfterNodeChangedEventHandler AfterExpand;

        public new UltraTreeNodesCollection Nodes { get { return new UltraTreeNodesCollection(base.Nodes); } }
        /// <summary>
        /// Each read builds a new snapshot holding at most one node, and Add replaces the
        /// selection. SelectionBehavior Extended therefore has no effect here, whereas the real
        /// tree can hold many selected nodes.
        /// </summary>
        public SelectedNodesCollection SelectedNodes { get { return new SelectedNodesCollection(this); } }
        /// <summary>
        /// These are only stored. They hide TreeView.BorderStyle and TreeView.Scrollable, so the
        /// tree keeps its default border and scroll bars whatever is set, unlike the real tree,
        /// which applies them.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }
        public new Scrollbar Scrollable { get; set; }
        public bool AllowKeyboardSearch { get; set; }
        public SelectionBehavior SelectionBehavior { get; set; }
        public DefaultableBoolean IncludeCollapsedDescendantsOnRangeSelection { get; set; }
        public Color NodeConnectorColor { get; set; }
        public Color ImageTransparentColor { get; set; }

        public UltraTreeNode GetNodeFromPoint(Point point) { return GetNodeAt(point) as UltraTreeNode; }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            AfterExpand?.Invoke(this, new NodeEventArgs(e.Node as UltraTreeNode));
        }
    }

    public partial class UltraTreeNode : TreeNode
    {
        public UltraTreeNode() { }
        public UltraTreeNode(string key, string text) : base(text) { Name = key; }

        public string Key { get { return Name; } set { Name = value; } }
        public new UltraTreeNodesCollection Nodes { get { return new UltraTreeNodesCollection(base.Nodes); } }
        public bool HasNodes { get { return base.Nodes.Count > 0; } }
        public bool Expanded { get { return IsExpanded; } set { if (value) Expand(); else Collapse(); } }
        public List<Image> RightImages { get; } = new List<Image>();
        public UltraTreeOverride Override { get; } = new UltraTreeOverride();
    }

    // A node collection that hands out UltraTreeNodes.
    public partial class UltraTreeNodesCollection : IEnumerable
    {
        private readonly TreeNodeCollection nodes;
        internal UltraTreeNodesCollection(TreeNodeCollection nodes) { this.nodes = nodes; }

        public UltraTreeNode this[string key] { get { return nodes[key] as UltraTreeNode; } }

        public UltraTreeNode Add(string key, string text) { UltraTreeNode node = new UltraTreeNode(key, text); nodes.Add(node); return node; }
        public void Add(UltraTreeNode node) { nodes.Add(node); }
        public void AddRange(UltraTreeNode[] items) { nodes.AddRange(items); }
        public void Clear() { nodes.Clear(); }
        public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
    }

    // The selection (a TreeView selects one node at a time).
    public partial class SelectedNodesCollection : IEnumerable
    {
        private readonly UltraTree tree;
        private readonly List<UltraTreeNode> nodes = new List<UltraTreeNode>();
        internal SelectedNodesCollection(UltraTree tree)
        {
            this.tree = tree;
            UltraTreeNode node = tree.SelectedNode as UltraTreeNode;
            if (node != null) nodes.Add(node);
        }
        public int Count { get { return nodes.Count; } }
        public UltraTreeNode this[int index] { get { return nodes[index]; } }
        public void Clear() { tree.SelectedNode = null; nodes.Clear(); }
        public void Add(UltraTreeNode node) { tree.SelectedNode = node; nodes.Clear(); nodes.Add(node); }
        public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
    }

    public partial class UltraTreeOverride
    {
        public Appearance NodeAppearance { get; set; } = new Appearance();
        public Appearance ActiveNodeAppearance { get; set; } = new Appearance();
    }

    public partial class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
        public SelectedNodesCollection NewSelections { get; }
    }

    public partial class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; }
    }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

    public enum Scrollbar { Default, Show, ShowIfNeeded, Hide }
    public enum SelectionBehavior { Default, Single, Extended, ExtendedSameBranch, ExtendedSameLevel, ExtendedSameParent, None, ClippedExtended }
}
