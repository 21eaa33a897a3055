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
        private readonly IdentityFieldProperty efh;
        private readonly IdFieldProperty efi;
        private readonly ObjectLookupProperty efj;
        private readonly StringFieldProperty efk;
        private readonly StringFieldProperty efl;
        private readonly ObjectTypeLookupProperty efm;
        private readonly StringFieldProperty efn;
        private readonly IntFieldProperty efo;
        private readonly LinkTypeLookupProperty efp;
        private readonly StringFieldProperty efq;
        private readonly StringFieldProperty efr;
        private readonly IdFieldProperty efs;
        private readonly IntFieldProperty eft;
        private readonly IntFieldProperty efu;
        private readonly StringFieldProperty efv;
        private readonly StringFieldProperty efw;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LinkedObject() : base()
        {
            efh = new IdentityFieldProperty(this);
            efi = new IdFieldProperty(this);
            efj = new ObjectLookupProperty(this);
            efk = new StringFieldProperty(this);
            efl = new StringFieldProperty(this);
            efm = new ObjectTypeLookupProperty(this);
            efn = new StringFieldProperty(this);
            efo = new IntFieldProperty(this);
            // Subscribes only after efm is assigned, because ObjectTypeID returns efm and would be
            // null before then. From here on, every event of the object-type property reaches the
            // handler.
            this.ObjectTypeID.EventHandler += ObjectType_EventHandler;
            efp = new LinkTypeLookupProperty(this);
            efq = new StringFieldProperty(this);
            efr = new StringFieldProperty(this);
            efs = new IdFieldProperty(this);
            eft = new IntFieldProperty(this);
            efu = new IntFieldProperty(this);
            efv = new StringFieldProperty(this);
            efw = new StringFieldProperty(this);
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
            get	{return efh;}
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
            get	{return efi;}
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
            get	{return efj;}
		}
		
		[FieldName("Notation")]
		[PropertyRole(PropertyRole.Caption)]
		[IsRequired]
		[Caption("Fenvolin_LinkedObjects_ObjectNotation")]
		[Description("Fenvolin_LinkedObjects_LinkedObjectNotationDescription")]
		public StringFieldProperty Notation
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return efk;}
		}
		
		[FieldName("Name")]
		[PropertyRole(PropertyRole.Caption)]
		[IsRequired]
		[Caption("Fenvolin_LinkedObjects_ObjectName")]
		[Description("Fenvolin_LinkedObjects_LinkedObjectNameDescription")]
		public StringFieldProperty Name
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return efl;}
		}
		
		[FieldName("ObjectTypeID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [IsRequired]
		[Caption("Fenvolin_LinkedObjects_TypeID")]
		[Description("Fenvolin_LinkedObjects_ObjectTypeIdentifierDescription")]
		public ObjectTypeLookupProperty ObjectTypeID
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return efm;}
		}

		[FieldName("ObjectTypeName")]
		[Caption("Fenvolin_LinkedObjects_ObjectType")]
		[Description("Fenvolin_LinkedObjects_ObjectTypeNameDescription")]
		[IsRequired]
		public StringFieldProperty ObjectTypeName
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return efn;}
		}
		
		[FieldName("ImageIndex")]
        [PropertyRole(PropertyRole.ImageIndex)]
		[Caption("Fenvolin_LinkedObjects_ImageIndex")]
		[Description("Fenvolin_LinkedObjects_ImageIndexDescription")]
		public IntFieldProperty ImageIndex
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return efo;}
		}
		
		[FieldName("LinkTypeID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [IsRequired]
		[Caption("Fenvolin_LinkedObjects_LinkTypeID")]
		[Description("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription")]
		public LinkTypeLookupProperty LinkTypeID
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return efp;}
		}
		
		[FieldName("LinkTypeNotation")]
		[IsRequired]
		[Caption("Fenvolin_LinkedObjects_LinkType")]
		[Description("Fenvolin_LinkedObjects_LinkTypeNameDescription")]
		public StringFieldProperty LinkTypeNotation
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return efq;}
		}
		
		[FieldName("LinkTypeUID")]
        [IsRequired]
		[Caption("Fenvolin_GUID")]
		[Description("Fenvolin_GUID")]
		public StringFieldProperty LinkTypeUID
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return efr;}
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
            get	{return efs;}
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
            get	{return eft;}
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
            get	{return efu;}
		}

        [FieldName("FullPath")]
        [Caption("Fenvolin_FullPath")]
        [Description("Fenvolin_FullPath")]
        public StringFieldProperty FullPath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return efv; }
        }
        
        [FieldName("Comment")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
		[Caption("Fenvolin_Comment")]
		[Description("Fenvolin_LinkedObjects_CommentDescription")]
		public StringFieldProperty Comment
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return efw;}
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
