/*
 * Defines database-backed business objects and one serializable group. EmployeeConfigurations
 * builds its select from the EmployeeConfigurations view, narrowed by its EmployeeID and
 * ConfigurationID parameters when they are positive. The same parameters prefill new
 * EmployeeConfiguration rows and lock those fields against editing. FavoritesPageGroup is a plain
 * data contract holding a caption and an ordered list of command ids. FormMapping rows belong to a
 * detail form, and the owning FormMappings list supplies the choices for MasterParamName according
 * to ParamType.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using Zenvidex.Fenvolin.Data.Properties;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    #region EmployeeConfigurations class

	[ComVisible(false)]
    [Caption("Vogbit_EmployeeConfigurations_EmployeeConfiguration")]
	public sealed class EmployeeConfiguration : DataObject, IEmployeeConfiguration
	{
		/// <summary>
		/// Each field is a property object created once in the constructor and exposed read-only,
		/// so the same instance is returned on every access.
		/// </summary>
		private readonly IdentityFieldProperty id;                        private readonly LookupFieldProperty configurationId;
		private readonly StringFieldProperty configurationNotation;                        private readonly StringFieldProperty configurationComment;
		private readonly EmployeeLookupProperty employeeId;						private readonly StringFieldProperty employeeRegCode;
		private readonly StringFieldProperty employeeName;                        private readonly BoolFieldProperty isPersonalConfiguration; 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmployeeConfiguration()
		{
            // Every property is constructed with this object as its owner, which ties its value
            // and edit state to this row.
            id = new IdentityFieldProperty(this); employeeId = new EmployeeLookupProperty(this); configurationId = new LookupFieldProperty(this); configurationNotation = new StringFieldProperty(this); configurationComment = new StringFieldProperty(this); employeeRegCode = new StringFieldProperty(this); employeeName = new StringFieldProperty(this); isPersonalConfiguration = new BoolFieldProperty(this);
		}

        [ObjectType(SystemObjectTypes.NotObjects)][Generator("object_gen")][FieldName("ID")][PropertyRole(PropertyRole.ID)][IsRequired][Description("Vogbit_BaseObjectList_IdentifierDescription")][IsKeyProperty][Caption("Vogbit_IDSTRING")]
		public IdentityFieldProperty ID { [MethodImpl(MethodImplOptions.NoInlining)]get { return id; } }
		
		
		/// <summary>
		/// The FieldMapping attributes copy the chosen configuration's Notation, ID and Comment
		/// into ConfigurationNotation, ConfigurationID and ConfigurationComment. Insert-only access
		/// means the link can be chosen only while the row is being added.
		/// </summary>
		[FieldMapping("ConfigurationNotation", "Notation")][FieldMapping("ConfigurationID", "ID")][DisplayProperty("ConfigurationNotation")][RefreshSQL("SELECT * FROM Views.Configurations WHERE ID = @ID")][IsRequired][ObjectType(SystemObjectTypes.Configurations)][BizObjectListType(typeof(Configurations))][Caption("Vogbit_DetailForms_ConfigurationIdentifier")][FieldName("ConfigurationID")][FieldMapping("ConfigurationComment", "Comment")][Description("Vogbit_DetailForms_ConfigurationIdentifier")][PropertyAccess(PropertyAccess.Insert)]
		public LookupFieldProperty ConfigurationID { [MethodImpl(MethodImplOptions.NoInlining)]get { return configurationId; } }
		
		
		[Caption("Vogbit_EmployeeConfigurations_ConfigurationNotation")][Description("Vogbit_EmployeeConfigurations_ConfigurationNotation")][FieldName("ConfigurationNotation")]
		public StringFieldProperty ConfigurationNotation { [MethodImpl(MethodImplOptions.NoInlining)]get { return configurationNotation; } }
		
		
		[FieldName("ConfigurationComment")][Description("Vogbit_EmployeeConfigurations_ConfigurationComment")][Caption("Vogbit_EmployeeConfigurations_ConfigurationComment")]
		public StringFieldProperty ConfigurationComment { [MethodImpl(MethodImplOptions.NoInlining)]get { return configurationComment; } }
		
		
		/// <summary>
		/// Insert-only, so a saved row cannot be moved to another employee.
		/// </summary>
		[FieldName("EmployeeID")][PropertyAccess(PropertyAccess.Insert)][IsRequired][Caption("Vogbit_Security_EmployeeID")][Description("Vogbit_Security_EmployeeID")]
		public EmployeeLookupProperty EmployeeID { [MethodImpl(MethodImplOptions.NoInlining)]get { return employeeId; } }
		
		
		[Caption("Vogbit_Security_EmployeeRegCode")][Description("Vogbit_Security_EmployeeRegCode")][FieldName("EmployeeRegCode")]
		public StringFieldProperty EmployeeRegCode { [MethodImpl(MethodImplOptions.NoInlining)]get { return employeeRegCode; } }
		
		
		[Caption("Vogbit_Security_EmployeeName")][FieldName("EmployeeName")][IsRequired][Description("Vogbit_Security_EmployeeName")]
		public StringFieldProperty EmployeeName { [MethodImpl(MethodImplOptions.NoInlining)]get { return employeeName; } }
		
		
		[DefaultValue(false)][FieldName("IsPersonalConfiguration")][Description("Vogbit_EmployeeConfigurations_IsPersonalConfiguration")][Caption("Vogbit_EmployeeConfigurations_IsPersonalConfiguration")]
		public BoolFieldProperty IsPersonalConfiguration { [MethodImpl(MethodImplOptions.NoInlining)]get { return isPersonalConfiguration; } }
		
		
		/// <summary>
		/// A personal configuration is never editable. For example, ID 99999 gives false and ID
		/// 100000 falls through to the base rule.
		/// </summary>
		public override bool AllowEdit { [MethodImpl(MethodImplOptions.NoInlining)]get { if (IsPersonalConfiguration.AsBoolean) return false; if (ID.AsLongInt < 100000L) return false; return base.AllowEdit; } }

		/// <summary>
		/// Uses the same two refusals as AllowEdit before deferring to the base delete rule.
		/// </summary>
		public override bool AllowDelete { [MethodImpl(MethodImplOptions.NoInlining)]get { if (IsPersonalConfiguration.AsBoolean) return false; if (ID.AsLongInt < 100000L) return false; return base.AllowDelete; } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void InitializeInternal()
        {
            base.InitializeInternal();
            // Prefilling applies only to new rows, so loaded rows keep their stored values.
            if (IsNewItem)
            {
                // The list parameters default to -1, so only a positive value is copied. For
                // example, EmployeeID = 42 makes every new row start with EmployeeID 42.
                if (Owner.Params[@"EmployeeID"].AsLongInt > 0)
                {
                    EmployeeID.DirectValue = Owner.Params[@"EmployeeID"].AsLongInt;
                }

                if (Owner.Params[@"ConfigurationID"].AsLongInt > 0)
                {
                    ConfigurationID.DirectValue = Owner.Params[@"ConfigurationID"].AsLongInt;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            // A field that InitializeInternal prefilled from a positive list parameter is locked.
            // This keeps rows added through a filtered list inside that filter.
            if (prop == EmployeeID && Owner.Params[@"EmployeeID"].AsLongInt > 0)
            {
                return false;
            }

            if (prop == ConfigurationID && Owner.Params[@"ConfigurationID"].AsLongInt > 0)
            {
                return false;
            }

            return base.InternalPropAllowEdit(prop, allow);
        }
    }

	[ComVisible(false)]
	[Param("EmployeeID", ParamType.LongInt, -1)][Param("ConfigurationID", ParamType.LongInt, -1)]
    [Caption("Vogbit_EmployeeConfigurations_EmployeeConfigurations")]
	public sealed class EmployeeConfigurations : DataObjectList<EmployeeConfiguration>, IEmployeeConfigurations
	{
		/// <summary>
		/// Each definition is looked up by its field name in PropertyDefs and cast. The names must
		/// match the properties of EmployeeConfiguration, and a definition of another type raises
		/// InvalidCastException.
		/// </summary>
		public FieldPropertyDef ID { [MethodImpl(MethodImplOptions.NoInlining)]get { return ((FieldPropertyDef)PropertyDefs[@"ID"]); } } public FieldPropertyDef EmployeeID { [MethodImpl(MethodImplOptions.NoInlining)]get { return ((FieldPropertyDef)PropertyDefs[@"EmployeeID"]); } } public FieldPropertyDef ConfigurationID { [MethodImpl(MethodImplOptions.NoInlining)]get { return ((FieldPropertyDef)PropertyDefs[@"ConfigurationID"]); } } public FieldPropertyDef ConfigurationNotation { [MethodImpl(MethodImplOptions.NoInlining)]get { return ((FieldPropertyDef)PropertyDefs[@"ConfigurationNotation"]); } }
		public FieldPropertyDef ConfigurationComment { [MethodImpl(MethodImplOptions.NoInlining)]get { return ((FieldPropertyDef)PropertyDefs[@"ConfigurationComment"]); } } public FieldPropertyDef EmployeeRegCode { [MethodImpl(MethodImplOptions.NoInlining)]get { return ((FieldPropertyDef)PropertyDefs[@"EmployeeRegCode"]); } } public FieldPropertyDef EmployeeName { [MethodImpl(MethodImplOptions.NoInlining)]get { return ((FieldPropertyDef)PropertyDefs[@"EmployeeName"]); } }
		public FieldPropertyDef IsPersonalConfiguration { [MethodImpl(MethodImplOptions.NoInlining)]get { return ((FieldPropertyDef)PropertyDefs[@"IsPersonalConfiguration"]); } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			base.Created();
            // Both statements are cleared after base.Created, so they replace anything the base
            // class set up.
            InsertSQL		= @"";
            DeleteSQL       = @"";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();
            SelectSqlQuery = null;

			SelectQuery selectQuery = SelectSqlQuery.CreateQuery();
			SelectSqlQuery.Add(selectQuery);

			// The view is registered under the alias "View", and the refresh query below finds it
			// by that alias.
			Zenvidex.Fenvolin.QB.Schema.Views.EmployeeConfigurations view = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.EmployeeConfigurations>(@"View");
			
			// Every view column is selected, so the view's columns supply all the fields declared
			// on EmployeeConfiguration.
			selectQuery.Columns.AddAllColumns(view);
			// The clone is taken before the employee and configuration filters are added, so
			// refreshing a row matches on ID alone. That row is found even if it no longer fits
			// the list filter.
			SqlQuery refreshQuery = SelectSqlQuery.Clone();
			QueryParameter idParam = refreshQuery.Parameters.Add(@"ID", PropertyType.Identifier);
			refreshQuery.FirstQuery.Where.EqualTo(refreshQuery.FirstQuery.From[@"View"].Columns[@"ID"], idParam);
			RefreshSqlQuery = refreshQuery;

			// Each filter is added only when its parameter is positive. With the default -1 on
			// both, the list returns every row of the view.
			if (Params[@"EmployeeID"].AsLongInt > 0) selectQuery.Where.EqualTo(view.EmployeeID, SelectSqlQuery.Parameters.Add(@"EmployeeID", PropertyType.LongInt)); if (Params[@"ConfigurationID"].AsLongInt > 0) selectQuery.Where.EqualTo(view.ConfigurationID, SelectSqlQuery.Parameters.Add(@"ConfigurationID", PropertyType.LongInt));}
	}
    #endregion

    #region FavoritesPageGroup class

    [DataContract]
    sealed public class FavoritesPageGroup
    {
        /// <summary>
        /// Commands starts as an empty collection. Callers add to it and never replace it, because
        /// the property has no public setter.
        /// </summary>
        public FavoritesPageGroup(Guid id, String caption)
        {
            Id = id;
            Caption = caption;
            Commands = new Collection<Guid>();
        }
        /// <summary>
        /// The id can be set only here or by the serializer, while Caption stays writable for
        /// renaming a page.
        /// </summary>
        [DataMember]
        public Guid Id { get; private set; }
        [DataMember]
        public String Caption { get; set; }
        /// <summary>
        /// Collection&lt;Guid&gt; keeps insertion order and allows the same command id more than
        /// once.
        /// </summary>
        [DataMember]
        public ICollection<Guid> Commands { get; private set; }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            Commands = new Collection<Guid>();
        }
    }
    #endregion

    #region FormMapings class

    [Caption("Vogbit_FormMapings_FormFieldsMaping")]
    [ComVisible(false)]
	public sealed class FormMapping : DataObject, IFormMapping
	{
		private readonly IdFieldProperty id;
		private readonly IdFieldProperty detailFormId;
		private readonly StringListFieldProperty masterParamName;
		private readonly StringFieldProperty detailParamName;
		private readonly PropertyTypeFieldProperty paramType;
		private readonly PropertyRoleFieldProperty propertyRole;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FormMapping()
		{
            id = new IdFieldProperty(this); detailFormId = new IdFieldProperty(this); masterParamName = new StringListFieldProperty(this); detailParamName = new StringFieldProperty(this); paramType = new PropertyTypeFieldProperty(this); propertyRole = new PropertyRoleFieldProperty(this);
		}

        [ObjectType(SystemObjectTypes.NotObjects)][Generator("object_gen")][FieldName("ID")][PropertyRole(Data.PropertyRole.ID)][IsRequired][Description("Vogbit_BaseObjectList_IdentifierDescription")][IsKeyProperty][Caption("Vogbit_IDSTRING")]
		public IdFieldProperty ID { [MethodImpl(MethodImplOptions.NoInlining)]get { return id; } }
		
		
		[ObjectType(SystemObjectTypes.DetailForms)][IsRequired][Description("Vogbit_FormMapings_DetailFormIdentifier")][Caption("Vogbit_FormMapings_DetailFormIdentifier")][FieldName("DetailFormID")][PropertyRole(Data.PropertyRole.OwnerID)][BindParam("@DetailFormID")]
		public IdFieldProperty DetailFormID { [MethodImpl(MethodImplOptions.NoInlining)]get { return detailFormId; } }
		
		
		/// <summary>
		/// Editable on insert and edit. Its allowed values come from InternalGetKeyValueList rather
		/// than a fixed list.
		/// </summary>
		[Caption("Vogbit_FormMapings_MasterParamName")][FieldName("MasterParamName")][PropertyAccess(PropertyAccess.InsertEdit)][Description("Vogbit_FormMapings_MasterParamName")]
		public StringListFieldProperty MasterParamName { [MethodImpl(MethodImplOptions.NoInlining)]get { return masterParamName; } }
		
		
		/// <summary>
		/// Insert-only. The detail parameter name and its type are fixed once the row exists.
		/// </summary>
		[IsRequired][FieldName("DetailParamName")][Description("Vogbit_FormMapings_DetailParamName")][Caption("Vogbit_FormMapings_DetailParamName")][PropertyAccess(PropertyAccess.Insert)]
		public StringFieldProperty DetailParamName { [MethodImpl(MethodImplOptions.NoInlining)]get { return detailParamName; } }
		
		
		[FieldName("ParamType")][Caption("Vogbit_ObjectParameters_ParamType")][Description("Vogbit_ObjectParameters_ParamType")][IsRequired][PropertyAccess(PropertyAccess.Insert)]
		public PropertyTypeFieldProperty ParamType { [MethodImpl(MethodImplOptions.NoInlining)]get { return paramType; } }
		
		
		[FieldName("PropertyRole")][Description("Vogbit_FormMapings_PropertyRole")][Caption("Vogbit_FormMapings_PropertyRole")][PropertyAccess(PropertyAccess.InsertEdit)]
		public PropertyRoleFieldProperty PropertyRole { [MethodImpl(MethodImplOptions.NoInlining)]get { return propertyRole; } }
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override KeyValueList InternalGetKeyValueList(Property prop, KeyValueList keyValueItems)
		{
			// Only MasterParamName gets a computed value list. Int32.Parse throws FormatException
			// when ParamType's field value is not an integer, and the cast throws
			// InvalidCastException when Owner is not a FormMappings.
			if (prop == MasterParamName)
			{
				return ((FormMappings)Owner).ValueList(Int32.Parse(this.ParamType.FieldValue));
			}
		    // All other properties keep the list that was passed in.
		    return keyValueItems;
		}

		/// <summary>
		/// New rows skip the ID threshold and use only the base rule. A saved row needs an ID of
		/// 100000 or more, so ID 99999 is never editable.
		/// </summary>
		public override bool AllowEdit { [MethodImpl(MethodImplOptions.NoInlining)]get { if (IsNewItem) return base.AllowEdit; else return (ID.AsLongInt >= 100000L) && base.AllowEdit; } }

		/// <summary>
		/// No exception for new rows here: deletion needs an ID of 100000 or more together with
		/// base.AllowDelete.
		/// </summary>
		public override bool AllowDelete { [MethodImpl(MethodImplOptions.NoInlining)]get { return (ID.AsLongInt >= 100000L) && base.AllowDelete; } }
	}
    #endregion
}
