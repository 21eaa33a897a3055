/*
 * Defines the shared shape of lists of production order step rows. After the base list is created,
 * it sets the statement that deletes step rows. Every field accessor looks its definition up by
 * name in the inherited PropertyDefs table and casts it to FieldPropertyDef. This class only reads
 * definitions, so each name used here must already be registered in PropertyDefs when an accessor
 * is called. Subclasses supply the concrete step item type.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data {
  /// <summary>
  /// Generic over the step item type. BaseStep bounds which items the list can hold, and the new()
  /// constraint lets code in the list hierarchy construct empty items.
  /// </summary>
  [ComVisible(false)]
  public abstract class BaseSteps<T>: BaseObjectList<T>, IBaseSteps
    where T: BaseStep, new() {
        
    /// <summary>
    /// Runs the base setup first and assigns DeleteSQL afterwards, so this statement replaces any
    /// delete text the base may have set instead of being overwritten by it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] protected override void Created() {
      base.Created();
      DeleteSQL = "delete from Vogbit_Production_OrderSteps where /*ID*/TaskID = @ID";
    }

    

    
    /// <summary>
    /// Each accessor does a fresh lookup on every call and caches nothing. The key string is the
    /// only link between accessor and definition, so it must match the registered name exactly. An
    /// entry of another PropertyDef type makes the cast throw InvalidCastException.
    /// </summary>
    public FieldPropertyDef TaskID {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["TaskID"];
      }
    }
    
    public FieldPropertyDef SortOrder {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["SortOrder"];
      }
    }
    
    public FieldPropertyDef ComponentID {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["ComponentID"];
      }
    }
    
    public FieldPropertyDef CollectionID {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["CollectionID"];
      }
    }
    
    /// <summary>
    /// The Notation and Name accessors are separate entries from CollectionID, so each must be
    /// registered under its own key. The link type, component nomenclature, component measure and
    /// nomenclature groups below follow the same pattern.
    /// </summary>
    public FieldPropertyDef CollectionNotation {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["CollectionNotation"];
      }
    }
    
    public FieldPropertyDef CollectionName {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["CollectionName"];
      }
    }
    
    public FieldPropertyDef LinkTypeID {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["LinkTypeID"];
      }
    }
    
    public FieldPropertyDef LinkTypeNotation {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["LinkTypeNotation"];
      }
    }
    
    public FieldPropertyDef ComponentNomenclatureID {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["ComponentNomenclatureID"];
      }
    }
    
    public FieldPropertyDef ComponentNomenclatureNotation {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["ComponentNomenclatureNotation"];
      }
    }
    
    public FieldPropertyDef ComponentNomenclatureName {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["ComponentNomenclatureName"];
      }
    }
    
    public FieldPropertyDef ComponentMeasureID {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["ComponentMeasureID"];
      }
    }
    
    public FieldPropertyDef ComponentMeasureNotation {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["ComponentMeasureNotation"];
      }
    }
    
    public FieldPropertyDef ComponentMeasureName {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["ComponentMeasureName"];
      }
    }
    
    /// <summary>
    /// ComponentQuantity and ComponentNumber sit beside the component fields, while StepQuantity
    /// further down pairs with the step measure fields. The two quantities are distinct
    /// definitions.
    /// </summary>
    public FieldPropertyDef ComponentQuantity {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["ComponentQuantity"];
      }
    }
    
    public FieldPropertyDef ComponentNumber {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["ComponentNumber"];
      }
    }
    
    public FieldPropertyDef NomenclatureID {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["NomenclatureID"];
      }
    }
    
    public FieldPropertyDef NomenclatureNotation {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["NomenclatureNotation"];
      }
    }
    
    public FieldPropertyDef NomenclatureName {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["NomenclatureName"];
      }
    }
    
    public FieldPropertyDef StepMeasureID {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["StepMeasureID"];
      }
    }
    
    public FieldPropertyDef StepMeasureNotation {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["StepMeasureNotation"];
      }
    }
    
    public FieldPropertyDef StepQuantity {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["StepQuantity"];
      }
    }
    
    /// <summary>
    /// The batch and serial number groups each pair an ID with display values. Only their
    /// definitions are exposed here, not row values.
    /// </summary>
    public FieldPropertyDef NomenclatureBatchID {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["NomenclatureBatchID"];
      }
    }
    
    public FieldPropertyDef NomenclatureBatchNumber {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["NomenclatureBatchNumber"];
      }
    }
    
    public FieldPropertyDef NomenclatureBatchComment {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["NomenclatureBatchComment"];
      }
    }
    
    public FieldPropertyDef SerialNumberID {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["SerialNumberID"];
      }
    }
    
    public FieldPropertyDef SerialNumber {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["SerialNumber"];
      }
    }
    
    public FieldPropertyDef SerialNumberComment {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["SerialNumberComment"];
      }
    }
    
    public FieldPropertyDef Comment {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["Comment"];
      }
    }
    
    /// <summary>
    /// StartDate and FinishDate are returned like every other definition. No ordering rule between
    /// them is checked in this class.
    /// </summary>
    public FieldPropertyDef StartDate {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["StartDate"];
      }
    }
    
    public FieldPropertyDef FinishDate {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["FinishDate"];
      }
    }
    
    public FieldPropertyDef StepType {
      [MethodImpl(MethodImplOptions.NoInlining)] get {
        return (FieldPropertyDef)PropertyDefs["StepType"];
      }
    }
        /// <summary>
        /// Protected and empty. Because the class is abstract, only subclasses call this
        /// constructor, and all setup happens later in Created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseSteps() {
    }

  }

  
}
