/*
 * Builds a parent/child tree over the rows of a DataObjectList. On open, TreeObjectList reads
 * which properties play the ID, ParentID and Caption roles and creates one TreeObject per row. It
 * places each item under the already created item whose ID equals its ParentID, or else among the
 * RootNodes, and then rewrites the flat item list in depth-first order. TreeNodes holds the
 * children of one parent and can create a new child with ParentID, level and order number filled
 * in beforehand. Those values reach the new object through a field that TreeObjectList sets only
 * for the duration of that AddNew call.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data {

    [ComVisible(false)]
    public abstract class TreeObjectList : DataObjectList {

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TreeObjectList(){
            _rootNodes = new TreeNodes(null) { _owner = this };
        }

        private TreeNodes _rootNodes;

        public TreeNodes RootNodes {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Opens the list first, so reading RootNodes can trigger the tree build.
                Open();
                return _rootNodes;
            }
        }

        /// <summary>
        /// Empties and discards the root collection; a second call finds null and does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearNodes() {
            if (_rootNodes == null) {
                return;
            }
            _rootNodes.Clear();
            _rootNodes = null;
        }

        /// <summary>
        /// Old nodes are cleared before the base loads rows, and the role names are read before the
        /// loop because _idPropName and _parentIdName are used there as property keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OpenInternal() {
            ClearNodes();
            base.OpenInternal();
            Dictionary<object, TreeObject> hashedItems = new Dictionary<object, TreeObject>();
            UpdateFieldTypes();
            _rootNodes = new TreeNodes(null) { _owner = this };
            try {
                // Parents must come before their children in row order: a child is linked only if
                // its parent's ID is already in hashedItems, otherwise it becomes a root. For rows
                // (1, parent null), (3, parent 2), (2, parent 1), item 3 becomes a root rather
                // than a child of 2.
                for (int dataRowIndex = 0; dataRowIndex < DataTable.Rows.Count; dataRowIndex++) {
                    TreeObject item = (TreeObject)CreateBizObject(dataRowIndex);
                    item.Initialize();
                    // Dictionary.Add throws ArgumentException on a duplicate ID and
                    // ArgumentNullException on a null ID; the finally block still clears the map.
                    hashedItems.Add(item[_idPropName].Value, item);
                    // A ParentID that matches no ID loaded so far, such as DBNull, makes the item
                    // a root.
                    object parentId = item[_parentIdName].Value;
                    TreeObject parentItem;
                    if (hashedItems.TryGetValue(parentId, out parentItem)) {
                        parentItem.Add(item);
                    } else {
                        _rootNodes.Add(item);
                    }
                }
                // Runs only after every item is linked, so the numbering covers the complete tree.
                MakeItemList();
            } finally {
                hashedItems.Clear();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CloseInternal() {
            ClearNodes();
            base.CloseInternal();
        }

        /// <summary>
        /// Only subclasses of TreeObject are accepted, because OpenInternal casts every created
        /// item to TreeObject; TreeObject itself fails IsSubclassOf and is rejected as well.
        /// </summary>
        protected override Type ItemType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.ItemType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                if (!value.IsSubclassOf(typeof(TreeObject))) {
                    throw new InvalidBizObjectTypeException(this, value.ToString());
                }
                base.ItemType = value;
            }
        }

        /// <summary>
        /// Only FieldPropertyDef entries count and HierarchyLevel is ignored. If several
        /// definitions share a role the last one wins, and a role that no definition has keeps its
        /// earlier value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateFieldTypes() {
            for (int i = 0; i < PropertyDefs.Count; i++) {
                FieldPropertyDef prop = PropertyDefs[i] as FieldPropertyDef;
                if (prop == null) {
                    continue;
                }
                switch (prop.PropertyRole) {
                    case PropertyRole.HierarchyLevel:
                        break;
                    case PropertyRole.Caption:
                        _captionName = prop.Name;
                        break;
                    case PropertyRole.ID:
                        _idPropName = prop.Name;
                        break;
                    case PropertyRole.ParentID:
                        _parentIdName = prop.Name;
                        break;
                }
            }
        }

        private string _idPropName;
        private string _captionName;
        private string _parentIdName;

        internal string IdPropName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _idPropName;
            }
        }

        public string CaptionName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _captionName;
            }
        }

        /// <summary>
        /// Numbers items in depth-first pre-order across all roots: roots A and B, where A has
        /// children A1 and A2 and A1 has child X, give A, A1, X, A2, B at positions 0 to 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MakeItemList() {
            int position = 0;
            for (int i = 0; i < _rootNodes.Count; i++) {
                EnumerateNode(_rootNodes[i], ref position, ItemList);
            }
        }

        /// <summary>
        /// Parks newItemInfo in a field so InitializeBizObject, reached from the base AddNew, can
        /// apply the presets. The finally block clears the field even if creation throws, so later
        /// plain AddNew calls get no presets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TreeObject AddNew(IDictionary<string,object> newItemInfo) {
            _newItemInfo = newItemInfo;
            try {
                return (TreeObject)AddNew();
            } finally {
                _newItemInfo = null;
            }
        }

        private IDictionary<string, object> _newItemInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeBizObject(BizObject item) {
            base.InitializeBizObject(item);
            if (_newItemInfo != null) {
                foreach(KeyValuePair<string,object> entry in _newItemInfo) {
                    item[entry.Key].DirectValue = entry.Value;
                }
            }
        }

        /// <summary>
        /// Writes into items by index instead of appending, so items must already hold a slot for
        /// every node; position carries the next free position through the recursion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void EnumerateNode(TreeObject treeObject, ref int position, IList<BizObjectWeakReference> items) {
            items[position] = treeObject;
            position++;
            for (int i = 0; i < treeObject.Children.Count; i++) {
                EnumerateNode(treeObject.Children[i], ref position, items);
            }
        }

    }

    /// <summary>
    /// Child collection of one parent, with Parent null for the root collection; the backing list
    /// exists only after the first Add, so Count is 0 and the indexer throws until then.
    /// </summary>
    [ComVisible(false)]
    public class TreeNodes {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeNodes(TreeObject parent){
            this._parent = parent;
        }

        private ArrayList _items;
        private readonly TreeObject _parent;
        internal TreeObjectList _owner;

        public TreeObject Parent {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _parent;
            }
        }

        public int Count {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (_items == null) {
                    return 0;
                }
                return _items.Count;
            }
        }

        public TreeObject this[int index] {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (_items == null) {
                    throw new ArgumentOutOfRangeException(this, index);
                }
                return (TreeObject)_items[index];
            }
        }

        /// <summary>
        /// Drops the backing list so Count returns 0 and the next Add allocates a new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Clear() {
            if (_items == null) {
                return;
            }
            _items.Clear();
            _items = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Add(TreeObject treeObject) {
            if (_items == null) {
                _items = new ArrayList();
            }
            _items.Add(treeObject);
        }

        /// <summary>
        /// On the root collection, which has no Parent, the new item is added to the owning list and
        /// among the roots, without presets.
        /// If Parent lacks an ID or ParentID property, the item is only added to the owning list,
        /// without presets and without being linked here. Otherwise the new item gets ParentID set
        /// to the parent's ID, a level one above the parent's (level 2 gives 3), and an order
        /// number equal to the current child count (three children give 3). The count is read
        /// before the new child is appended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeObject AddNew() {
            if (Parent == null) {
                TreeObject rootItem = (TreeObject)_owner.AddNew();
                Add(rootItem);
                return rootItem;
            }
            Property idProperty = Parent[PropertyRole.ID];
            Property parentIdProperty = Parent[PropertyRole.ParentID];
            if (idProperty == null || parentIdProperty == null) {
                return (TreeObject)Parent.Owner.AddNew();
            }
            Dictionary<string, object> newItemInfo = new Dictionary<string, object>();
            newItemInfo[parentIdProperty.Name] = idProperty.Value;
            Property levelProperty = Parent[PropertyRole.HierarchyLevel];
            if (levelProperty != null) {
                newItemInfo.Add(levelProperty.Name, (levelProperty.AsInteger + 1));
            }
            Property orderNumProperty = Parent[PropertyRole.OrderNumber];
            if (orderNumProperty != null) {
                newItemInfo.Add(orderNumProperty.Name, Parent.Children.Count);
            }
            TreeObject newItem = ((TreeObjectList)Parent.Owner).AddNew(newItemInfo);
            Parent.Children.Add(newItem);
            return newItem;
        }

    }

    /// <summary>
    /// Node of a TreeObjectList tree; its child collection is created only when first requested or
    /// added to.
    /// </summary>
    [ComVisible(false)]
    public class TreeObject : DataObject, ITreeObject {

        private TreeNodes _items;

        public TreeNodes Children {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get{ 
                return _items ?? (_items = new TreeNodes(this));
            }
        }

        public TreeObjectList TreeObjectList {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return (TreeObjectList)Owner;
            }
        }

        /// <summary>
        /// Depth-first search of this subtree comparing the ID property as an integer; this node is
        /// tested before its descendants, and null means no match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TreeObject GetItemByID(int id) {
            if (this[TreeObjectList.IdPropName].AsInteger == id) {
                return this;
            }
            if (_items == null) {
                return null;
            }
            for (int i = 0; i < _items.Count; i++) {
                TreeObject result = _items[i].GetItemByID(id);
                if (result != null) {
                    return result;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Add(TreeObject item) {
            if (_items == null) {
                _items = new TreeNodes(this);
            }
            _items.Add(item);
        }

        /// <summary>
        /// Returns the name of the first PropertyDef of any kind that has the given role, or null
        /// if there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetFieldName(PropertyRole fieldType) {
            for (int i = 0; i < PropertyDefs.Count; i++) {
                if (PropertyDefs[i].PropertyRole == fieldType) {
                    return PropertyDefs[i].Name;
                }
            }
            return null;
        }

        public string KeyFieldName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return GetFieldName(PropertyRole.ID);
            }
        }

        public string ParentFieldName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return GetFieldName(PropertyRole.ParentID);
            }
        }

        public string CaptionFieldName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return GetFieldName(PropertyRole.Caption);
            }
        }

    }

}
