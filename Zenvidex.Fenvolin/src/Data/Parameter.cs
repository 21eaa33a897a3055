/*
 * Defines a parameter business object and its list, and tells the data layer how to read it and
 * how to write it back. Each Parameter wraps its column values in field-property objects, which
 * the attributes bind to database fields, captions and edit rights. A new Parameter gets a fresh
 * UID when it is initialized. Parameters reads rows from the Parameters view and names its columns
 * through PropertyDefs. When the list is created it installs hand-written insert and update
 * statements, and the update refuses to overwrite a row changed by someone else.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public sealed class Parameter : NamedMultiArrangedObject, IParameter
	{
		#region Constructors and destructor

		/// <summary>
		/// Every field property is built with this object as its owner, so reads and writes of a
		/// property act on this item. The fields are readonly, so each property accessor always
		/// hands back the same instance.
		/// </summary>
		public Parameter()
		{
			_parameterTypeId = new ParameterTypeLookupProperty(this);
			_paramType = new StringFieldProperty(this);
			_parameterTypeName = new StringFieldProperty(this);
			_uid = new StringFieldProperty(this);
			_isUnique = new BoolFieldProperty(this);
			_comment = new StringFieldProperty(this);
			_parameterItems = new BizObjectListProperty(this);
		}

		#endregion

        #region Properties
		[FieldName("Name")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_MultiClassifiedObjects_NameDescription")]
		[Caption("Fenvolin_Name")]
		[IsRequired(false)]
		[PropertyRole(PropertyRole.Caption)]
		public override StringFieldProperty Name => base.Name;

		[Caption("Fenvolin_IDSTRING")]
		[PropertyRole(PropertyRole.ID)]
		[IsRequired]
		[IsKeyProperty]
		[ObjectType(SystemObjectTypes.Parameters)]
		[Description("Fenvolin_BaseObjectList_IdentifierDescription")]
		[FieldName("ID")]
		public override IdFieldProperty ID => base.ID;

		/// <summary>
		/// The access is Insert only, so the type is chosen when the parameter is created. The
		/// update statement still writes ParameterTypeID back with its current value.
		/// </summary>
		[Caption("Fenvolin_Parameters_TypeIdentifier")]
		[PropertyAccess(PropertyAccess.Insert)]
		[IsRequired]
		[Description("Fenvolin_Parameters_ParameterTypeIdentifierDescription")]
		[FieldName("ParameterTypeID")]
		public ParameterTypeLookupProperty ParameterTypeID => this._parameterTypeId;

		/// <summary>
		/// This is read-only (PropertyAccess.None) and has no column in the insert or update
		/// statement, so its value comes only from the data source when the row is read.
		/// </summary>
		[Caption("Fenvolin_Parameters_DataType")]
		[PropertyAccess(PropertyAccess.None)]
		[IsRequired]
		[Description("Fenvolin_Parameters_ParameterTypeDescription")]
		[FieldName("ParamType")]
		[PropertyRole(PropertyRole.Caption)]
		public StringFieldProperty ParamType => this._paramType;

		[Caption("Fenvolin_Parameters_ParameterType")]
		[PropertyAccess(PropertyAccess.None)]
		[IsRequired]
		[Description("Fenvolin_Parameters_ParameterTypeNameDescription")]
		[FieldName("ParameterTypeName")]
		[PropertyRole(PropertyRole.Caption)]
		public StringFieldProperty ParameterTypeName => this._parameterTypeName;

		/// <summary>
		/// New items get this value from InitializeInternal, but it stays editable, so a caller can
		/// still overwrite the generated GUID.
		/// </summary>
		[Caption("Fenvolin_ObjectParameters_UniqueIdentifier")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[IsRequired]
		[Description("Fenvolin_Parameters_ParameterUIDDescription")]
		[FieldName("UID")]
		[PropertyRole(PropertyRole.GUID)]
		public StringFieldProperty UID => this._uid;

		[Caption("Fenvolin_Comment")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_Comment")]
		[FieldName("Comment")]
		public StringFieldProperty Comment => this._comment;

		[Caption("Fenvolin_Parameters_IsUnique")]
		[PropertyRole(PropertyRole.Caption)]
		[DefaultValue(false)]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		[Description("Fenvolin_Parameters_IsUniqueDescription")]
		[IsRequired]
		[FieldName("IsUnique")]
		public BoolFieldProperty IsUnique => this._isUnique;

		[BizObjectListType(typeof(ParameterItems))]
		[Caption("Fenvolin_Parameters_ParameterItems")]
		[Description("Fenvolin_Parameters_ParameterItemsDescription")]
		public BizObjectListProperty ParameterItems => this._parameterItems;

		#endregion

        #region Methods

		/// <summary>
		/// The base initialization runs first. Only new items get a GUID, so a loaded row keeps its
		/// stored UID, and every new parameter starts with a unique UID even if the user never sets
		/// one.
		/// </summary>
		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();

			if (this.IsNewItem)
				UID.DirectValue = Guid.NewGuid().ToString();
		}

		#endregion

		#region Private fields

		private readonly ParameterTypeLookupProperty _parameterTypeId;
		private readonly StringFieldProperty _paramType;
		private readonly StringFieldProperty _parameterTypeName;
		private readonly StringFieldProperty _uid;
		private readonly StringFieldProperty _comment;
		private readonly BoolFieldProperty _isUnique;
		private readonly BizObjectListProperty _parameterItems;

		#endregion
	}

	[ComVisible(false)]
	[Caption("Fenvolin_Parameters_Parameters")]
	[DataSource(Zenvidex.Fenvolin.QB.Views.Parameters)]
	[ObjectType(SystemObjectTypes.Parameters)]
	public sealed class Parameters : NamedMultiArrangedObjects<Parameter>, IParameters
	{
        #region Constructors and destructor
		public Parameters()
		{
		}
		#endregion

		/// <summary>
		/// These look up column definitions by string key. The keys must stay in step with the
		/// property names on Parameter, because renaming one side without the other breaks the
		/// lookup.
		/// </summary>
		public PropertyDef ParameterTypeID => PropertyDefs["ParameterTypeID"];

		public PropertyDef ParamType => PropertyDefs["ParamType"];

		public PropertyDef ParameterTypeName => PropertyDefs["ParameterTypeName"];

		public PropertyDef UID => PropertyDefs["UID"];

		public PropertyDef IsUnique => PropertyDefs["IsUnique"];

		public PropertyDef Comment => PropertyDefs["Comment"];

		public PropertyDef ParameterItems => PropertyDefs["ParameterItems"];

        #region 
		/// <summary>
		/// The statements are set after base.Created(), so they replace whatever the base class set
		/// up.
		/// </summary>
		protected override void Created()
		{
			base.Created();

			// This lists every column the object writes on insert. ParamType, ParameterTypeName
			// and ParameterItems are absent, so they are never stored from here.
			this.InsertSQL = "INSERT INTO Parameters\r\n(ID,  \r\nName, \r\nComment,  \r\nUID,  \r\nParameterTypeID,  \r\nCreationTime,  \r\nCreatorID, \r\nModificationTime, \r\nModifierID, \r\nOwnerID, \r\nOwnerDepartmentID,\r\nExtendedAttribute1,  \r\nExtendedAttribute2, \r\nExtendedAttribute3, \r\nExtendedAttribute4, \r\nExtendedAttribute5,  \r\nExtendedAttribute6, \r\nExtendedAttribute7, \r\nExtendedAttribute8, \r\nSYSCreationTime,\r\nTimestamp, \r\nSRCCode, \r\nSRCName,\r\nIsUnique) \r\nVALUES \r\n(@ID, \r\n@Name, \r\n@Comment,  \r\n@UID,  \r\n@ParameterTypeID,  \r\n@CreationTime,  \r\n@CreatorID, \r\n@ModificationTime, \r\n@ModifierID, \r\n@OwnerID, \r\n@OwnerDepartmentID,\r\n@ExtendedAttribute1, \r\n@ExtendedAttribute2,\r\n@ExtendedAttribute3, \r\n@ExtendedAttribute4, \r\n@ExtendedAttribute5, \r\n@ExtendedAttribute6,  \r\n@ExtendedAttribute7, \r\n@ExtendedAttribute8, \r\n@SYSCreationTime,\r\n@Timestamp, \r\n@SRCCode, \r\n@SRCName,\r\n@IsUnique)";
			// A row whose ModificationTime is later than the value loaded into
			// @_Old_ModificationTime raises an error instead of being overwritten. Matching on
			// @_Old_ID lets the ID itself change. The statement returns the new @Timestamp when a
			// row was updated and NULL when no row matched.
			this.UpdateSQL = "$SkipOptimisticConcurrencyCheck=1\r\n$SkipDisableCheckModified=1\r\n$SkipUpdateTimestamp=1\r\n\r\nBEGIN\r\nif exists(select null from Parameters where ID = @_Old_ID and ModificationTime > @_Old_ModificationTime)\r\nbegin\r\nraiserror(:HCcNXPgrgCTfClij2hQyQcsG5:0124)\r\nend\r\n\r\nUPDATE Parameters SET \r\nID =  @ID, \r\nName = @Name, \r\nComment = @Comment,  \r\nUID = @UID,  \r\nParameterTypeID = @ParameterTypeID,  \r\nCreationTime = @CreationTime,  \r\nCreatorID = @CreatorID, \r\nModificationTime = @ModificationTime, \r\nModifierID = @ModifierID, \r\nOwnerID = @OwnerID, \r\nOwnerDepartmentID = @OwnerDepartmentID, \r\nExtendedAttribute1 = @ExtendedAttribute1, \r\nExtendedAttribute2 = @ExtendedAttribute2,\r\nExtendedAttribute3 = @ExtendedAttribute3, \r\nExtendedAttribute4 = @ExtendedAttribute4, \r\nExtendedAttribute5 = @ExtendedAttribute5, \r\nExtendedAttribute6 = @ExtendedAttribute6,  \r\nExtendedAttribute7 = @ExtendedAttribute7, \r\nExtendedAttribute8 = @ExtendedAttribute8, \r\nSYSCreationTime = @SYSCreationTime,\r\nTimestamp = @Timestamp, \r\nSRCCode = @SRCCode, \r\nSRCName = @SRCName ,\r\nIsUnique = @IsUnique\r\n WHERE ID = @_Old_ID\r\nIF @@ROWCOUNT>0\r\nSELECT @Timestamp\r\nELSE\r\nSELECT NULL\r\nEND\r\n ";
		}
		#endregion
	}
}
