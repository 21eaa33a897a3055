/*
 * Represents one row linking a detail form to a configuration, carrying the configuration's
 * notation, comment and personal flag alongside. The constructor creates each field object bound
 * to this row. The attributes give the data layer the column names, captions, key, owner and
 * lookup behaviour. Saved rows can be edited or deleted only when their ID is at or above a fixed
 * threshold.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false), Caption("Fenvolin_DetailFormConfigurations_DetailFormConfiguration")]
    public sealed class DetailFormConfiguration : DataObject, IDetailFormConfiguration
    {
        /// <summary>
        /// Each field is created once per row in the constructor, and the properties below always
        /// return these same instances.
        /// </summary>
        readonly IdentityFieldProperty identityField;
        readonly IdFieldProperty detailFormIdField;
        readonly LookupFieldProperty configIdField;
        readonly StringFieldProperty configNotationField;
        readonly StringFieldProperty configCommnetField;
        readonly BoolFieldProperty configIsPersonalField;

        public DetailFormConfiguration()
        {
            this.identityField = new IdentityFieldProperty(this);
            this.detailFormIdField = new IdFieldProperty(this);
            this.configIdField = new LookupFieldProperty(this);
            this.configNotationField = new StringFieldProperty(this);
            this.configCommnetField = new StringFieldProperty(this);
            this.configIsPersonalField = new BoolFieldProperty(this);
        }

        /// <summary>
        /// The key is required, and the Generator attribute names object_gen as its source.
        /// </summary>
        [FieldName("ID"), Caption("Fenvolin_IDSTRING"), ObjectType(SystemObjectTypes.NotObjects)]
        [IsRequired, IsKeyProperty, Description("Fenvolin_BaseObjectList_IdentifierDescription")]
		[PropertyRole(PropertyRole.ID)]
		[Generator("object_gen")]
        public IdentityFieldProperty ID
        {
            get { return this.identityField; }
        }
        
        [FieldName("DetailFormID"), Caption("Fenvolin_FormMapings_DetailFormIdentifier")
            , ObjectType(SystemObjectTypes.DetailForms), BindParam("@DetailFormID"), IsRequired, Description("Fenvolin_FormMapings_DetailFormIdentifier")]
        [PropertyRole(PropertyRole.OwnerID)]
        public IdFieldProperty DetailFormID
        {
            get { return this.detailFormIdField; }
        }

        /// <summary>
        /// The lookup lists Configurations and is required. FieldMapping pairs map configuration
        /// columns onto this row's fields. RefreshSQL reloads the configuration by ID, the notation
        /// is shown as its display text, and the field can be set both on insert and on edit.
        /// </summary>
        [FieldName("ConfigurationID"), Caption("Fenvolin_DetailForms_ConfigurationIdentifier"), Description("Fenvolin_DetailForms_ConfigurationIdentifier")
            , ObjectType(SystemObjectTypes.Configurations), BizObjectListType(typeof(Configurations)), IsRequired
            , FieldMapping("ConfigurationComment", "Comment"), FieldMapping("ConfigurationID", "ID"), FieldMapping("ConfigurationNotation", "Notation")
            , RefreshSQL("SELECT * FROM Views.Configurations WHERE ID = @ID"), DisplayProperty("ConfigurationNotation"), PropertyAccess(PropertyAccess.InsertEdit)]
        public LookupFieldProperty ConfigurationID
        {
            get { return this.configIdField; }
        }

        [FieldName("ConfigurationNotation"), Caption("Fenvolin_EmployeeConfigurations_ConfigurationNotation"), Description("Fenvolin_EmployeeConfigurations_ConfigurationNotation")]
        public StringFieldProperty ConfigurationNotation
        {
            get { return this.configNotationField; }
        }

        [FieldName("ConfigurationComment"), Caption("Fenvolin_EmployeeConfigurations_ConfigurationComment"), Description("Fenvolin_EmployeeConfigurations_ConfigurationComment")]
        public StringFieldProperty ConfigurationComment
        {
            get { return this.configCommnetField; }
        }

        /// <summary>
        /// New rows start as not personal.
        /// </summary>
        [FieldName("IsPersonalConfiguration"), Caption("Fenvolin_EmployeeConfigurations_IsPersonalConfiguration"), Description("Fenvolin_EmployeeConfigurations_IsPersonalConfiguration"), DefaultValue(false)]
        public BoolFieldProperty IsPersonalConfiguration
        {
            get { return this.configIsPersonalField; }
        }

        public override bool AllowEdit
        {
            get
            {
                // New rows follow the base rule whatever their ID.
                if (this.IsNewItem) return base.AllowEdit;
                // Saved rows need an ID of 100000 or more: ID 42 gives false, and ID 100250 gives
                // whatever the base AllowEdit returns.
                return (this.ID.AsLongInt >= 100000) && (base.AllowEdit);
            }
        }

        public override bool AllowDelete
        {
            get
            {
                // Uses the same threshold with the base AllowDelete value, but without the new-row
                // exception, so a new row whose ID is below 100000 reports false.
                return (this.ID.AsLongInt >= 100000) && (base.AllowDelete);
            }
        }
    }
}
