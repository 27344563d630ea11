// Plain stand-in of DevExpress WinForms (see README): TreeList hosting a TreeView; nodes carry their column values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>Дерево: узлы добавляются AppendNode(значения, Id родителя), текст узла — значение первой колонки.</summary>
    public class TreeList : UserControl, ISupportInitialize
    {
        readonly TreeView _tree;
        readonly Dictionary<int, TreeListNode> _byId = new Dictionary<int, TreeListNode>();
        int _nextId;
        object _selectImageList;
        TreeListNode _focused;
        bool _syncing;

        public TreeList()
        {
            Columns = new TreeListColumnCollection();
            Nodes = new TreeListNodes(this, null);
            _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, BorderStyle = BorderStyle.None, ShowRootLines = true };
            // Clicking a node in the TreeView moves the focus, but a selection made by
            // SetFocusedNode or ClearNodes is skipped here through _syncing.
            _tree.AfterSelect += (s, e) => { if (!_syncing) SetFocused(e.Node?.Tag as TreeListNode); };
            _tree.AfterExpand += (s, e) => ApplyStyle(e.Node.Tag as TreeListNode);
            _tree.AfterCollapse += (s, e) => ApplyStyle(e.Node.Tag as TreeListNode);
            _tree.MouseUp += (s, e) => OnMouseUp(e);
            _tree.MouseDown += (s, e) => OnMouseDown(e);
            _tree.MouseDoubleClick += (s, e) => OnDoubleClick(e);
            _tree.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(_tree);
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public int FixedLineWidth { get; set; }
        public int MinWidth { get; set; }
        public int TreeLevelWidth { get => _tree.Indent; set => _tree.Indent = Math.Max(value, 5); }

        /// <summary>Картинки узлов: ImageList или ImageCollection.</summary>
        public object SelectImageList
        {
            get => _selectImageList;
            set
            {
                _selectImageList = value;
                _tree.ImageList = value as ImageList ?? (value as ImageCollection)?.ToImageList();
            }
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;

        public TreeListNode FocusedNode
        {
            get => _focused;
            set => SetFocusedNode(value);
        }

        public void SetFocusedNode(TreeListNode node)
        {
            if (node == _focused) return;
            _syncing = true;
            try { _tree.SelectedNode = node?.TreeNode; } finally { _syncing = false; }
            SetFocused(node);
        }

        void SetFocused(TreeListNode node)
        {
            if (node == _focused) return;
            TreeListNode old = _focused;
            _focused = node;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, parentNodeId, -1, -1, -1);

        /// <summary>Добавляет узел со значениями nodeData (object[] или DataRow) под узел с Id = parentNodeId (-1 — корень).</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
        {
            // stateImageIndex is dropped in this stub, while DevExpress assigns it to the new
            // node's StateImageIndex.
            object[] values = nodeData is object[] arr ? arr
                : nodeData is System.Data.DataRow dr ? dr.ItemArray
                : new[] { nodeData };
            _byId.TryGetValue(parentNodeId, out TreeListNode parent);
            var node = new TreeListNode(this, _nextId++, values, parent);
            _byId[node.Id] = node;
            node.ImageIndex = imageIndex;
            node.SelectImageIndex = selectImageIndex;
            (parent?.Nodes ?? Nodes).AddCore(node);
            (parent == null ? _tree.Nodes : parent.TreeNode.Nodes).Add(node.TreeNode);
            ApplyStyle(node);
            return node;
        }

        /// <summary>Удаляет все узлы.</summary>
        public void ClearNodes()
        {
            _syncing = true;
            try { _tree.Nodes.Clear(); } finally { _syncing = false; }
            Nodes.ClearCore();
            _byId.Clear();
            _nextId = 0;
            SetFocused(null);
        }

        internal void ApplyStyle(TreeListNode node)
        {
            if (node == null) return;
            if (NodeCellStyle != null)
            {
                // Here the style event runs once per node, only for the first column, when the
                // node is added, expanded or collapsed, and its font and colors apply to the whole
                // node; DevExpress raises NodeCellStyle for each cell as it is painted.
                var e = new GetCustomNodeCellStyleEventArgs(node, Columns.Count > 0 ? Columns[0] : null, _tree.Font);
                NodeCellStyle(this, e);
                node.TreeNode.NodeFont = e.Appearance.Font;
                if (!e.Appearance.ForeColor.IsEmpty) node.TreeNode.ForeColor = e.Appearance.ForeColor;
                if (!e.Appearance.BackColor.IsEmpty) node.TreeNode.BackColor = e.Appearance.BackColor;
                // NodeFont жирнее шрифта дерева: текст узла перевыставляется, чтобы TreeView пересчитал ширину
                node.TreeNode.Text = node.TreeNode.Text;
            }
        }

        /// <summary>
        /// Both calls do nothing in this stub; in DevExpress they bracket initialization so that
        /// settings are applied together at EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TreeListOptionsBehavior
    {
        public bool AllowIndeterminateCheckState { get; set; }
        public bool Editable { get; set; } = true;
    }

    public enum DropNodesMode { Default, Standard, Advanced }

    public class TreeListOptionsDragAndDrop
    {
        public DropNodesMode DropNodesMode { get; set; }
    }

    public class TreeListOptionsNavigation
    {
        public bool AutoFocusNewNode { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool InvertSelection { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// oldNode is dropped here, so there is no OldNode property as in DevExpress.
        /// </summary>
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column, Font font)
        {
            Node = node; Column = column; Appearance.Font = font;
        }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>Узел дерева: Id, значения колонок, дочерние узлы, родитель.</summary>
    public class TreeListNode
    {
        readonly object[] _values;

        internal TreeListNode(TreeList treeList, int id, object[] values, TreeListNode parent)
        {
            TreeList = treeList;
            Id = id;
            _values = values;
            ParentNode = parent;
            Nodes = new TreeListNodes(treeList, this);
            // Only the first value is shown, as the TreeView node text; the other values are
            // reachable only through GetValue, whereas a DevExpress TreeList shows each column's
            // value in its own cell.
            TreeNode = new TreeNode(values.Length > 0 ? Convert.ToString(values[0]) : string.Empty) { Tag = this };
        }

        internal readonly TreeNode TreeNode;

        public TreeList TreeList { get; }
        public int Id { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        public bool Expanded
        {
            get => TreeNode.IsExpanded;
            set { if (value) TreeNode.Expand(); else TreeNode.Collapse(); }
        }

        public int ImageIndex { get => TreeNode.ImageIndex; set => TreeNode.ImageIndex = value; }
        public int SelectImageIndex { get => TreeNode.SelectedImageIndex; set => TreeNode.SelectedImageIndex = value; }

        public object GetValue(int columnIndex) => columnIndex >= 0 && columnIndex < _values.Length ? _values[columnIndex] : null;
    }

    public class TreeListNodes : IEnumerable<TreeListNode>, IEnumerable
    {
        readonly List<TreeListNode> _items = new List<TreeListNode>();
        internal TreeListNodes(TreeList treeList, TreeListNode parent) { TreeList = treeList; ParentNode = parent; }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public int Count => _items.Count;
        public TreeListNode this[int index] => _items[index];

        internal void AddCore(TreeListNode node) => _items.Add(node);
        internal void ClearCore() => _items.Clear();

        public IEnumerator<TreeListNode> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Caption { get; set; }
        public int VisibleIndex { get; set; } = -1;
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>, IEnumerable
    {
        readonly List<TreeListColumn> _items = new List<TreeListColumn>();
        public int Count => _items.Count;
        public TreeListColumn this[int index] => _items[index];

        public TreeListColumn Add()
        {
            var c = new TreeListColumn();
            _items.Add(c);
            return c;
        }

        public void Clear() => _items.Clear();

        public IEnumerator<TreeListColumn> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}
