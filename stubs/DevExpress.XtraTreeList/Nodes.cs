// Stand-in for DevExpress XtraTreeList nodes and columns: a node keeps its place in the tree, its row (bound
// mode) or its own values (unbound mode), and its expanded/selected state; columns keep their layout settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        internal readonly List<TreeListNode> Items = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode) { TreeList = treeList; ParentNode = parentNode; }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public int Count => Items.Count;
        public TreeListNode this[int index] => Items[index];
        public TreeListNode FirstNode => Items.FirstOrDefault();
        public TreeListNode LastNode => Items.LastOrDefault();
        public int IndexOf(TreeListNode node) => Items.IndexOf(node);

        /// <summary>Adds an unbound node holding the given values (one per column).</summary>
        public TreeListNode Add(object nodeData) => TreeList.AppendNode(nodeData, ParentNode);

        public void Remove(TreeListNode node) => TreeList.DeleteNode(node);

        public void Clear()
        {
            foreach (var node in Items.ToList()) TreeList.DeleteNode(node);
        }

        public IEnumerator<TreeListNode> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TreeListNode
    {
        bool _expanded;
        internal object[] UnboundValues;
        // The key text the node was built with, so that a rebuild keeps its state without reading its row again.
        internal string Key;

        protected internal TreeListNode(int id, TreeListNodes owner)
        {
            Id = id;
            Owner = owner;
            Nodes = new TreeListNodes(owner.TreeList, this);
        }

        public int Id { get; internal set; }
        public TreeList TreeList => Owner.TreeList;
        public TreeListNodes Owner { get; internal set; }
        public TreeListNodes Nodes { get; }
        public TreeListNode ParentNode => Owner.ParentNode;
        public TreeListNode RootNode => ParentNode?.RootNode ?? this;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool HasChildren => Nodes.Count > 0;
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        public bool Focused => TreeList.FocusedNode == this;

        public bool Expanded
        {
            get => _expanded;
            set { if (value != _expanded) TreeList.ChangeExpanded(this, value); }
        }

        internal void SetExpanded(bool value) => _expanded = value;

        public bool Selected
        {
            get => TreeList.Selection.Contains(this);
            set { if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this); }
        }

        public TreeListNode FirstNode => Nodes.FirstNode;
        public TreeListNode LastNode => Nodes.LastNode;
        public TreeListNode NextNode => Sibling(1);
        public TreeListNode PrevNode => Sibling(-1);
        public TreeListNode NextVisibleNode => TreeList.VisibleNeighbour(this, 1);
        public TreeListNode PrevVisibleNode => TreeList.VisibleNeighbour(this, -1);

        TreeListNode Sibling(int step)
        {
            var i = Owner.IndexOf(this) + step;
            return i >= 0 && i < Owner.Count ? Owner[i] : null;
        }

        public void Expand() => Expanded = true;
        public void Collapse() => Expanded = false;

        public void ExpandAll()
        {
            Expanded = true;
            foreach (var child in Nodes) child.ExpandAll();
        }

        public void CollapseAll()
        {
            foreach (var child in Nodes) child.CollapseAll();
            Expanded = false;
        }

        public bool HasAsParent(TreeListNode node) => ParentNode != null && (ParentNode == node || ParentNode.HasAsParent(node));

        public object GetValue(object column) => TreeList.GetNodeValue(this, column);
        public void SetValue(object column, object value) => TreeList.SetNodeValue(this, column, value);
        public string GetDisplayText(object column) => TreeList.GetNodeDisplayText(this, column);

        public object this[object column]
        {
            get => GetValue(column);
            set => SetValue(column, value);
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    public class TreeListColumn : Component
    {
        RepositoryItem _columnEdit;
        int _width = 75;
        ColumnSortOrder _sortOrder;

        public TreeListColumn() { }

        public TreeList TreeList { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public string ToolTip { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public Data.UnboundColumnType UnboundType { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public int MinWidth { get; set; } = 20;
        public int ImageIndex { get; set; } = -1;

        public string GetCaption() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;

        public RepositoryItem ColumnEdit
        {
            get => _columnEdit;
            set { _columnEdit = value; TreeList?.LayoutChanged(); }
        }

        public RepositoryItem RealColumnEdit => _columnEdit ?? (TreeList?.DefaultEdit ?? new RepositoryItemTextEdit());

        public int Width
        {
            get => _width;
            set { _width = Math.Max(MinWidth, value); TreeList?.LayoutChanged(); }
        }

        public int VisibleWidth => Visible ? Width : 0;

        public ColumnSortOrder SortOrder
        {
            get => _sortOrder;
            set { _sortOrder = value; TreeList?.SortChanged(this); }
        }

        public int SortIndex { get; set; } = -1;
        internal void ClearSort() => _sortOrder = ColumnSortOrder.None;
        internal void SetSortOrder(ColumnSortOrder sortOrder) => _sortOrder = sortOrder;

        public bool Visible
        {
            get => VisibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                if (value) VisibleIndex = TreeList?.VisibleColumns.Count ?? 0;
                else VisibleIndex = -1;
            }
        }

        int _visibleIndex = -1;

        internal void Detach()
        {
            _visibleIndex = -1;
            TreeList = null;
        }

        /// <summary>Place among the visible columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get => _visibleIndex;
            set
            {
                if (TreeList == null) { _visibleIndex = value; return; }
                var visible = TreeList.VisibleColumns.Where(c => c != this).ToList();
                if (value >= 0) visible.Insert(Math.Min(value, visible.Count), this);
                foreach (var c in TreeList.Columns) c._visibleIndex = visible.IndexOf(c);
                TreeList.LayoutChanged();
            }
        }

        /// <summary>Place in the column collection.</summary>
        public int AbsoluteIndex
        {
            get => TreeList?.Columns.IndexOf(this) ?? -1;
            set => TreeList?.Columns.Move(this, value);
        }

        public override string ToString() => GetCaption();
    }

    /// <summary>The columns of a tree list; the project derives its own collection type from it.</summary>
    public class TreeListColumnCollection : CollectionBase, IEnumerable<TreeListColumn>
    {
        public TreeListColumnCollection(TreeList treeList) { TreeList = treeList; }

        public TreeList TreeList { get; }
        public TreeListColumn this[int index] => (TreeListColumn)InnerList[index];
        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public TreeListColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public TreeListColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);

        public virtual TreeListColumn Add()
        {
            var column = CreateColumn();
            Add(column);
            return column;
        }

        public TreeListColumn AddField(string fieldName)
        {
            var column = Add();
            column.FieldName = fieldName;
            column.Caption = fieldName;
            return column;
        }

        public void Add(TreeListColumn column) => List.Add(column);

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        protected virtual TreeListColumn CreateColumn() => new TreeListColumn();

        public void Remove(TreeListColumn column) => List.Remove(column);
        public int IndexOf(TreeListColumn column) => InnerList.IndexOf(column);
        public bool Contains(TreeListColumn column) => InnerList.Contains(column);

        internal void Move(TreeListColumn column, int index)
        {
            InnerList.Remove(column);
            InnerList.Insert(Math.Max(0, Math.Min(index, InnerList.Count)), column);
            TreeList.LayoutChanged();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            var column = (TreeListColumn)value;
            column.TreeList = TreeList;
            TreeList.LayoutChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            var column = (TreeListColumn)value;
            if (column.Visible) column.Visible = false;
            column.TreeList = null;
            TreeList.ColumnRemoved(column);
        }

        protected override void OnClear()
        {
            foreach (TreeListColumn column in InnerList) column.Detach();
        }

        protected override void OnClearComplete()
        {
            TreeList.ColumnRemoved(null);
        }

        public new IEnumerator<TreeListColumn> GetEnumerator() => InnerList.Cast<TreeListColumn>().ToList().GetEnumerator();
    }
}
