/*
 * Defines a linked object: a tree node that ties an ObjectID to an OwnerID through a link type,
 * with parent, level, sort order and full-path fields. Its constructor builds every field property
 * and subscribes to changes of the object type. When the stored type of the chosen object no
 * longer matches the new type, the object is cleared. Moves left, right, up or down run a stored
 * procedure named for the direction. Move checks AllowMove, calls that procedure with this item's
 * ID, and refreshes the owning list when the procedure reports success.
 */
using Zenvidex.Fenvolin.Tools;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	[Caption("Fenvolin_LinkedObjects_LinkedObject")]
    public sealed class LinkedObject : TreeObject, ILinkedObject, ISupportOrdering
    {
        /// <summary>
        /// All fields are created in the constructor and returned unchanged by the getters below.
        /// ID, OwnerID and ObjectID are all marked as key properties.
        /// </summary>
        private readonly IdentityFieldProperty _id;
        private readonly IdFieldProperty _ownerID;
        private readonly ObjectLookupProperty _objectID;
        private readonly StringFieldProperty _notation;
        private readonly StringFieldProperty _name;
        private readonly ObjectTypeLookupProperty _objectTypeID;
        private readonly StringFieldProperty _objectTypeName;
        private readonly IntFieldProperty _imageIndex;
        private readonly LinkTypeLookupProperty _linkTypeID;
        private readonly StringFieldProperty _linkTypeNotation;
        private readonly StringFieldProperty _linkTypeUID;
        private readonly IdFieldProperty _parentID;
        private readonly IntFieldProperty _treeLevel;
        private readonly IntFieldProperty _sortOrder;
        private readonly StringFieldProperty _fullPath;
        private readonly StringFieldProperty _comment;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LinkedObject() : base()
        {
            _id = new IdentityFieldProperty(this);
            _ownerID = new IdFieldProperty(this);
            _objectID = new ObjectLookupProperty(this);
            _notation = new StringFieldProperty(this);
            _name = new StringFieldProperty(this);
            _objectTypeID = new ObjectTypeLookupProperty(this);
            _objectTypeName = new StringFieldProperty(this);
            _imageIndex = new IntFieldProperty(this);
            // Subscribes only after _objectTypeID is assigned, because ObjectTypeID returns _objectTypeID and would be
            // null before then. From here on, every event of the object-type property reaches the
            // handler.
            this.ObjectTypeID.EventHandler += ObjectType_EventHandler;
            _linkTypeID = new LinkTypeLookupProperty(this);
            _linkTypeNotation = new StringFieldProperty(this);
            _linkTypeUID = new StringFieldProperty(this);
            _parentID = new IdFieldProperty(this);
            _treeLevel = new IntFieldProperty(this);
            _sortOrder = new IntFieldProperty(this);
            _fullPath = new StringFieldProperty(this);
            _comment = new StringFieldProperty(this);
        }

        [FieldName("ID")]
		[ObjectType(SystemObjectTypes.LinkedObjects)]
		[Caption("Fenvolin_IDSTRING")]
		[Description("Fenvolin_LinkedObjects_LinkIdentifierDescription")]
        [Generator("object_gen")]
        [IsKeyProperty]
        [IsRequired]
        [PropertyRole(PropertyRole.ID)]
        public IdentityFieldProperty ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _id;}
        }
		
		[FieldName("OwnerID")]
        [BindParam("@OwnerID")]
        [ObjectType(SystemObjectTypes.Objects)]
        [IsRequired]
		[IsKeyProperty]
        [PropertyRole(PropertyRole.OwnerID)]
		[Caption("Fenvolin_OwnerID")]
		[Description("Fenvolin_LinkedObjects_ObjectIdentifierDescription")]
		public IdFieldProperty OwnerID
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _ownerID;}
		}

        /// <summary>
        /// ObjectID, ObjectTypeID, LinkTypeID, ParentID and Comment carry
        /// PropertyAccess.InsertEdit. Notation, Name, ObjectTypeName, ImageIndex, the link-type
        /// text fields, TreeLevel, SortOrder and FullPath do not.
        /// </summary>
        [FieldName("ObjectID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [IsKeyProperty]
        [IsRequired]
		[Caption("Fenvolin_ObjectID")]
		[Description("Fenvolin_LinkedObjects_IdentifierDescription")]
		public ObjectLookupProperty ObjectID
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _objectID;}
		}
		
		[FieldName("Notation")]
		[PropertyRole(PropertyRole.Caption)]
		[IsRequired]
		[Caption("Fenvolin_LinkedObjects_ObjectNotation")]
		[Description("Fenvolin_LinkedObjects_LinkedObjectNotationDescription")]
		public StringFieldProperty Notation
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _notation;}
		}
		
		[FieldName("Name")]
		[PropertyRole(PropertyRole.Caption)]
		[IsRequired]
		[Caption("Fenvolin_LinkedObjects_ObjectName")]
		[Description("Fenvolin_LinkedObjects_LinkedObjectNameDescription")]
		public StringFieldProperty Name
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _name;}
		}
		
		[FieldName("ObjectTypeID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [IsRequired]
		[Caption("Fenvolin_LinkedObjects_TypeID")]
		[Description("Fenvolin_LinkedObjects_ObjectTypeIdentifierDescription")]
		public ObjectTypeLookupProperty ObjectTypeID
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _objectTypeID;}
		}

		[FieldName("ObjectTypeName")]
		[Caption("Fenvolin_LinkedObjects_ObjectType")]
		[Description("Fenvolin_LinkedObjects_ObjectTypeNameDescription")]
		[IsRequired]
		public StringFieldProperty ObjectTypeName
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _objectTypeName;}
		}
		
		[FieldName("ImageIndex")]
        [PropertyRole(PropertyRole.ImageIndex)]
		[Caption("Fenvolin_LinkedObjects_ImageIndex")]
		[Description("Fenvolin_LinkedObjects_ImageIndexDescription")]
		public IntFieldProperty ImageIndex
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _imageIndex;}
		}
		
		[FieldName("LinkTypeID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [IsRequired]
		[Caption("Fenvolin_LinkedObjects_LinkTypeID")]
		[Description("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription")]
		public LinkTypeLookupProperty LinkTypeID
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _linkTypeID;}
		}
		
		[FieldName("LinkTypeNotation")]
		[IsRequired]
		[Caption("Fenvolin_LinkedObjects_LinkType")]
		[Description("Fenvolin_LinkedObjects_LinkTypeNameDescription")]
		public StringFieldProperty LinkTypeNotation
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _linkTypeNotation;}
		}
		
		[FieldName("LinkTypeUID")]
        [IsRequired]
		[Caption("Fenvolin_GUID")]
		[Description("Fenvolin_GUID")]
		public StringFieldProperty LinkTypeUID
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _linkTypeUID;}
		}
		
		/// <summary>
		/// ParentID is typed as a reference to another linked object and starts at -1 by default;
		/// TreeLevel and SortOrder below start at 0.
		/// </summary>
		[FieldName("ParentID")]
        [DefaultValue(-1)]
        [ObjectType(SystemObjectTypes.LinkedObjects)]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [PropertyRole(PropertyRole.ParentID)]
		[Caption("Fenvolin_ParentID")]
		[Description("Fenvolin_LinkedObjects_ParentObjectIdentifierDescription")]
		public IdFieldProperty ParentID
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _parentID;}
		}
		
		[FieldName("TreeLevel")]
		[DefaultValue(0)]
        [IsRequired]
		[PropertyRole(PropertyRole.HierarchyLevel)]
		[Caption("Fenvolin_LinkedObjects_TreeLevel")]
		[Description("Fenvolin_LinkedObjects_TreeLevelDescription")]
		public IntFieldProperty TreeLevel
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _treeLevel;}
		}
		
		[FieldName("SortOrder")]
		[DefaultValue(0)]
        [IsRequired]
        [PropertyRole(PropertyRole.OrderNumber)]
		[Caption("Fenvolin_SortOrder")]
		[Description("Fenvolin_LinkedObjects_SortingOrderDescription")]
		public IntFieldProperty SortOrder
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _sortOrder;}
		}

        [FieldName("FullPath")]
        [Caption("Fenvolin_FullPath")]
        [Description("Fenvolin_FullPath")]
        public StringFieldProperty FullPath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _fullPath; }
        }
        
        [FieldName("Comment")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
		[Caption("Fenvolin_Comment")]
		[Description("Fenvolin_LinkedObjects_CommentDescription")]
		public StringFieldProperty Comment
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _comment;}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ObjectTypeValid(long objectId, long objectTypeId)
        {
            KeyValueList referenced = Application.SqlQuery("SELECT ObjectTypeID FROM SysObjects WHERE ID = @ObjectID", false, "ObjectID", objectId);
            return referenced.Count > 0 && Converter.ToLongInt(referenced["ObjectTypeID"].Value) == objectTypeId;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ObjectType_EventHandler(object sender, PropertyEventArgs e)
        {
            // A null incoming value, or no object chosen yet, leaves ObjectID untouched, and no
            // query is run.
            if (e.EventType == PropertyEventType.Changing && (!this.ObjectID.IsNull && e.Value != null))
            {
                // If the chosen object's stored type differs from the incoming type, ObjectID is
                // cleared with DirectSetNull, so the link never keeps an object of another type.
                // Each such check costs one database query.
                if (!this.ObjectTypeValid(this.ObjectID.AsLongInt, Converter.ToLongInt(e.Value)))
                    this.ObjectID.DirectSetNull();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string MovingProcName(MoveDirection direction)
        {
            switch(direction)
            {
                case MoveDirection.Left:
                    return "MOVE_LINKED_OBJECT_LEFT";
                case MoveDirection.Right:
                    return "MOVE_LINKED_OBJECT_RIGHT";
                case MoveDirection.Up:
                    return "MOVE_LINKED_OBJECT_UP";
                case MoveDirection.Down:
                    return "MOVE_LINKED_OBJECT_DOWN";
                default:
                    throw new System.NotSupportedException();
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Move(MoveDirection direction)
        {
            // AllowMove is checked before the procedure name is chosen, so a disallowed item
            // throws NotSupportedException for any direction.
            if (!AllowMove(direction)) throw new System.NotSupportedException();
            string sp = MovingProcName(direction);
            // The procedure receives this item's ID as the parameter ObjectID, and its returned
            // row is read for a Result column.
            KeyValueList cmd = Application.ProcQuery(sp, true, "ObjectID", ID.AsLongInt);
            // The owning list is refreshed only when a row comes back and its Result converts to
            // true. An empty result or false leaves the list as it is and raises no error.
            if (cmd.Count > 0 && Converter.ToBoolean(cmd["Result"].Value))
                Owner.Refresh();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AllowMove(MoveDirection direction)
        {
            // Ignores direction: a move is allowed exactly when the item is not new and AllowEdit
            // is true, so a new item gets false for all four directions.
            return !IsNewItem && AllowEdit;
        }
    }
}
