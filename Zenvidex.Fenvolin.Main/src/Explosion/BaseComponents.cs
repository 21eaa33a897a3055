/*
 * Gives typed, named access to the field definitions of a component list, one read-only property
 * per field, over the key-indexed PropertyDefs of DataObjectList<T>. No property stores anything:
 * each read goes back to PropertyDefs with a fixed string key. The string key, not the property
 * name, decides which definition comes back. Derived lists such as the one holding Component
 * records inherit these accessors unchanged.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main.Explosion
{
    /// <summary>
    /// T must derive from BaseComponent and have a public parameterless constructor, and Component
    /// meets both.
    /// </summary>
    internal abstract class BaseComponents<T> : DataObjectList<T> where T : BaseComponent, new()
    {     
        /// <summary>
        /// Every accessor below repeats this pattern: one indexer lookup per read, with no caching.
        /// A definition added to or replaced in PropertyDefs is therefore seen on the next read.
        /// </summary>
        public PropertyDef ID { get { return this.PropertyDefs["ID"]; } }
        public PropertyDef ParentID { get { return this.PropertyDefs["ParentID"]; } }
        public PropertyDef OwnerID { get { return this.PropertyDefs["OwnerID"]; } }
        public PropertyDef NomenclatureID { get { return this.PropertyDefs["NomenclatureID"]; } }
        public PropertyDef NomenclatureNotation { get { return this.PropertyDefs["NomenclatureNotation"]; } }
		public PropertyDef NomenclatureName { get { return this.PropertyDefs["NomenclatureName"]; } }
        public PropertyDef ImageIndex { get { return this.PropertyDefs["ImageIndex"]; } }
        public PropertyDef LinkTypeID { get { return this.PropertyDefs["LinkTypeID"]; } }
        public PropertyDef LinkTypeNotation { get { return this.PropertyDefs["LinkTypeNotation"]; } }
        public PropertyDef LinkTypeComment { get { return this.PropertyDefs["LinkTypeComment"]; } }
        public PropertyDef LinkTypeUID { get { return this.PropertyDefs["LinkTypeUID"]; } }
        public PropertyDef TreeLevel { get { return this.PropertyDefs["TreeLevel"]; } }
        public PropertyDef SortOrder { get { return this.PropertyDefs["SortOrder"]; } }
        public PropertyDef FullPath { get { return this.PropertyDefs["FullPath"]; } }        
        public PropertyDef Number { get { return this.PropertyDefs["Number"]; } }
        public PropertyDef Comment { get { return this.PropertyDefs["Comment"]; } }
        public PropertyDef Quantity { get { return this.PropertyDefs["Quantity"]; } }
        public PropertyDef MeasureID { get { return this.PropertyDefs["MeasureID"]; } }
        public PropertyDef MeasureNotation { get { return this.PropertyDefs["MeasureNotation"]; } }
        public PropertyDef MeasureName { get { return this.PropertyDefs["MeasureName"]; } }
        /// <summary>
        /// The key text here is CollectionId, which differs in case from the property name
        /// CollectionID. Searching for the key by the property name will miss it.
        /// </summary>
        public PropertyDef CollectionID { get { return this.PropertyDefs["CollectionId"]; } }
        public PropertyDef CollectionNotation { get { return this.PropertyDefs["CollectionNotation"]; } }
        public PropertyDef CollectionName { get { return this.PropertyDefs["CollectionName"]; } }
        /// <summary>
        /// The property name and its key are spelled differently here. Callers use
        /// OwnerNomeclatureID as it stands, while the lookup uses OwnerNomenclatureID.
        /// </summary>
        public PropertyDef OwnerNomeclatureID { get { return this.PropertyDefs["OwnerNomenclatureID"]; } }
        public PropertyDef OwnerNomenclatureNotation { get { return this.PropertyDefs["OwnerNomenclatureNotation"]; } }
        public PropertyDef OwnerNomenclatureName { get { return this.PropertyDefs["OwnerNomenclatureName"]; } }
    }
}
