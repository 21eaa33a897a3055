/*
 * One node of the query designer tree. It is a saved record with its own ID, its parent's ID and a
 * display name, plus an unsaved link to the query part it shows. The Updated flag is cleared
 * before each tree pass and set again when the node is visited or posted, so nodes left unmarked
 * can be deleted afterwards.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using System;
    using System.Runtime.InteropServices;
    using Zenvidex.Fenvolin.Data;

    [ComVisible(false)]
    public class QdTreeItem : BizObject, ITreeObject, IQdTreeItem
    {
        private LongProperty _id;
        private LongProperty _sourceId;
        private LongProperty _parentId;
        private StringProperty _displayName;
        /// <summary>
        /// Random value taken from a new GUID's hash. It becomes both ID and SourceID when the item
        /// is initialized, so node IDs are not sequential.
        /// </summary>
        private int _idHash;
        /// <summary>
        /// The query part this node shows. It is a plain field rather than a saved property, and it
        /// is set to null before the node is deleted.
        /// </summary>
        private object _obj;
        private bool _updated;

        public QdTreeItem()
        {
            _id = new LongProperty(this);
            _parentId = new LongProperty(this);
            _sourceId = new LongProperty(this);
            _displayName = new StringProperty(this);
            _idHash = Guid.NewGuid().GetHashCode();
            _updated = false;
        }

        public QdTreeItem(BizObjectList owner) : this()
        {
            SetOwner(owner);
        }

        protected override void InitializeInternal()
        {
            base.InitializeInternal();
            _id.AsLongInt = _idHash;
            _sourceId.AsLongInt = _idHash;
            Save();
        }

        [PropertyRole(PropertyRole.ID),
         PropertyAccess(PropertyAccess.None),
         IsRequired,
         Caption("Fenvolin_IDSTRING"),
         IsKeyProperty]
        public LongProperty ID
        {
            get { return _id; }
        }

        [PropertyRole(PropertyRole.Default),
         PropertyAccess(PropertyAccess.InsertEdit),
         Caption("Fenvolin_IDSTRING")]
        public LongProperty SourceID
        {
            get { return _sourceId; }
        }

        [PropertyRole(PropertyRole.ParentID),
         PropertyAccess(PropertyAccess.InsertEdit),
         Caption("Fenvolin_ParentID"),
         DefaultValue(-1),
         IsRequired]
        public LongProperty ParentId
        {
            get { return _parentId; }
        }

        [PropertyRole(PropertyRole.Caption),
         PropertyAccess(PropertyAccess.InsertEdit),
         Caption("Fenvolin_Name"),
         DefaultValue(""),
         IsRequired]
        public StringProperty DisplayName
        {
            get { return _displayName; }
        }

        public object Object
        {
            get { return _obj; }
        }

        public bool Updated
        {
            get { return _updated; }
            set { _updated = value; }
        }

        public void SetObject(object obj)
        {
            _obj = obj;
        }

        protected override void Post()
        {
            base.Post();
            // Any posted change counts as a visit in the current pass, so the node survives the
            // sweep.
            _updated = true;
        }
    }
}
