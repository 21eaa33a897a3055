/*
 * Sets up the data objects that manage record types and each type's categories, plus string codes
 * for the value types of system parameters. Categories is a list tied to one type through the
 * ObjectTypeID parameter. Its built query reads that type's categories sorted by name, and its
 * fixed SQL texts insert, rename, delete and refresh single rows matched on both ID and
 * ObjectTypeID. ObjectType declares the stored properties of one type and blocks editing and
 * deleting for system types. ObjectTypes is the matching list: its SQL writes those properties
 * and, on delete, clears dependent rows in one batch. Each class assigns its SQL texts in Created
 * and its select query in BuildQuery, both after the base implementation has run.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using V = Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
	#region Data components

	#region Categories

	[Caption("Fenvolin_ObjectTypeCategories_Categories")]
	[Param("ObjectTypeID", ParamType.LongInt, -1)]
	[ComVisible(false)]
	public sealed class Categories: DataObjectList<Category>, ICategories
	{
		#region Properties
		/// <summary>
		/// Each accessor looks up its definition in PropertyDefs by the same key the SQL parameters
		/// and columns use, so a renamed key must change in both places.
		/// </summary>
		public PropertyDef ObjectTypeID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// ParamTypeObjectTypeID is also the key read from Params in BuildQuery, Arranged
				// and CanInsert, so the property definition, the query filter and the insert check
				// all share one value.
				return PropertyDefs[ObjectDataSource.ParamTypeObjectTypeID];
			}
		}

		public PropertyDef ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.ID];
			}
		}

		public PropertyDef Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.Name];
			}
		}

		public PropertyDef UID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.UID];
			}
		}
		#endregion

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			base.Created();
			// Name is written to the Caption column, and ObjectTypeID comes from the row, so a new
			// category is attached to the type the list was opened for.
			InsertSQL = @"insert into ObjectTypeCategories(ID, Caption, ObjectTypeID)
    values(:ID, :Name, :ObjectTypeID)";
			// Only the caption can change; the type a category belongs to is never rewritten by
			// this statement.
			UpdateSQL = @"update ObjectTypeCategories set
      Caption = :Name
    where ID = :ID
and ObjectTypeID = :ObjectTypeID";
			// Matching on ObjectTypeID as well as ID means a category is deleted only through the
			// list of the type that owns it.
			DeleteSQL = "delete from ObjectTypeCategories where ID = :ID and ObjectTypeID = :ObjectTypeID";
			// Caption is aliased back to Name so the refreshed row has the same column names as
			// the rows BuildQuery returns.
			RefreshSQL = @"select
  ID,
  Caption as Name,
  ObjectTypeID
from ObjectTypeCategories c
where ID = :ID
and ObjectTypeID = :ObjectTypeID";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			// The base query is replaced right after this call, so anything the base adds to
			// SelectSqlQuery is discarded.
			base.BuildQuery();
			SqlQuery sqlQuery = new SqlQuery();
			SelectQuery query = sqlQuery.CreateQuery();
			sqlQuery.Add(query);
			// The alias "c" matches the alias used in RefreshSQL.
			Zenvidex.Fenvolin.QB.Schema.Views.Categories categories = query.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Categories>("c");
			query.Columns.AddAllColumns(categories);
			// The filter value is the list's ObjectTypeID parameter, whose default is -1, so a
			// list with no type assigned matches no categories unless a row has that ID.
			query.Where.EqualTo(categories.ObjectTypeID, sqlQuery.Parameters.Add(ObjectDataSource.ParamTypeObjectTypeID, PropertyType.LongInt));
			// Categories are listed in ascending name order.
			query.OrderBy.Add(categories.Name, SortOrder.Ascending);
			SelectSqlQuery = sqlQuery;
		}

		/// <summary>
		/// Cached result of Arranged(); read only after _arrangedAssigned is set, so the
		/// ObjectTypes row is read at most once per list instance.
		/// </summary>
		private bool _arranged;
		private bool _arrangedAssigned;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool Arranged()
		{
			// When an owner is present and its owner's property definitions include OwnerArranged,
			// the owner's OwnerArranged value is returned and neither the cache nor the database
			// is used.
			if (this.Owner != null && ((BizObject)this.Owner).Owner.PropertyDefs.Contains("OwnerArranged"))
				return ((BizObject)this.Owner)["OwnerArranged"].AsBoolean;
			if (!this._arrangedAssigned)
			{
				try
				{
					// Reads the Arranged flag of the type given by the list's ObjectTypeID
					// parameter; the value of the first returned entry is converted to a boolean.
					KeyValueList result = Application.SqlQuery("select Arranged from ObjectTypes where ID = :ID",
						false,
						"ID", Params[ObjectDataSource.ParamTypeObjectTypeID].AsLongInt);
					// A null result gives false, so a type ID with no matching row is treated as
					// not arranged.
					_arranged = ((result != null) && Converter.ToBoolean(result[0].Value));
				}
				finally
				{
					// The flag is set even when the query throws, so after a failure later calls
					// return the stored value (false unless set before) without querying again.
					_arrangedAssigned = true;
				}
			}

			return _arranged;
		}

		public override bool CanInsert
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Insertion needs a positive type ID that differs from
				// SystemObjectTypes.ObjectTypes, an arranged type and the base permission. For
				// example, the default parameter value -1 fails the first test, so CanInsert is
				// false and Arranged() is never called.
				return ((Params[ObjectDataSource.ParamTypeObjectTypeID].AsLongInt > 0) &&
						(Params[ObjectDataSource.ParamTypeObjectTypeID].AsLongInt != (long)SystemObjectTypes.ObjectTypes)) &&
						this.Arranged() && base.CanInsert;
			}
		}
	}
	#endregion

	#region ObjectType

	/// <summary>
	/// Object describing an object type.
	/// </summary>
	[Caption("Fenvolin_ObjectTypes_ObjectType")]
	[ObjectTypeAttribute(SystemObjectTypes.ObjectTypes)]
	[ComVisible(false)]
	public sealed class ObjectType: MultiArrangedObject, IObjectType
	{
		/// <summary>
		/// Object type name.
		/// </summary>
		/// <remarks>Property name: Name.</remarks>
		[IsRequired]
		[FieldName("Name")]
		[PropertyRole(PropertyRole.Caption)]
		[Caption("Fenvolin_Name")]
		[Description("Fenvolin_ObjectTypes_ObjectTypeNameDescription")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[ImageIndexProperty("ImageIndex")]
		public StringFieldProperty Name { get { return name; } }

		/// <summary>
		/// Object type unique name.
		/// </summary>
		/// <remarks>Property name: UniqueName.</remarks>
		[IsRequired]
		[FieldName("UniqueName")]
		[Caption("Fenvolin_ObjectTypes_UniqueName")]
		[Description("Fenvolin_ObjectTypes_ObjectTypeUniqueNameDescription")]
		[PropertyAccess(PropertyAccess.Insert)]
		public StringFieldProperty UniqueName { get { return uniqueName; } }

		/// <summary>
		/// Flag determining if the object type is a system one.
		/// System object types are accesed in a special way in the system.
		/// User cannot customize system object types.
		/// </summary>
		/// <remarks>Property name: IsSystem.</remarks>
		[DefaultValue(false)]
		[FieldName("IsSystem")]
		[Caption("Fenvolin_ObjectTypes_System")]
		[Description("Fenvolin_ObjectTypes_ObjectTypeIsSystemDescription")]
		public BoolFieldProperty IsSystem { get { return isSystem; } }

		/// <summary>
		/// Object naming rule.
		/// </summary>
		/// <remarks>Property name: ObjectNamingRuleID.</remarks>
		[IsRequired]
		[FieldName("ObjectNamingRuleID")]
		[Caption("Fenvolin_ObjectTypes_ObjectNamingRule")]
		[Description("Fenvolin_ObjectTypes_ObjectNamingRuleDescription")]
		[DefaultValue(3)]
		[AllowFiltering(false)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public ObjectNamingRuleFieldProperty ObjectNamingRuleID { get { return objectNamingRuleID; } }

		/// <summary>
		/// Object notation case sensitive.
		/// </summary>
		/// <remarks>Property name: NotationCaseSensitive.</remarks>
		[FieldName("NotationCaseSensitive")]
		[Caption("Fenvolin_ObjectTypes_NotationCaseSensitive")]
		[Description("Fenvolin_ObjectTypes_NotationCaseSensitiveDescription")]
		[DefaultValue(false)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public BoolFieldProperty NotationCaseSensitive { get { return notationCaseSensitive; } }

		/// <summary>
		/// Flag determining if the object type is arranged.
		/// </summary>
		/// <remarks>Property name: Arranged.</remarks>
		[FieldName("Arranged")]
		[Caption("Fenvolin_ObjectTypes_Arranged")]
		[Description("Fenvolin_ObjectTypes_ObjectTypeArrangedDescription")]
		[DefaultValue(true)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public BoolFieldProperty Arranged { get { return arranged; } }

		/// <summary>
		/// Whether object types can be linked to the object card.
		/// </summary>
		/// <remarks>Property name: CanLink.</remarks>
		[FieldName("CanLink")]
		[Caption("Fenvolin_ObjectTypes_CanLink")]
		[Description("Fenvolin_ObjectTypes_CanLinkDescription")]
		[DefaultValue(true)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public BoolFieldProperty CanLink { get { return canLink; } }

		/// <summary>
		/// Object type icon.
		/// </summary>
		/// <remarks>Property name: ImageID.</remarks>
		[FieldMapping("ImageID", "ID")]
		[FieldMapping("ImageIndex", "Number")]
		[FieldName("IconID")]
		[Caption("Fenvolin_ObjectTypes_Image")]
		[Description("Fenvolin_ObjectTypes_ImageDescription")]
		[ObjectType(SystemObjectTypes.NotObjects)]
		[BizObjectListType(typeof(Icons))]
		[DisplayProperty("ImageIndex")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public LookupFieldProperty ImageID { get { return imageID; } }

		/// <summary>
		/// Index of object type icon in the icon list.
		/// </summary>
		/// <remarks>Property name: ImageIndex.</remarks>
		[FieldName("ImageIndex")]
		[Caption("Fenvolin_ObjectTypes_ImageIndex")]
		[Description("Fenvolin_ObjectTypes_ImageIndexDescription")]
		[PropertyRole(PropertyRole.ImageIndex)]
		public IntFieldProperty ImageIndex { get { return imageIndex; } }

		/// <summary>
		/// Object type categories list.
		/// </summary>
		/// <remarks>Property name: Categories.</remarks>
		[ParamMapping("ID", "ObjectTypeID")]
		[Caption("Fenvolin_ObjectTypes_Categories")]
		[Description("Fenvolin_ObjectTypes_ObjectTypeCategoriesDescription")]
		[BizObjectListType(typeof(Categories))]
		public BizObjectListProperty Categories { get { return categories; } }

		#region Overrides
		/// <summary>
		/// A system type is never editable, whatever the base class allows.
		/// </summary>
		public override bool AllowEdit
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (!this.IsSystem.AsBoolean) && base.AllowEdit;
			}
		}

		/// <summary>
		/// A system type is never deletable, whatever the base class allows.
		/// </summary>
		public override bool AllowDelete
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (!this.IsSystem.AsBoolean) && base.AllowDelete;
			}
		}
		#endregion

		/// <summary>
		/// Object object type initialization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ObjectType()
		{
			// Every property object is created with this instance as its owner; the fields are
			// readonly, so each property keeps the same object for the instance's lifetime.
			this.name = new StringFieldProperty(this);
			this.uniqueName = new StringFieldProperty(this);
			this.isSystem = new BoolFieldProperty(this);
			this.objectNamingRuleID = new ObjectNamingRuleFieldProperty(this);
			this.notationCaseSensitive = new BoolFieldProperty(this);
			this.arranged = new BoolFieldProperty(this);
			this.canLink = new BoolFieldProperty(this);
			this.imageID = new LookupFieldProperty(this);
			this.imageIndex = new IntFieldProperty(this);
			this.categories = new BizObjectListProperty(this);
		}

		#region Property fields
		readonly StringFieldProperty name;
		readonly StringFieldProperty uniqueName;
		readonly BoolFieldProperty isSystem;
		readonly ObjectNamingRuleFieldProperty objectNamingRuleID;
		readonly BoolFieldProperty notationCaseSensitive;
		readonly BoolFieldProperty arranged;
		readonly BoolFieldProperty canLink;
		readonly LookupFieldProperty imageID;
		readonly IntFieldProperty imageIndex;
		readonly BizObjectListProperty categories;
		#endregion

		#region Hidden properties
		/// <summary>
		/// Object type identifier.
		/// </summary>
		/// <remarks>Property name: ID.</remarks>
		[IsRequired]
		[IsKeyProperty]
		[PropertyRole(PropertyRole.ID)]
		[Caption("Fenvolin_IDSTRING")]
		[Description("Fenvolin_ObjectTypes_ObjectTypeIdentifierDescription")]
		[FieldName("ID")]
		[ObjectType(SystemObjectTypes.ObjectTypes)]
		public override IdFieldProperty ID
		{
			// The override only returns the base ID; it exists so the key, role and type
			// attributes above apply to this class's ID property.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return base.ID;
			}
		}

		#endregion
	}

	/// <summary>
	/// Object types list.
	/// </summary>
	/// <remarks>Data source name: ObjectTypes.</remarks>
	[Caption("Fenvolin_ObjectTypes_ObjectTypes")]
	[DataSource(Zenvidex.Fenvolin.QB.Views.ObjectTypes)]
	[Param("CustomObjects", ParamType.Boolean, true)]
	[ObjectTypeAttribute(SystemObjectTypes.ObjectTypes)]
	[ComVisible(false)]
	public sealed class ObjectTypes: MultiArrangedObjects<ObjectType>, IObjectTypes
	{
		#region Properties
		public PropertyDef Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.Name];
			}
		}

		public PropertyDef UniqueName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.UniqueName];
			}
		}

		public PropertyDef IsSystem
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.IsSystem];
			}
		}

		public PropertyDef Arranged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.Arranged];
			}
		}

		public PropertyDef ImageID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.ImageID];
			}
		}

		public PropertyDef ImageIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.ImageIndex];
			}
		}

		public PropertyDef CanLink
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.CanLink];
			}
		}

		public PropertyDef NotationCaseSensitive
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.NotationCaseSensitive];
			}
		}

		public PropertyDef Categories
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.Categories];
			}
		}

		public PropertyDef ObjectNamingRuleID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[FacilityFieldName.ObjectNamingRuleID];
			}
		}
		#endregion

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			base.Created();
			// Name is stored in the Caption column and ImageID in IconID; ImageIndex and
			// Categories are not written here.
			InsertSQL = @"insert into ObjectTypes(ID, Caption, UniqueName, IconID, IsSystem, Arranged, CanLink,
ObjectNamingRuleID, NotationCaseSensitive)
values(:ID, :Name, :UniqueName, :ImageID, :IsSystem, :Arranged, :CanLink, :ObjectNamingRuleID, :NotationCaseSensitive)";
			// UniqueName is left out of the update, so a type's unique name is set only when the
			// row is inserted.
			UpdateSQL = @"update ObjectTypes set
      Caption = :Name,
      IconID = :ImageID,
      IsSystem = :IsSystem,
      Arranged = :Arranged,
      CanLink = :CanLink,
      ObjectNamingRuleID = :ObjectNamingRuleID,
      NotationCaseSensitive = :NotationCaseSensitive
where ID = :ID";
			// The whole text runs as one begin…end batch. Rows that refer to the type's templates
			// are deleted before Templates itself, and favorites before the ObjectTypes row.
			// Statistics and Permissions rows are matched on ObjectID or InstanceID equal to :ID
			// together with the fixed ObjectTypeID 5. The ObjectTypes row is deleted after the
			// arrange order is closed up and the linked process, deleted only when AutoActionID
			// is not null, since both read that row. The ObjectTableName test comes after it and
			// finds no row, so the inner block, whose statements that have no where clause would
			// empty those tables completely instead of filtering by :ID, does not run.
			DeleteSQL = @"begin
	delete from ObjectDocumentStates where TemplateID in(select ID from Templates where ObjectTypeID = :ID);
	delete from TemplateElements where TemplateID in(select ID from Templates where ObjectTypeID = :ID);
	delete from ObjectTypeAutoLearningParameters where TemplateID in(select ID from Templates where ObjectTypeID = :ID);
	delete from Templates where ObjectTypeID = :ID;
	delete from ObjectTypeFavorites where ObjectTypeID = :ID;
	delete from Statistics where ObjectID = :ID and ObjectTypeID = 5;
	delete from Permissions where InstanceID = :ID and ObjectTypeID = 5;
	update ObjectTypes set ArrangeOrder = ArrangeOrder - 1 where ArrangeOrder >= ( 
    select ArrangeOrder from ObjectTypes where ID = :ID);
	delete from ObjectTypeRoleReaccessRuleParameters where ObjectTypeID = :ID;
	delete from ObjectTypeRoleReaccessRules where ObjectTypeID = :ID;
	if(select AutoActionID from ObjectTypes where ID = :ID) is not null
		delete from Processes where ID = (select AutoActionID from ObjectTypes where ID = :ID);
  delete from ObjectTypes where ID = :ID;
	if(select ObjectTableName from ObjectTypes where ID = :ID) is not null
  begin
		delete from _6284e2f61b614c45a01defa764367dff;
		delete from TemplateElements where TemplateID in (select ID from Templates where ObjectTypeID = :ID);
		delete from ObjectDocumentStates where TemplateID in (select ID from Templates where ObjectTypeID = :ID);
		delete from ObjectTypeAutoLearningParameters where TemplateID in (select ID from Templates where ObjectTypeID = :ID);
		delete from Templates where ObjectTypeID = :ID;
    delete from ObjectTypeFavorites where ObjectTypeID = :ID;
		delete from ObjectDocuments where ObjectTypeID = :ID;
		delete from _1ED3C3248C3C44bf9769702D06F47C87;
		delete from _0F3E090CC22E408BA3C8FF03298FD7A6;
		delete from _735209E19ED741358CAD5756811AE5F6;
		delete from _BC76659DCF8E46d4B7547C9D7F436100;
		delete from _BD79175AE19D430A80C4C8A599A5B177;
		delete from ObjectHistory;
    delete from Permissions where InstanceID in(select ID from ObjectParentNodes);
		delete from ObjectParentNodes;
		delete from _e0c10be0cbe54772aa9c7d078f44bbdb;
		delete from _4D21DA6927574AF7B71836F2B19EF1AC;
    delete from ObjectApprovalStates where ApprovalID in(select ID from Approvals);
    delete from Approvals;
    delete from ObjectApprovals where ApprovalID in(select ID from Approvals);
  end;
end";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			// The base builds the select query; this override only adds a filter to it.
			base.BuildQuery();
			// With CustomObjects true, its default, no filter is added and all types are listed.
			if(!Params[ObjectDataSource.ParamTypeCustomObjects].AsBoolean)
			{
				// The filter is added to the first query of the base-built SQL, found under the
				// list's data source alias.
				SelectQuery query = this.SelectSqlQuery.FirstQuery;
				Zenvidex.Fenvolin.QB.Schema.Views.ObjectTypes ot = (V.ObjectTypes)query.From[this.DataSourceAlias()]; 
				// IsSystem is compared with the CustomObjects value itself. For example,
				// CustomObjects = false makes the condition IsSystem = false, so only non-system
				// types are returned.
				query.Where.EqualTo(ot.IsSystem, this.SelectSqlQuery.Parameters.Add(ObjectDataSource.ParamTypeCustomObjects, PropertyType.Boolean));
			}
		}
	}
	#endregion

	#endregion


	#region Types

	#region SystemParameterType
	/// <summary>
	/// System types of system parameters.
	/// Type of parameter values is based on parameter type.
	/// If parameter type is not enumeration (LT, L4, LO, LH, LU, LR),
	/// than value of parameter is displayed directly.
	/// If parameter type is LT, than value is text value of type with identifier,
	/// equal to value of the parameter.
	/// If parameter type is L4, than value is list of text values of types with identifiers,
	/// listed in parameter value delimited by the character "\n".
	/// If parameter type is LO or LH, than value is the name of the object with identifier,
	/// equal to value of the parameter.
	/// If parameter type is LU, than value is the alias of the user account with identifier,
	/// equal to value of the parameter.
	/// If parameter type is LR, than value is the alias of the user group with identifier,
	/// equal to value of the parameter.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("7B7500D9-0DE1-45d1-ADEF-0A81A6DB2B2E")]
	public sealed class SystemParameterType
	{
		/// <summary>
		/// Date in .NET DateTime format.
		/// </summary>
		public const string Date = "D";
		/// <summary>
		/// Float [Float64].
		/// </summary>
		public const string Float = "F";
		/// <summary>
		/// Float list [Float64.List].
		/// </summary>
		public const string FloatList = "LF";
		/// <summary>
		/// List of integers [Int32.List].
		/// </summary>
		public const string IntList = "LN";
		/// <summary>
		/// List of strings [String.List].
		/// </summary>
		public const string StringList = "LS";
		/// <summary>
		/// Time in .NET TimeSpan format.
		/// </summary>
		public const string TimeList = "LT";
		/// <summary>
		/// Integer [Int32].
		/// </summary>
		public const string Integer = "N";
		/// <summary>
		/// Object identifier.
		/// </summary>
		public const string Object = "O";
		/// <summary>
		/// String [String].
		/// </summary>
		public const string String = "S";
		/// <summary>
		/// Time in .NET TimeSpan format.
		/// </summary>
		public const string Time = "T";
		/// <summary>
		/// Bool.
		/// </summary>
		public const string Boolean = "B";
		/// <summary>
		/// Memo.
		/// </summary>
		public const string Text = "M";
	}
	#endregion

	#endregion
}
