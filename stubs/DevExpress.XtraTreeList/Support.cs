// Stand-in for DevExpress XtraTreeList: the tree list's enums, options, appearances, hit info, selection, node
// iterator, column header menu and the event arguments the project handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum LineStyle { None, Percent50, Dark, Light, Wide, Large, Solid }
    public enum DragNodesMode { None, Single, Multiple }

    /// <summary>What lies under a point; the order is the one the project's own hit-info enum follows.</summary>
    public enum HitInfoType
    {
        None, Empty, ColumnButton, BehindColumn, Column, ColumnEdge, RowIndicator, RowIndicatorEdge, RowIndent, Row, RowPreview,
        RowFooter, Cell, Button, StateImage, SelectImage, SummaryFooter, CustomizationForm, VScrollBar, HScrollBar, FixedLeftDiv,
        FixedRightDiv, NodeCheckBox
    }

    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowRootCategories { get; set; } = true;
        public bool ShowGroupPanel { get; set; }
        public bool ShowPreview { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoNodeHeight { get; set; } = true;
        public bool ResizeNodes { get; set; } = true;
        public bool ShowToolTips { get; set; } = true;
        public bool EnableFiltering { get; set; }
    }

    public class TreeListOptionsSelection { public bool MultiSelect { get; set; } }

    public class TreeListOptionsNavigation
    {
        public bool AutoFocusNewNode { get; set; }
        public bool AutoFocusNewRow { get => AutoFocusNewNode; set => AutoFocusNewNode = value; }
        public bool AutoMoveRowFocus { get; set; }
    }

    public class TreeListOptionsDragAndDrop
    {
        public DragNodesMode DragNodesMode { get; set; }
        public bool CanCloneNodesOnDrop { get; set; }
        public bool ExpandNodeOnDrag { get; set; } = true;
    }

    public class TreeListOptionsFind
    {
        public FindPanelBehavior Behavior { get; set; }
        public bool HighlightFindResults { get; set; } = true;
    }

    public class TreeListOptionsLayout { public string LayoutVersion { get; set; } = ""; }

    public class TreeListOptionsPrint { public bool PrintTree { get; set; } = true; }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject TreeLine { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
    }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public Point MousePoint { get; internal set; }
        public bool InColumn => HitInfoType == HitInfoType.Column || HitInfoType == HitInfoType.ColumnEdge;
        public bool InBehindColumn => HitInfoType == HitInfoType.BehindColumn;
        public bool InColumnPanel => InColumn || InBehindColumn || HitInfoType == HitInfoType.ColumnButton;
        public bool InFilterPanel => false;
        public bool InRow => Node != null;
        public bool InRowCell => HitInfoType == HitInfoType.Cell;
    }

    /// <summary>The selected nodes, in the order they were selected.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly TreeList _treeList;
        internal readonly List<TreeListNode> Items = new List<TreeListNode>();
        internal int Lock;

        internal TreeListMultiSelection(TreeList treeList) { _treeList = treeList; }

        public int Count => Items.Count;
        public TreeListNode this[int index] => Items[index];
        public bool Contains(TreeListNode node) => node != null && Items.Contains(node);

        public void Add(TreeListNode node)
        {
            if (node == null || Items.Contains(node)) return;
            if (!_treeList.OptionsSelection.MultiSelect) Items.Clear();
            Items.Add(node);
            _treeList.OnSelectionChanged();
        }

        public void Add(IEnumerable nodes)
        {
            foreach (TreeListNode node in nodes) Add(node);
        }

        public void Remove(TreeListNode node)
        {
            if (Items.Remove(node)) _treeList.OnSelectionChanged();
        }

        public void Set(IEnumerable nodes)
        {
            Items.Clear();
            foreach (TreeListNode node in nodes) if (node != null && !Items.Contains(node)) Items.Add(node);
            _treeList.OnSelectionChanged();
        }

        public void Set(TreeListNode node) => Set(new[] { node });

        public void Clear()
        {
            if (Items.Count == 0) return;
            Items.Clear();
            _treeList.OnSelectionChanged();
        }

        public IEnumerator<TreeListNode> GetEnumerator() => Items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Walks every node of the tree, parents before children.</summary>
    public class TreeListNodesIterator
    {
        readonly TreeList _treeList;
        internal TreeListNodesIterator(TreeList treeList) { _treeList = treeList; }

        public IEnumerable<TreeListNode> All => Walk(_treeList.Nodes);

        static IEnumerable<TreeListNode> Walk(TreeListNodes nodes)
        {
            foreach (var node in nodes.ToList())
            {
                yield return node;
                foreach (var child in Walk(node.Nodes)) yield return child;
            }
        }

        public void DoOperation(TreeListOperation operation)
        {
            foreach (var node in All)
            {
                if (!operation.CanContinueIteration(node)) break;
                operation.Execute(node);
            }
        }

        public void DoOperation(TreeListNodes nodes, TreeListOperation operation)
        {
            foreach (var node in Walk(nodes))
            {
                if (!operation.CanContinueIteration(node)) break;
                operation.Execute(node);
            }
        }
    }

    #region event arguments
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
        public bool CanFocus { get; set; } = true;
    }

    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { }
        public bool CanExpand { get; set; } = true;
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class BeforeCollapseEventArgs : NodeEventArgs
    {
        public BeforeCollapseEventArgs(TreeListNode node) : base(node) { }
        public bool CanCollapse { get; set; } = true;
    }

    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);

    public class BeforeDragNodeEventArgs : NodeEventArgs
    {
        public BeforeDragNodeEventArgs(TreeListNode node) : base(node) { }
        public bool CanDrag { get; set; } = true;
    }

    public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);

    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node, int nodeImageIndex) : base(node) { NodeImageIndex = nodeImageIndex; }
        public int NodeImageIndex { get; set; }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class GetSelectImageEventArgs : GetStateImageEventArgs
    {
        public GetSelectImageEventArgs(TreeListNode node, int nodeImageIndex, bool focusedNode) : base(node, nodeImageIndex) { FocusedNode = focusedNode; }
        public bool FocusedNode { get; }
    }

    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(TreeListColumn oldColumn, TreeListColumn column) { OldColumn = oldColumn; Column = column; }
        public TreeListColumn OldColumn { get; }
        public TreeListColumn Column { get; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class GetCustomNodeCellEditEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, RepositoryItem repositoryItem) : base(node)
        {
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListColumn column, TreeListNode node, string cellText, bool focused)
        {
            Cache = cache; Bounds = bounds; Appearance = appearance; Column = column; Node = node; CellText = cellText; Focused = focused;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public string CellText { get; set; }
        public bool Focused { get; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class InvalidNodeExceptionEventArgs : NodeEventArgs
    {
        public InvalidNodeExceptionEventArgs(TreeListNode node, Exception exception) : base(node)
        {
            Exception = exception;
            ErrorText = exception?.Message;
        }

        public Exception Exception { get; }
        public string ErrorText { get; set; }
        public string WindowCaption { get; set; } = "Error";
    }

    public delegate void InvalidNodeExceptionEventHandler(object sender, InvalidNodeExceptionEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(TreeListColumn column, TreeListNode node1, TreeListNode node2, object nodeValue1, object nodeValue2,
            ColumnSortOrder sortOrder, object rowObject1, object rowObject2)
        {
            Column = column; Node1 = node1; Node2 = node2; NodeValue1 = nodeValue1; NodeValue2 = nodeValue2; SortOrder = sortOrder;
            RowObject1 = rowObject1; RowObject2 = rowObject2;
        }

        public TreeListColumn Column { get; }
        public TreeListNode Node1 { get; }
        public TreeListNode Node2 { get; }
        public object NodeValue1 { get; }
        public object NodeValue2 { get; }
        public object RowObject1 { get; }
        public object RowObject2 { get; }
        public ColumnSortOrder SortOrder { get; }
        /// <summary>Negative when the first node goes first, as the ascending order has it.</summary>
        public int Result { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DXPopupMenu menu, TreeListHitInfo hitInfo, Point point) { Menu = menu; HitInfo = hitInfo; Point = point; }
        public DXPopupMenu Menu { get; }
        public TreeListHitInfo HitInfo { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    #endregion
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Work done on each node by TreeListNodesIterator.DoOperation.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool CanContinueIteration(TreeListNode node) => true;
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    /// <summary>The tree list's popup menu.</summary>
    public class TreeListMenu : DXPopupMenu
    {
        public TreeListMenu(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
    }
}

namespace DevExpress.XtraTreeList.Selection { public static class NamespaceStandIn { } }
namespace DevExpress.XtraTreeList.Drawing { public static class NamespaceStandIn { } }
namespace DevExpress.XtraTreeList.ViewInfo { public static class NamespaceStandIn { } }
namespace DevExpress.XtraTreeList.Handler { public static class NamespaceStandIn { } }
