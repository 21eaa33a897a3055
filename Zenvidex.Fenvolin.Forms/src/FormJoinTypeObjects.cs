/*
 * Builds an editable list with one row per form in a tree of form query data, where the user picks
 * whether each linked form's data joins its parent's with an inner or a left join. The list's
 * constructor numbers the tree's nodes. OpenInternal then creates a row for each node and hands
 * the node to it, and the Node setter copies id, name, parent id and the current join type into
 * the row. Users cannot add or delete rows, and the join type can be edited only on rows that have
 * a parent and a valid query. SavingInternal writes the chosen join type back to the node's data.
 */
using System;
using System.Collections;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Forms
{
    [KeyValueItems("L", "Fenvolin_Forms_FormJoinTypeObjects_Left")]
    [KeyValueItems("I", "Fenvolin_Forms_FormJoinTypeObjects_Inner")]
    internal sealed class JoinTypeProperty: StringProperty, IValueListProperty
    {
        public JoinTypeProperty(BizObject item)
            : base(item)
        {
        }

        /// <summary>
        /// An item's text, as the in-place editor writes it, is stored as that item's code; a code
        /// is stored as it is.
        /// </summary>
        protected override void InternalSetValue(object value)
        {
            KeyValueList items = KeyValueItems;
            for (int i = 0; value != null && i < items.Count; i++)
            {
                if (items[i].Value.ToString() == value.ToString())
                    value = items[i].Key;
            }
            base.InternalSetValue(value);
        }

        public ArrayList Items
        {
            get { return null; }
        }

        public KeyValueList KeyValueItems
        {
            get { return PropertyDef.KeyValueItems; }
        }
    }

    internal class FormJoinTypeObject: BizObject
    {
        private StringProperty _name;
        private LongProperty _id;
        private LongProperty _parentId;
        private JoinTypeProperty _joinType;
        /// <summary>
        /// The tree node this row mirrors. It supplies every other field and receives the join type
        /// in SavingInternal.
        /// </summary>
        private TreeNode<FormQueryData> _node;

        public FormJoinTypeObject(BizObjectList owner)
          : this()
        {
            base.SetOwner(owner);
        }

        public FormJoinTypeObject()
        {
            _name = new StringProperty(this);
            _id = new LongProperty(this);
            _parentId = new LongProperty(this);
            _joinType = new JoinTypeProperty(this);
        }

        public TreeNode<FormQueryData> Node
        {
             get
            {
                return _node;
            }
            set 
            {
                // Setting the same node again does nothing. A null node would fail when its Data
                // is read below, so the value must be a real node.
                if (_node == value)
                    return;
                _node = value;
                var theForm = _node.Data;
                // A root node has no parent, so its parent id becomes -1 and its join type is left
                // unset. A child whose query is invalid still gets its node's join type, so the
                // save during open writes that join back unchanged.
                if (_node.Parent != null)
                {
                    _joinType.AsString = _node.Data.JoinType == Zenvidex.Fenvolin.QB.JoinType.Inner?"I":"L";
                    _parentId.AsLongInt = _node.Parent.Data.Id;
                }
                else
                    _parentId.AsLongInt = -1;
                _id.AsLongInt = theForm.Id;
                _name.AsString = theForm.Name;
            }
        }
            
        protected override Boolean InternalPropAllowEdit(Property prop, Boolean allow)
        {
            if (prop == _joinType)
            {
                // Because && binds before ||, the join type is locked for a root row, or for a row
                // that has a parent id and an invalid query. Every other property falls through to
                // the base rule.
                if (_node != null && _node.Parent == null || !_parentId.IsNull && FormQueryData.IsQueryInvalid(_node.Data))
                    return false;
            }
            return base.InternalPropAllowEdit(prop, allow);
        }

        [Caption("Fenvolin_Forms_FormJoinTypeObjects_FormName")]
        [Description("Fenvolin_Forms_FormJoinTypeObjects_FormNameDescription")]
        [PropertyAccess(PropertyAccess.Insert)]
        public StringProperty Name
        {
            get
            {
                return _name;
            }
        }

        [Caption("Fenvolin_Forms_FormJoinTypeObjects_Id")]
        [Description("Fenvolin_Forms_FormJoinTypeObjects_FormIdentifier")]
        [PropertyRole(PropertyRole.ID)]
        [PropertyAccess(PropertyAccess.Insert)]
        public LongProperty Id
        {
            get
            {
                return _id;
            }
        }

        [PropertyRole(PropertyRole.OwnerID)]
        [Caption("Fenvolin_Forms_FormJoinTypeObjects_ParentId")]
        [PropertyAccess(PropertyAccess.Insert)]
        [Description("Fenvolin_Forms_FormJoinTypeObjects_ParentFromIdentifier")]
        public LongProperty ParentId
        {
            get
            {
                return _parentId;
            }
        }

        [Caption("Fenvolin_Forms_FormJoinTypeObjects_JoinType")]
        [Description("Fenvolin_Forms_FormJoinTypeObjects_TheTypeOfTheJoinThatWillBeUsedToJoinTheFormsDataSourceToTheMasterFormDataSource")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        public JoinTypeProperty JoinType
        {
            get
            {
                return _joinType;
            }
        }

        /// <summary>
        /// Rows are always editable as a whole but never deletable; locks on single properties come
        /// from InternalPropAllowEdit.
        /// </summary>
        public override Boolean AllowEdit
        {
            get
            {
                return true;
            }
        }

        public override Boolean AllowDelete
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Does nothing: the row's values are filled from the node when Node is set, not reloaded
        /// here.
        /// </summary>
        public override void Refresh()
        {
        }
        
        protected override void SavingInternal()
        {
            base.SavingInternal();
            // Any join type other than I, including an empty one, is saved as a left join.
            _node.Data.JoinType = JoinType.AsString == "I"? Zenvidex.Fenvolin.QB.JoinType.Inner : Zenvidex.Fenvolin.QB.JoinType.Left;
        }
    }

    internal class FormJoinTypeObjects: BizObjectList<FormJoinTypeObject>
    {
        private Boolean _loading;
        private TreeNode<FormQueryData> _root;
        public FormJoinTypeObjects(Data.Application app, TreeNode<FormQueryData> root)
        {
            Object owner = null;
            SetCreateParams(app, owner);
            _root = root;
            // Ids start at 0 and follow the tree's enumeration order, so a tree of three nodes
            // gets 0, 1 and 2. These ids become each row's key and its children's parent id.
            long index = 0;
            foreach (var node in _root)
            {
                node.Data.Id = index++;
            }
        }

        protected override void OpenInternal()
        {
            try
            {
                // The flag makes CanInsert true so AddNew works during the load. Finally clears it
                // even if a node fails, which closes the list to inserts and deletes afterwards.
                _loading = true;

                foreach (var node in _root)
                {
                    var theForm = node.Data;
                    var bizObj = AddNew();
                    bizObj.Node = node;
                    // Each row is saved right after its node is set, before the next node is read.
                    bizObj.Save();
                }
            }
            finally
            {
                _loading = false;
            }
        }

        public TreeNode<FormQueryData> FormQueryTree 
        {
            get
            {
                return _root;
            }
        }

        protected override void CloseInternal()
        {
        }

        /// <summary>
        /// Inserting and deleting are allowed only while OpenInternal is loading rows.
        /// </summary>
        public override Boolean CanInsert
        {
            get
            {
                return _loading;
            }
        }

        public override Boolean CanDelete
        {
            get
            {
                return _loading;
            }
        }
    }
}
