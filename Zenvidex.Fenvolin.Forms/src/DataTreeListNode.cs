/*
 * Wraps one DevExpress TreeListNode as a data node that keeps its business record and supports
 * moving through the tree, expanding and collapsing. Related nodes are found through the owning
 * CustomTreeListControl's GetDataTreeListNode, so navigation returns wrappers rather than raw
 * nodes. Child collections are wrapped on first use and kept.
 */
using System;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    class DataTreeListNode : Base.ITreeDataNode, Tools.IObjectListItem
    {
        private readonly CustomTreeListControl _treeListControl;
        private DataTreeListNodes _childrenNodes;
        private readonly DevExpress.XtraTreeList.Nodes.TreeListNode _treeListNode;
        /// <summary>
        /// The record is read once, when the node is built, and this same object is returned by Row
        /// afterwards.
        /// </summary>
        private readonly BizObject _row;

        internal DataTreeListNode(CustomTreeListControl treeListControl, DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            _treeListControl = treeListControl;
            _treeListNode = node;
            // The node is registered with the control before its record is read, so the control
            // can find this wrapper again from the raw node.
            DataTreeListControl.AddNode(this);
            _row = (BizObject)TreeList.GetDataRecordByNode(RealNode);
        }

        internal DevExpress.XtraTreeList.Nodes.TreeListNode RealNode
        {
            get { return _treeListNode; }
        }

        internal DevExpress.XtraTreeList.TreeList TreeList
        {
            get { return _treeListNode.TreeList; }
        }

        internal CustomTreeListControl DataTreeListControl
        {
            get { return _treeListControl; }
        }

        /// <summary>
        /// The name is the node's Id as lower-case text, the same value as HashCode.
        /// </summary>
        internal string Name
        {
            get { return HashCode; }
        }

        public BizObject Row
        {
            get { return _row; }
        }

        public bool Expanded
        {
            get { return RealNode.Expanded; }
            set
            {
                if (RealNode.Expanded == value)
                    return;
                RealNode.Expanded = value;
            }
        }

        public Base.ITreeDataNode ParentNode
        {
            get 
            {
                // A root node has no parent, so this returns null without asking the control.
                if (RealNode.ParentNode == null)
                    return null;
                else
                    return DataTreeListControl.GetDataTreeListNode(RealNode.ParentNode);
            }
        }

        public bool HasChildren
        {
            get { return RealNode.HasChildren; }
        }

        public Base.ITreeDataNodes Nodes
        {
            get 
            {
                // Returns null, not an empty collection, when the node has no children. Otherwise
                // the wrapper is created once and reused.
                if (!HasChildren)
                    return null;
                if (_childrenNodes == null)
                    _childrenNodes = new DataTreeListNodes(DataTreeListControl, RealNode.Nodes);
                return _childrenNodes;
            }
        }

        public Base.ITreeDataNode FirstNode
        {
            get { return DataTreeListControl.GetDataTreeListNode(RealNode.FirstNode); }
        }

        public Base.ITreeDataNode LastNode
        {
            get { return DataTreeListControl.GetDataTreeListNode(RealNode.LastNode); }
        }

        public Base.ITreeDataNode NextNode
        {
            get { return DataTreeListControl.GetDataTreeListNode(RealNode.NextNode); }
        }

        public Base.ITreeDataNode NextVisibleNode
        {
            get { return DataTreeListControl.GetDataTreeListNode(RealNode.NextVisibleNode); }
        }

        public Base.ITreeDataNode PrevNode
        {
            get { return DataTreeListControl.GetDataTreeListNode(RealNode.PrevNode); }
        }

        public Base.ITreeDataNode PrevVisibleNode
        {
            get { return DataTreeListControl.GetDataTreeListNode(RealNode.PrevVisibleNode); }
        }

        public Base.ITreeDataNode RootNode
        {
            get { return DataTreeListControl.GetDataTreeListNode(RealNode.RootNode); }
        }

        public int Level 
        {
            get { return RealNode.Level; }
        }

        public bool Visible
        {
            get { return RealNode.Visible; }
            set
            {
                if (RealNode.Visible == value)
                    return;
                RealNode.Visible = value;
            }
        }

        public void Expand()
        {
            if (!RealNode.Expanded)
                RealNode.Expanded = true;
        }

        public void ExpandAll()
        {
            RealNode.ExpandAll();
        }

        public void Collapse()
        {
            if (RealNode.Expanded)
                RealNode.Expanded = false;
        }

        /// <summary>
        /// Unlike ExpandAll, which the tree node does itself, collapsing the whole subtree is done
        /// by walking it here.
        /// </summary>
        public void CollapseAll()
        {
            CollapseNodeAndChildNodes(RealNode);
        }

        /// <summary>
        /// Collapses depth-first: the node is closed first, then each child in turn, so nodes under
        /// an already collapsed child are closed too.
        /// </summary>
        private static void CollapseNodeAndChildNodes(DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {
            if (parentNode.Expanded)
                parentNode.Expanded = false;
            if (parentNode.Nodes == null || parentNode.Nodes.Count == 0)
                return;
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode childNode in parentNode.Nodes)
                CollapseNodeAndChildNodes(childNode);
        }

        public string HashCode
        {
            get { return RealNode.Id.ToString().ToLower(); }
        }
    }
}
