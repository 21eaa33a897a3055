/*
 * Describes one finished material record attached to a planned material resource, in the same
 * shape as the labour item. It has two owned link properties, attributes that drive binding and
 * lookup, and an edit rule that leaves only the links editable. Its lookup copies quantity,
 * measure, nomenclature, component, link type, serial number and batch values from the chosen
 * finished material record. That record's ID becomes FinishedMaterialResourceID.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Linq;

using System.ComponentModel;

using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data {
  [Caption("Vogbit_MaterialResources_DependentFinishedMaterialResourceCaption")]
  [ComVisible(false)]
  public class DependentFinishedMaterialResource: BaseMaterialResource, IDependentFinishedMaterialResource {
    /// <summary>
    /// Created once per item with this item as owner. The fields are readonly, so the properties
    /// returned by the getters never change.
    /// </summary>
    private readonly IdFieldProperty plannedMaterialResourceID;
    private readonly LookupFieldProperty finishedMaterialResourceID;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DependentFinishedMaterialResource() {
      plannedMaterialResourceID = new IdFieldProperty(this);
      finishedMaterialResourceID = new LookupFieldProperty(this);
    }

    
    /// <summary>
    /// Overridden only for attributes. Unlike the labour item, the key's object type here is
    /// LinkedMaterialResources rather than the planned type.
    /// </summary>
    [FieldName("ID")]
    [Description("Vogbit_BaseObjectList_IdentifierDescription")]
    [IsKeyProperty]
    [Caption("Vogbit_IDSTRING")]
    [Generator("object_gen")]
    [ObjectType(SystemObjectTypes.LinkedMaterialResources)]
    [PropertyRole(PropertyRole.ID)]
    [IsRequired]
    public override IdFieldProperty ID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return base.ID;
      }
    }


    [FieldName("PlannedMaterialResourceID")]
    [Caption("Vogbit_MaterialResources_MaterialResourceIdentifiedDescription")]
    [ObjectType(SystemObjectTypes.PlannedMaterialResources)]
    [IsRequired]
    [BindParam("@PlannedMaterialResourceID")]
    public IdFieldProperty PlannedMaterialResourceID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return plannedMaterialResourceID;
      }
    }


    [QuickMode(QuickModeType.Never)]
    [PropertyAccess(PropertyAccess.Insert)]
    [FieldMapping("SortOrder", "SortOrder")]
    [FieldMapping("Quantity", "Quantity")]
    [FieldMapping("MeasureID", "MeasureID")]
    [FieldMapping("MeasureNotation", "MeasureNotation")]
    [FieldMapping("NomenclatureID", "NomenclatureID")]
    [FieldMapping("NomenclatureNotation", "NomenclatureNotation")]
    [FieldMapping("NomenclatureName", "NomenclatureName")]
    [FieldMapping("ComponentQuantity", "ComponentQuantity")]
    [FieldMapping("ComponentNumber", "ComponentNumber")]
    [FieldMapping("LinkTypeID", "LinkTypeID")]
    [FieldMapping("LinkTypeNotation", "LinkTypeNotation")]
    [FieldMapping("LinkTypeComment", "LinkTypeComment")]
    [FieldMapping("LinkTypeUID", "LinkTypeUID")]
    [FieldMapping("SerialNumberID", "SerialNumberID")]
    [FieldMapping("SerialNumber", "SerialNumber")]
    [FieldMapping("SerialNumberComment", "SerialNumberComment")]
    [FieldMapping("NomenclatureBatchID", "NomenclatureBatchID")]
    [FieldMapping("NomenclatureBatchNumber", "NomenclatureBatchNumber")]
    [FieldMapping("NomenclatureBatchComment", "NomenclatureBatchComment")]
    [FieldMapping("ObjectID", "ObjectID")]
    [FieldMapping("FinishedMaterialResourceID", "ID")]
    [FieldName("FinishedMaterialResourceID")]
    [Caption("Vogbit_MaterialResources_FinishedMaterialResourceIdentified")]
    [DisplayProperty("NomenclatureNotation")]
    [BizObjectListType(typeof(FinishedMaterialResources))]
    [ObjectType(SystemObjectTypes.FinishedMaterialResources)]
    [RefreshSQL("select * from Views.FinishedMaterialResources where ID = @ID")]
    [IsRequired]
    public LookupFieldProperty FinishedMaterialResourceID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return finishedMaterialResourceID;
      }
    }



    [FieldName("ObjectID")]
    [Caption("Vogbit_ObjectID")]
    [ObjectType(SystemObjectTypes.Objects)]
    [PropertyRole(PropertyRole.OwnerID)]
    [IsRequired]
    public override IdFieldProperty ObjectID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return base.ObjectID;
      }
    }

    /// <summary>
    /// True only for the two link properties, and only if the base agrees. Any other property, for
    /// example Quantity, is read-only here even though the mappings fill it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override bool InternalPropAllowEdit(Property prop, bool allow) {
      return (prop == this.PlannedMaterialResourceID || prop == this.FinishedMaterialResourceID)
           && base.InternalPropAllowEdit(prop, allow);
    }
 
  }

  
}
