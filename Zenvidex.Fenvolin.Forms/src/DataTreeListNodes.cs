/*
 * Adapts a DevExpress TreeListNodes collection to the ITreeDataNodes interface. Indexing and
 * navigation turn each raw node into the data node wrapper that the owning CustomTreeListControl
 * keeps.
 */
using DevExpress.XtraTreeList;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    class DataTreeListNodes : Zenvidex.Fenvolin.Base.ITreeDataNodes
    {
        private readonly CustomTreeListControl _treeListControl;
        private readonly DevExpress.XtraTreeList.Nodes.TreeListNodes _treeListNodes;

        internal DataTreeListNodes(CustomTreeListControl treeListControl, DevExpress.XtraTreeList.Nodes.TreeListNodes treeListNodes)
        {
            _treeListControl = treeListControl;
            _treeListNodes = treeListNodes;
        }

        internal CustomTreeListControl TreeListControl
        {
            get { return _treeListControl; }
        }

        internal DevExpress.XtraTreeList.Nodes.TreeListNodes TreeListNodes
        {
            get { return _treeListNodes; }
        }

        public int Count
        {
            get { return _treeListNodes.Count; }
        }

        /// <summary>
        /// Looks up the raw node at the index and returns null when that slot holds no node;
        /// otherwise it returns the control's wrapper for that node.
        /// </summary>
        public Base.ITreeDataNode this[int index]
        {
            get
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode childNode = TreeListNodes[index];
                if (childNode == null)
                    return null;
                return TreeListControl.GetDataTreeListNode(childNode);
            }
        }

        public Base.ITreeDataNode FirstNode
        {
            get { return TreeListControl.GetDataTreeListNode(TreeListNodes.FirstNode); }
        }

        public Base.ITreeDataNode LastNode
        {
            get { return TreeListControl.GetDataTreeListNode(TreeListNodes.LastNode); }
        }

        /// <summary>
        /// The parent of the collection is the node that owns these children, as reported by the
        /// raw collection.
        /// </summary>
        public Base.ITreeDataNode ParentNode
        {
            get { return TreeListControl.GetDataTreeListNode(TreeListNodes.ParentNode);}
        }
    }
}
