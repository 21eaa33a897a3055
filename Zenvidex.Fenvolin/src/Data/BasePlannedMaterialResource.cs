/*
 * Single record that links a finished material resource to the planned material resource it
 * fulfils. The constructor creates the two link fields owned by this record. The planned link is a
 * lookup into the PlannedMaterialResources list. When a row is picked, its nomenclature, quantity,
 * measure, batch, serial number and link-type values are copied into the same-named fields here.
 * InternalPropAllowEdit narrows editing so only the two link fields can ever be editable, and only
 * where the base rule also allows it.
 */
using System.ComponentModel;


// ReSharper disable once CheckNamespace
namespace Zenvidex.Fenvolin.Data {
    /// <summary>
    /// Базовый тип, описывающий &lt;&lt;Связанный объект&gt;&gt;.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [Caption("Fenvolin_MaterialResources_BasePlannedMaterialResourceCaption")]
    public class BasePlannedMaterialResource : BaseMaterialResource, IBasePlannedMaterialResource {
		#region Constructors
		
		public BasePlannedMaterialResource() {
			// Each field is created once per record with this record as owner and kept in a
			// readonly field, so the property always returns the same instance.
			// InternalPropAllowEdit depends on that identity.
			__FinishedMaterialResourceID = new IdFieldProperty(this);
			__PlannedMaterialResourceID = new LookupFieldProperty(this);
		}
		#endregion

		#region Private fields

		private readonly IdFieldProperty __FinishedMaterialResourceID;
		private readonly LookupFieldProperty __PlannedMaterialResourceID;
		#endregion

		#region Public properties

        /// <summary>
        /// [--metadoc--]
        /// Идентификатор
        /// </summary>
        [IsRequired()]
        [FieldName("ID")]
        [Caption("Fenvolin_IDSTRING")]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        [Generator("object_gen")]
        [ObjectType(SystemObjectTypes.LinkedMaterialResources)]
        [PropertyRole(PropertyRole.ID)]
        [IsKeyProperty()]
        public override IdFieldProperty ID
        {
            // The override only adds metadata over the base value: the record ID is required, is
            // the key, comes from the object_gen generator and is typed as a linked material
            // resource.
            [System.Diagnostics.DebuggerStepThrough()]
            [System.Diagnostics.DebuggerHidden()]
            [System.Diagnostics.DebuggerNonUserCode()]
                get {return base.ID;}
        }

        /// <summary>
        /// [--metadoc--]
        /// Завершенный материальный ресурс
        /// </summary>
        [ObjectType(SystemObjectTypes.FinishedMaterialResources)]
        [FieldName("FinishedMaterialResourceID")]
        [BindParam("@FinishedMaterialResourceID")]
        [Caption("Fenvolin_MaterialResources_FinishedMaterialResourceIdentified")]
        [IsRequired()]
        public IdFieldProperty FinishedMaterialResourceID
        {
            // The BindParam name matches the FinishedMaterialResourceID owner parameter that the
            // list declares and filters on.
            [System.Diagnostics.DebuggerStepThrough()]
            [System.Diagnostics.DebuggerHidden()]
            [System.Diagnostics.DebuggerNonUserCode()]
                get {return __FinishedMaterialResourceID;}
        }

        /// <summary>
        /// [--metadoc--]
        /// Планируемый материальный ресурс
        /// </summary>
        [FieldName("PlannedMaterialResourceID")]
        [ObjectType(SystemObjectTypes.PlannedMaterialResources)]
        [RefreshSQL("select * from Views.PlannedMaterialResources where ID = @ID")]
        [FieldMapping("NomenclatureID", "NomenclatureID")]
        [FieldMapping("MeasureNotation", "MeasureNotation")]
        [FieldMapping("Quantity", "Quantity")]
        [FieldMapping("SerialNumber", "SerialNumber")]
        [FieldMapping("MeasureID", "MeasureID")]
        [FieldMapping("ComponentNumber", "ComponentNumber")]
        [FieldMapping("NomenclatureBatchID", "NomenclatureBatchID")]
        [FieldMapping("NomenclatureBatchNumber", "NomenclatureBatchNumber")]
        [FieldMapping("SortOrder", "SortOrder")]
        [FieldMapping("ComponentQuantity", "ComponentQuantity")]
        [FieldMapping("NomenclatureBatchComment", "NomenclatureBatchComment")]
        [FieldMapping("SerialNumberComment", "SerialNumberComment")]
        [FieldMapping("LinkTypeID", "LinkTypeID")]
        [FieldMapping("LinkTypeNotation", "LinkTypeNotation")]
        [FieldMapping("SerialNumberID", "SerialNumberID")]
        [FieldMapping("LinkTypeComment", "LinkTypeComment")]
        [Caption("Fenvolin_MaterialResources_MaterialResourceIdentifiedDescription")]
        [FieldMapping("NomenclatureNotation", "NomenclatureNotation")]
        [FieldMapping("ObjectID", "ObjectID")]
        [BizObjectListType(typeof(PlannedMaterialResources))]
        [FieldMapping("NomenclatureName", "NomenclatureName")]
        [FieldMapping("LinkTypeUID", "LinkTypeUID")]
        [DisplayProperty("NomenclatureNotation")]
        [FieldMapping("PlannedMaterialResourceID", "ID")]
        [PropertyAccess(PropertyAccess.Insert)]
        [QuickMode(QuickModeType.Never)]
        [IsRequired()]
        public LookupFieldProperty PlannedMaterialResourceID
        {
            // Access is limited to Insert and quick mode is never used. The mapping of
            // PlannedMaterialResourceID to ID stores the picked row's ID in this field, and
            // NomenclatureNotation is what is displayed. The picked row is read again by ID
            // through the RefreshSQL query.
            [System.Diagnostics.DebuggerStepThrough()]
            [System.Diagnostics.DebuggerHidden()]
            [System.Diagnostics.DebuggerNonUserCode()]
                get {return __PlannedMaterialResourceID;}
        }
        /// <summary>
        /// [--metadoc--]
        /// Идентификатор объекта
        /// </summary>
        [ObjectType(SystemObjectTypes.Objects)]
        [PropertyRole(PropertyRole.OwnerID)]
        [FieldName("ObjectID")]
        [Caption("Fenvolin_ObjectID")]
        [IsRequired()]
        public override IdFieldProperty ObjectID
        {
            // ObjectID plays the owner role for this record and is required; the getter returns
            // the base value unchanged.
            [System.Diagnostics.DebuggerStepThrough()]
            [System.Diagnostics.DebuggerHidden()]
            [System.Diagnostics.DebuggerNonUserCode()]
                get {return base.ObjectID;}
        }

		#endregion

		[System.Diagnostics.DebuggerStepThrough()]
		[System.Diagnostics.DebuggerHidden()]
		[System.Diagnostics.DebuggerNonUserCode()]
		protected internal override bool InternalPropAllowEdit(Property prop, bool allow) {
		    // Example: for ObjectID both reference checks fail, so the method returns false
		    // whatever allow is. For FinishedMaterialResourceID the base rule decides.
		    return (ReferenceEquals(prop, this.PlannedMaterialResourceID) || ReferenceEquals(prop, this.FinishedMaterialResourceID)) && base.InternalPropAllowEdit(prop, allow);
		}
    }
}
