// Stand-in for DevComponents AdvTree (namespace DevComponents.AdvTree), written from how ValteVio
// uses it: a tree of Node objects shown through a WinForms TreeView. Each Node keeps its own
// children, text, name, tag, image index and state; the control mirrors the visible nodes into
// TreeNodes, with the text markup (<b>, <font color>, <br/>) shown as plain text.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>
    /// Changes to a NodeCollection or to a Node's visibility, hosted control or font call
    /// StructureChanged on each tree that shows the node, and that call rebuilds the TreeView
    /// mirror from the Node objects. Between BeginUpdateInternal and EndUpdateInternal the rebuild
    /// is only flagged and runs once the update level is back to zero. Text, image and enabled
    /// changes restyle just the one mirrored TreeNode. Expand state is copied both ways, with the
    /// rebuilding flag keeping the TreeView's events from echoing back.
    /// </summary>
    public enum eNodeExpandVisibility
    {
        Visible
    }

    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);

    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(MouseButtons button, int x, int y)
        {
            Button = button;
            X = x;
            Y = y;
        }

        public MouseButtons Button { get; }
        public int X { get; }
        public int Y { get; }
    }

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(Cell cell, string newText)
        {
            Cell = cell;
            NewText = newText;
        }

        public Cell Cell { get; }

        /// <summary>The text the cell gets when the edit ends; a handler may change it.</summary>
        public string NewText { get; set; }
    }

    /// <summary>The text part of a node.</summary>
    public class Cell
    {
        private readonly Node node;

        internal Cell(Node node)
        {
            this.node = node;
        }

        public string Text
        {
            get { return node.Text; }
            set { node.Text = value; }
        }
    }

    public class NodeConnector
    {
        public Color LineColor { get; set; } = SystemColors.ControlText;
    }

    /// <summary>
    /// Children of a node or the root nodes of a tree. A node has one parent node, but a
    /// top-level node may be a root of more than one tree (a snapshot list shown in two places).
    /// A collection that belongs to neither (AdvTree.SelectedNodes) only lists nodes.
    /// </summary>
    public class NodeCollection : Collection<Node>
    {
        private readonly Node ownerNode;
        private readonly AdvTree ownerTree;

        internal NodeCollection()
        {
        }

        internal NodeCollection(Node owner)
        {
            ownerNode = owner;
        }

        internal NodeCollection(AdvTree owner)
        {
            ownerTree = owner;
        }

        public void AddRange(Node[] nodes)
        {
            List<AdvTree> trees = Trees();
            foreach (AdvTree t in trees) t.BeginUpdateInternal();
            foreach (Node n in nodes) Add(n);
            foreach (AdvTree t in trees) t.EndUpdateInternal();
        }

        protected override void InsertItem(int index, Node item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            int existing = IndexOf(item);
            if (existing >= 0 && existing < index && (ownerNode != null || ownerTree != null)) index--;
            Attach(item);
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, Node item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            Node old = this[index];
            if (old == item) return;
            int existing = IndexOf(item);
            Attach(item);
            if (existing >= 0 && existing < index && (ownerNode != null || ownerTree != null)) index--;
            Detach(old);
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            Detach(this[index]);
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (Node n in this) Detach(n);
            base.ClearItems();
            Changed();
        }

        /// <summary>Takes the node from wherever it must not stay, then hangs it here.</summary>
        private void Attach(Node item)
        {
            if (ownerNode != null)
            {
                item.Remove();
                item.ParentNode = ownerNode;
            }
            else if (ownerTree != null)
            {
                if (item.ParentNode != null) item.Remove();
                if (Contains(item)) base.RemoveItem(IndexOf(item));
                else item.RootOf.Add(ownerTree);
            }
        }

        private void Detach(Node item)
        {
            if (ownerNode != null) item.ParentNode = null;
            else if (ownerTree != null) item.RootOf.Remove(ownerTree);
        }

        private List<AdvTree> Trees()
        {
            if (ownerTree != null) return new List<AdvTree> { ownerTree };
            return ownerNode != null ? ownerNode.Trees : new List<AdvTree>();
        }

        private void Changed()
        {
            foreach (AdvTree t in Trees()) t.StructureChanged();
        }
    }

    public class Node
    {
        private string text = "";
        private int imageIndex = -1;
        private bool expanded;
        private bool visible = true;
        private bool enabled = true;
        private Control hostedControl;

        public Node()
        {
            Nodes = new NodeCollection(this);
        }

        public Node(string text) : this()
        {
            Text = text;
        }

        internal Node ParentNode { get; set; }

        /// <summary>Trees this node is a top-level node of.</summary>
        internal List<AdvTree> RootOf { get; } = new List<AdvTree>();

        /// <summary>Trees the node is shown in, through its top-level ancestor.</summary>
        internal List<AdvTree> Trees
        {
            get
            {
                Node n = this;
                while (n.ParentNode != null) n = n.ParentNode;
                return new List<AdvTree>(n.RootOf);
            }
        }

        public NodeCollection Nodes { get; }

        public Node Parent => ParentNode;

        /// <summary>Position among the parent's children, or among the first tree's top-level nodes.</summary>
        public int Index
        {
            get
            {
                if (ParentNode != null) return ParentNode.Nodes.IndexOf(this);
                return RootOf.Count > 0 ? RootOf[0].Nodes.IndexOf(this) : -1;
            }
        }

        public string Name { get; set; } = "";

        public object Tag { get; set; }

        public string TagString { get; set; } = "";

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                foreach (AdvTree t in Trees) t.UpdateView(this);
            }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set
            {
                imageIndex = value;
                foreach (AdvTree t in Trees) t.UpdateView(this);
            }
        }

        /// <summary>
        /// Stored only. The mirrored row takes its picture from the TreeView's ImageList through
        /// ImageIndex and never from this Image, unlike the real control, which draws a node's
        /// Image.
        /// </summary>
        public Image Image { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                foreach (AdvTree t in Trees) t.UpdateView(this);
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                foreach (AdvTree t in Trees) t.StructureChanged();
            }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                foreach (AdvTree t in Trees) t.UpdateExpanded(this);
            }
        }

        public bool Selectable { get; set; } = true;

        public bool Editable { get; set; } = true;

        /// <summary>
        /// Stored only, and nothing reads it. The TreeView shows an expand sign for a node exactly
        /// when it has visible children, whereas the real AdvTree uses this setting to force the
        /// sign shown or hidden.
        /// </summary>
        public eNodeExpandVisibility ExpandVisibility { get; set; }

        /// <summary>A control shown over the node's row while the node is on screen.</summary>
        public Control HostedControl
        {
            get { return hostedControl; }
            set
            {
                if (hostedControl == value) return;
                hostedControl?.Parent?.Controls.Remove(hostedControl);
                hostedControl = value;
                foreach (AdvTree t in Trees) t.StructureChanged();
            }
        }

        /// <summary>Texts from the top-level node down to this one, joined by the tree's PathSeparator.</summary>
        public string FullPath
        {
            get
            {
                List<AdvTree> trees = Trees;
                string sep = trees.Count > 0 ? trees[0].PathSeparator : ";";
                string path = Text;
                for (Node n = ParentNode; n != null; n = n.ParentNode) path = n.Text + sep + path;
                return path;
            }
        }

        public void Expand()
        {
            Expanded = true;
        }

        public void Collapse()
        {
            Expanded = false;
        }

        public void ExpandAll()
        {
            SetExpandedAll(true);
        }

        public void CollapseAll()
        {
            SetExpandedAll(false);
        }

        private void SetExpandedAll(bool value)
        {
            List<AdvTree> trees = Trees;
            foreach (AdvTree t in trees) t.BeginUpdateInternal();
            Expanded = value;
            foreach (Node n in Nodes) n.SetExpandedAll(value);
            foreach (AdvTree t in trees) t.EndUpdateInternal();
        }

        /// <summary>Takes the node out of its parent, or out of every tree it is a top-level node of.</summary>
        public void Remove()
        {
            if (ParentNode != null) ParentNode.Nodes.Remove(this);
            else foreach (AdvTree t in RootOf.ToArray()) t.Nodes.Remove(this);
        }

        /// <summary>
        /// Starts editing the node text in place, when the tree allows cell editing; in the tree
        /// that has the node selected, if it is shown in more than one.
        /// </summary>
        public void BeginEdit()
        {
            List<AdvTree> trees = Trees;
            AdvTree tree = trees.Find(t => t.SelectedNode == this) ?? trees.Find(t => t.Focused) ?? (trees.Count > 0 ? trees[0] : null);
            tree?.BeginEditNode(this);
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// A TreeView that shows a tree of Node objects. Nodes, SelectedNode and GetNodeAt work with
    /// Node; NodeMouseDown is raised for a mouse press on a node.
    /// </summary>
    public class AdvTree : TreeView, ISupportInitialize
    {
        private readonly Dictionary<TreeNode, Node> nodeOfView = new Dictionary<TreeNode, Node>();
        private readonly Dictionary<Node, TreeNode> viewOfNode = new Dictionary<Node, TreeNode>();
        private readonly NodeCollection selectedNodes = new NodeCollection();
        private readonly List<Control> shownHosted = new List<Control>();
        private int updateLevel;
        private bool pendingRebuild;
        private bool rebuilding;
        private Node editNode;
        private Font boldFont;

        public AdvTree()
        {
            Nodes = new NodeCollection(this);
            HideSelection = false;
            Styles = new ElementStyleCollection();
        }

        public event TreeNodeMouseEventHandler NodeMouseDown;
        public event EventHandler SelectedIndexChanged;
        public event CellEditEventHandler BeforeCellEdit;
        public event CellEditEventHandler AfterCellEdit;

        public new NodeCollection Nodes { get; }

        /// <summary>The selected nodes; more than one only with MultiSelect (Ctrl+click).</summary>
        public NodeCollection SelectedNodes => selectedNodes;

        public new Node SelectedNode
        {
            get { return selectedNodes.Count > 0 ? selectedNodes[0] : null; }
            set { Select(value, false); }
        }

        /// <summary>
        /// Position of the selected node when every node of the tree is counted top-down, parents
        /// before their children, collapsed or not; the first top-level node is 0. -1 with none
        /// selected.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                Node selected = SelectedNode;
                if (selected == null) return -1;
                int count = 0;
                foreach (Node n in Nodes)
                {
                    int found = FlatIndex(n, selected, ref count);
                    if (found >= 0) return found;
                }
                return -1;
            }
        }

        private static int FlatIndex(Node node, Node wanted, ref int count)
        {
            if (node == wanted) return count;
            count++;
            foreach (Node n in node.Nodes)
            {
                int found = FlatIndex(n, wanted, ref count);
                if (found >= 0) return found;
            }
            return -1;
        }

        public bool MultiSelect { get; set; }

        public bool CellEdit { get; set; }

        // Appearance; kept, not used for drawing.
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyleCollection Styles { get; }
        public ElementStyle NodeStyle { get; set; }
        public ElementStyle NodeStyleExpanded { get; set; }
        public NodeConnector NodesConnector { get; set; }
        /// <summary>
        /// Stored only. Every visible top-level node is still mirrored, whereas the real AdvTree
        /// shows only this node's subtree when it is set.
        /// </summary>
        public Node DisplayRootNode { get; set; }
        public bool ColumnsVisible { get; set; } = true;
        /// <summary>
        /// Both drag-and-drop flags are only stored. No node can be dragged or copied in this stub,
        /// unlike the real AdvTree, which lets the user drag nodes when these flags are true.
        /// </summary>
        public bool DragDropEnabled { get; set; } = true;
        public bool DragDropNodeCopyEnabled { get; set; } = true;
        public bool GridColumnLines { get; set; } = true;
        public Color GridLinesColor { get; set; } = Color.Empty;
        public bool SelectionPerCell { get; set; }

        public new Node GetNodeAt(int x, int y)
        {
            TreeNode view = base.GetNodeAt(x, y);
            if (view == null) return null;
            Node node;
            return nodeOfView.TryGetValue(view, out node) ? node : null;
        }

        public new void ExpandAll()
        {
            BeginUpdateInternal();
            foreach (Node n in Nodes) n.ExpandAll();
            EndUpdateInternal();
        }

        #region ISupportInitialize

        public void BeginInit()
        {
            BeginUpdateInternal();
        }

        public void EndInit()
        {
            EndUpdateInternal();
        }

        #endregion

        #region mirror of the Node tree

        internal void BeginUpdateInternal()
        {
            updateLevel++;
        }

        internal void EndUpdateInternal()
        {
            if (updateLevel > 0) updateLevel--;
            if (updateLevel == 0 && pendingRebuild) Rebuild();
        }

        /// <summary>True (and the call queued on the tree's thread) when called from another thread.</summary>
        private bool RunOnOwnThread(Action action)
        {
            if (!InvokeRequired) return false;
            if (IsHandleCreated) BeginInvoke(action);
            return true;
        }

        internal void StructureChanged()
        {
            if (RunOnOwnThread(StructureChanged)) return;
            if (updateLevel > 0) pendingRebuild = true;
            else Rebuild();
        }

        private void Rebuild()
        {
            if (Nodes == null) return;
            pendingRebuild = false;
            rebuilding = true;
            BeginUpdate();
            try
            {
                base.Nodes.Clear();
                viewOfNode.Clear();
                nodeOfView.Clear();
                foreach (Node n in Nodes) AddView(base.Nodes, n);
                foreach (Node n in Nodes) ApplyExpanded(n);
                for (int i = selectedNodes.Count - 1; i >= 0; i--)
                {
                    if (ViewOf(selectedNodes[i]) == null) selectedNodes.RemoveAt(i);
                }
                base.SelectedNode = ViewOf(SelectedNode);
                foreach (Node n in selectedNodes) PaintSelected(n, true);
            }
            finally
            {
                EndUpdate();
                rebuilding = false;
            }
            PlaceHostedControls();
        }

        private void AddView(TreeNodeCollection into, Node node)
        {
            if (!node.Visible) return;
            TreeNode view = new TreeNode();
            viewOfNode[node] = view;
            nodeOfView[view] = node;
            ApplyLook(node);
            into.Add(view);
            foreach (Node n in node.Nodes) AddView(view.Nodes, n);
        }

        private void ApplyExpanded(Node node)
        {
            TreeNode view = ViewOf(node);
            if (view == null) return;
            foreach (Node n in node.Nodes) ApplyExpanded(n);
            if (node.Expanded) view.Expand();
            else view.Collapse();
        }

        private Font BoldFont => boldFont ?? (boldFont = new Font(Font, FontStyle.Bold));

        protected override void OnFontChanged(EventArgs e)
        {
            boldFont = null;
            base.OnFontChanged(e);
            if (!rebuilding) StructureChanged();
        }

        private void ApplyLook(Node node)
        {
            TreeNode view = ViewOf(node);
            Color color;
            bool bold;
            view.Text = TextMarkup.ToPlain(node.Text, out color, out bold);
            view.ImageIndex = node.ImageIndex;
            view.SelectedImageIndex = node.ImageIndex;
            view.NodeFont = bold ? BoldFont : null;
            if (!node.Enabled) view.ForeColor = SystemColors.GrayText;
            else view.ForeColor = color;
        }

        internal void UpdateView(Node node)
        {
            if (RunOnOwnThread(() => UpdateView(node))) return;
            if (ViewOf(node) == null || rebuilding) return;
            ApplyLook(node);
            if (selectedNodes.Contains(node)) PaintSelected(node, true);
        }

        internal void UpdateExpanded(Node node)
        {
            if (RunOnOwnThread(() => UpdateExpanded(node))) return;
            if (updateLevel > 0)
            {
                pendingRebuild = true;
                return;
            }
            TreeNode view = ViewOf(node);
            if (view == null || rebuilding) return;
            rebuilding = true;
            try
            {
                if (node.Expanded) view.Expand();
                else view.Collapse();
            }
            finally
            {
                rebuilding = false;
            }
            PlaceHostedControls();
        }

        /// <summary>Puts each hosted control over its node's row while the row is shown.</summary>
        private void PlaceHostedControls()
        {
            if (Nodes == null) return;
            List<Control> now = new List<Control>();
            foreach (Node n in Nodes) CollectHosted(n, now);
            // A copy: removing a control can place the controls again before this loop ends.
            foreach (Control c in shownHosted.ToArray())
            {
                if (!now.Contains(c) && c.Parent == this) Controls.Remove(c);
            }
            shownHosted.Clear();
            shownHosted.AddRange(now);
        }

        private void CollectHosted(Node node, List<Control> shown)
        {
            TreeNode view = ViewOf(node);
            if (view == null) return;
            if (node.HostedControl != null)
            {
                Rectangle bounds = view.Bounds;
                Control c = node.HostedControl;
                if (bounds.IsEmpty || !IsShown(node))
                {
                    if (c.Parent == this) Controls.Remove(c);
                }
                else
                {
                    if (c.Parent != this) Controls.Add(c);
                    c.Location = new Point(bounds.X, bounds.Y + (bounds.Height - c.Height) / 2);
                    shown.Add(c);
                }
            }
            foreach (Node n in node.Nodes) CollectHosted(n, shown);
        }

        private TreeNode ViewOf(Node node)
        {
            TreeNode view;
            return node != null && viewOfNode.TryGetValue(node, out view) ? view : null;
        }

        private static bool IsShown(Node node)
        {
            for (Node n = node.Parent; n != null; n = n.Parent)
            {
                if (!n.Expanded) return false;
            }
            return true;
        }

        #endregion

        #region selection, mouse and editing

        private void Select(Node node, bool add)
        {
            Node oldFirst = SelectedNode;
            int oldCount = selectedNodes.Count;
            if (!add)
            {
                foreach (Node n in selectedNodes) PaintSelected(n, false);
                selectedNodes.Clear();
            }
            if (node != null && !selectedNodes.Contains(node)) selectedNodes.Add(node);
            foreach (Node n in selectedNodes) PaintSelected(n, true);
            ShowSelection();
            if (SelectedNode != oldFirst || selectedNodes.Count != oldCount) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Puts the TreeView's own selection on the first selected node.</summary>
        private void ShowSelection()
        {
            if (rebuilding) return;
            rebuilding = true;
            try
            {
                base.SelectedNode = ViewOf(SelectedNode);
            }
            finally
            {
                rebuilding = false;
            }
        }

        private void Unselect(Node node)
        {
            PaintSelected(node, false);
            selectedNodes.Remove(node);
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private void PaintSelected(Node node, bool selected)
        {
            TreeNode view = ViewOf(node);
            if (view == null) return;
            bool extra = selected && selectedNodes.Count > 1;
            view.BackColor = extra ? SystemColors.Highlight : Color.Empty;
            if (extra) view.ForeColor = SystemColors.HighlightText;
            else if (view.ForeColor == SystemColors.HighlightText) ApplyLook(node);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            // A Ctrl+click with MultiSelect was handled on mouse down; the TreeView's own
            // selection must not replace the set.
            bool multiClick = MultiSelect && e.Action == TreeViewAction.ByMouse && (ModifierKeys & Keys.Control) == Keys.Control;
            Node node;
            if (!rebuilding && !multiClick && e.Node != null && nodeOfView.TryGetValue(e.Node, out node) && SelectedNode != node)
            {
                // A node with Selectable false is not taken by mouse or keyboard.
                if (node.Selectable || e.Action == TreeViewAction.Unknown) Select(node, false);
                else ShowSelection();
            }
            base.OnAfterSelect(e);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            Node node;
            if (!rebuilding && e.Node != null && nodeOfView.TryGetValue(e.Node, out node))
            {
                rebuilding = true;
                node.Expanded = true;
                rebuilding = false;
            }
            base.OnAfterExpand(e);
            if (!rebuilding) PlaceHostedControls();
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            Node node;
            if (!rebuilding && e.Node != null && nodeOfView.TryGetValue(e.Node, out node))
            {
                rebuilding = true;
                node.Expanded = false;
                rebuilding = false;
            }
            base.OnAfterCollapse(e);
            if (!rebuilding) PlaceHostedControls();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Node node = GetNodeAt(e.X, e.Y);
            bool selectable = node != null && node.Selectable;
            if (selectable && e.Button == MouseButtons.Left)
            {
                if (MultiSelect && (ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (selectedNodes.Contains(node) && selectedNodes.Count > 1) Unselect(node);
                    else Select(node, true);
                }
                else Select(node, false);
            }
            else if (selectable && e.Button == MouseButtons.Right && !selectedNodes.Contains(node))
            {
                Select(node, false);
            }
            base.OnMouseDown(e);
            if (node != null) NodeMouseDown?.Invoke(this, new TreeNodeMouseEventArgs(e.Button, e.X, e.Y));
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (!rebuilding) PlaceHostedControls();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            PlaceHostedControls();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_HSCROLL = 0x114, WM_VSCROLL = 0x115;
            if (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL) PlaceHostedControls();
        }

        internal void BeginEditNode(Node node)
        {
            TreeNode view = ViewOf(node);
            if (!CellEdit || !node.Editable || view == null) return;
            BeforeCellEdit?.Invoke(this, new CellEditEventArgs(new Cell(node), node.Text));
            editNode = node;
            LabelEdit = true;
            view.Text = node.Text;
            view.BeginEdit();
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            Node node = editNode;
            editNode = null;
            LabelEdit = false;
            if (node == null) return;
            // The handlers decide the final text; the TreeView must not apply its own.
            e.CancelEdit = true;
            if (e.Label != null)
            {
                CellEditEventArgs after = new CellEditEventArgs(new Cell(node), e.Label);
                AfterCellEdit?.Invoke(this, after);
                node.Text = after.NewText;
            }
            BeginInvokeLook(node);
        }

        private void BeginInvokeLook(Node node)
        {
            if (IsHandleCreated) BeginInvoke(new Action(() => UpdateView(node)));
            else UpdateView(node);
        }

        #endregion
    }
}
