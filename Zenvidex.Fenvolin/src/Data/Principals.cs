/*
 * Describes the principal entity and its list. Principal creates one field-property object per
 * column in its constructor and hands each out through a read-only getter. The attributes on each
 * getter carry the column name, role, caption and lookup mapping. Principals exposes the matching
 * column definitions by name and builds two queries over the SysPrincipals view: one selects every
 * column, and the other is filtered by an ID parameter to reload one row. PrincipalLookupProperty
 * lets another entity hold a principal's ID while showing its Name.
 */
using Zenvidex.Fenvolin.QB;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	[Caption("Fenvolin_Principals_Principal")]
    public sealed class Principal : DataObject, IPrincipal
    {
        /// <summary>
        /// Each field is created once in the constructor and bound to this object, and the getters
        /// below always return that same instance.
        /// </summary>
        private readonly IdFieldProperty _id;
        private readonly StringFieldProperty _name;
        private readonly LookupFieldProperty _imageID;
        private readonly IntFieldProperty _imageIndex;
        private readonly ObjectTypeLookupProperty _objectTypeID;
        private readonly StringFieldProperty _objectTypeName;
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Principal() : base()
        {
            _id = new IdFieldProperty(this);
            _name = new StringFieldProperty(this);
            _imageID = new LookupFieldProperty(this);
            _imageIndex = new IntFieldProperty(this);
            _objectTypeID = new ObjectTypeLookupProperty(this);
            _objectTypeName = new StringFieldProperty(this);
        }

        [FieldName("ID")]
        [ObjectTypeAttribute(SystemObjectTypes.Objects)]
        [IsKeyProperty]
        [PropertyRole(PropertyRole.ID)]
		[Caption("Fenvolin_IDSTRING")]
		[Description("Fenvolin_Principals_PrincipalIdentifierDescription")]
        public IdFieldProperty ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{ return _id; }
        }
		
		[FieldName("Name")]
		[PropertyRole(PropertyRole.Caption)]
        [ImageIndexProperty("ImageIndex")]
		[Caption("Fenvolin_Principals_Principal")]
		[Description("Fenvolin_Principals_PrincipalNameDescription")]
		public StringFieldProperty Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get	{return _name;}
		}
		
		/// <summary>
		/// Lookup into the Icons list. The two FieldMapping attributes pair ImageID with ID and
		/// ImageIndex with Number, and ImageIndex is the property displayed.
		/// </summary>
		[FieldName("IconID")]
        [FieldMapping("ImageID", "ID")]
		[FieldMapping("ImageIndex", "Number")]
        [BizObjectListType(typeof(Icons))]
		[DisplayProperty("ImageIndex")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
        [ObjectType(SystemObjectTypes.NotObjects)]
		[Caption("Fenvolin_ObjectTypes_ImageIndex")]
		[Description("Fenvolin_Principals_ImageDescription")]
		public LookupFieldProperty ImageID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get	{return _imageID;}
		}

        [FieldName("IconNumber")]
        [PropertyRole(PropertyRole.ImageIndex)]
        [Caption("Fenvolin_ObjectTypes_ImageIndex")]
        [Description("Fenvolin_Principals_ImageIndexDescription")]
        public IntFieldProperty ImageIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _imageIndex;}
        }
		
		[FieldName("ObjectTypeID")]
		[Caption("Fenvolin_ObjectTypeID")]
		[Description("Fenvolin_ObjectTypeID")]
		public ObjectTypeLookupProperty ObjectTypeID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get	{return _objectTypeID;}
		}

		[FieldName("ObjectTypeName")]
		[Caption("Fenvolin_Principals_TypeName")]
        [Description("Fenvolin_Principals_TypeNameDescription")]
        public StringFieldProperty ObjectTypeName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get	{return _objectTypeName;}
        }
    }

	[ComVisible(false)]
	[Caption("Fenvolin_Principals_Principals")]
    public sealed class Principals : DataObjectList<Principal>, IPrincipals
    {
        
        /// <summary>
        /// Each getter looks up PropertyDefs by a string key that must stay equal to the name of
        /// the Principal property it stands for.
        /// </summary>
        public PropertyDef ID
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs["ID"];}
		}

        
        public PropertyDef Name
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs["Name"];}
		}

        
        public PropertyDef ImageID
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs["ImageID"];}
		}

        
        public PropertyDef ImageIndex
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs["ImageIndex"];}
		}

        
        public PropertyDef ObjectTypeID
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs["ObjectTypeID"];}
		}

        
        public PropertyDef ObjectTypeName
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PropertyDefs["ObjectTypeName"];}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void BuildQuery()
        {
            // The base setup runs first, so the two queries assigned below are the ones left in
            // SelectSqlQuery and RefreshSqlQuery.
            base.BuildQuery();
            SelectQuery selectQuery = SqlQuery.CreateSelectQuery();
            // The alias SysPrincipals given here is used again to find this view when the refresh
            // filter is added, so both strings must match.
            Zenvidex.Fenvolin.QB.Schema.Views.Principals sysPrincipals = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Principals>("SysPrincipals");
            selectQuery.Columns.AddAllColumns(sysPrincipals);
			
			SelectSqlQuery = (SqlQuery)selectQuery;
			// The refresh query starts as a Clone of the select query, so it has the same view and
			// columns; the ID filter is then added to the clone's FirstQuery.
			RefreshSqlQuery = SelectSqlQuery.Clone();
					
			selectQuery = RefreshSqlQuery.FirstQuery;
			// Adds the condition ID = @ID, where the parameter is declared with the name ID and
			// type LongInt.
			selectQuery.Where.EqualTo(((Zenvidex.Fenvolin.QB.Schema.Views.Principals)selectQuery.From["SysPrincipals"]).ID, 
									   selectQuery.Parameters.Add("ID", PropertyType.LongInt));
        }
    }

	[FieldMapping("Name", "Name")]
	[FieldMapping("ID", "ID")]
	[DisplayProperty("Name")]
	[BizObjectListType(typeof(Principals))]
	[RefreshSQL("SELECT ID, Name FROM Views.Principals WHERE ID = @ID")]
	[Prefix("Principal")]
	[ComVisible(false)]
    [ObjectType(SystemObjectTypes.Objects)]
    public sealed class PrincipalLookupProperty : LookupFieldProperty
    {
        /// <summary>
        /// Adds no behaviour of its own; the item is handed to the base LookupFieldProperty, and
        /// the class attributes above do the rest.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PrincipalLookupProperty(BizObject item) : base(item)
        {
        }
    }
}
