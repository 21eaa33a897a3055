/*
 * Holds the generic list base for calculated documents, together with a set of lookup and
 * enumerated field classes. The list exposes one column definition per document field, each
 * fetched from its property definitions by column name, plus an add-new flag reachable only
 * through an internal interface. Each lookup class carries no logic beyond its constructor: its
 * attributes alone give the list class, object type, prefix, display column, field mappings and
 * refresh query. The macro event type field converts between stored integer keys and the captions
 * attached to them.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using System.CodeDom.Compiler;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Tools;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// T must derive from CalculatedDocumentBase and have a parameterless constructor. Each getter
    /// indexes PropertyDefs with the same string as the matching FieldName attribute on the item
    /// class, so renaming a column on one side requires the same change on the other.
    /// </summary>
    [ComVisible(false)]
    public abstract class CalculatedDocumentsBase<T> : MultiArrangedObjects<T>, ICalculatedDocumentsBase, ICalculatedDocumentsInternalBase where T : CalculatedDocumentBase, new() {
        /// <summary>
        /// Defaults to false and is read or written only through ICalculatedDocumentsInternalBase,
        /// so callers must go through that interface.
        /// </summary>
        private bool addNewDoc;
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected CalculatedDocumentsBase()
        {
        }
        
        public PropertyDef Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["Comment"];
            }
        }
        
        public PropertyDef Number
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["Number"];
            }
        }
        
        public PropertyDef Date
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["Date"];
            }
        }
        
        public PropertyDef IsAccepted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["IsAccepted"];
            }
        }
        
        public PropertyDef LinkTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["LinkTypeID"];
            }
        }
        
        public PropertyDef LinkTypeNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["LinkTypeNotation"];
            }
        }
        
        public PropertyDef CounteragentType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["CounteragentType"];
            }
        }
        
        public PropertyDef CounteragentID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["CounteragentID"];
            }
        }
        
        public PropertyDef CounteragentNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["CounteragentNotation"];
            }
        }
        
        public PropertyDef CounteragentName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["CounteragentName"];
            }
        }
        
        public PropertyDef Sum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["Sum"];
            }
        }
        
        public PropertyDef StatusID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["StatusID"];
            }
        }
        
        public PropertyDef StatusNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["StatusNotation"];
            }
        }
        
        public PropertyDef StatusName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["StatusName"];
            }
        }
        
        public PropertyDef StatusUID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PropertyDefs["StatusUID"];
            }
        }
        
        /// <summary>
        /// An explicit interface implementation, which keeps the flag off the public surface of the
        /// list class.
        /// </summary>
        bool ICalculatedDocumentsInternalBase.AddNewDoc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.addNewDoc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.addNewDoc = value;
            }
        }
    }
    
    /// <summary>
    /// A lookup to component collections that shows Name and copies ID, Notation, Number, Name and
    /// Comment from the row that RefreshSQL reloads by ID.
    /// </summary>
    [ComVisible(false)]
    [Zenvidex.Fenvolin.Data.ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.ComponentCollections)]
    [Zenvidex.Fenvolin.Data.BizObjectListType(typeof(Zenvidex.Fenvolin.Data.ComponentCollections))]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("ID", "ID")]
    [Zenvidex.Fenvolin.Data.Prefix("Collection")]
    [Zenvidex.Fenvolin.Data.DisplayProperty("Name")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Notation", "Notation")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Number", "Number")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Name", "Name")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Comment", "Comment")]
    [Zenvidex.Fenvolin.Data.RefreshSQL("SELECT * FROM Views.ComponentCollections WHERE ID = @ID")]
    public sealed class ComponentCollectionLookupProperty : LookupFieldProperty {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ComponentCollectionLookupProperty(BizObject item) : 
                base(item)
        {
        }
    }
    
    /// <summary>
    /// Unlike the other lookups, this class is not sealed and declares no object type or list type.
    /// Three of its mappings pass a third argument of false, which the ID mapping does not.
    /// </summary>
    [ComVisible(false)]
    [Zenvidex.Fenvolin.Data.Prefix("DetailType")]
    [Zenvidex.Fenvolin.Data.DisplayProperty("Notation")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("ID", "ID")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Notation", "Notation", false)]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("InternalName", "InternalName", false)]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Comment", "Comment", false)]
    [Zenvidex.Fenvolin.Data.RefreshSQL("SELECT * FROM Views.DetailTypes WHERE ID = @ID")]
    public class DetailTypeLookupProperty : LookupFieldProperty {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DetailTypeLookupProperty(BizObject item) : 
                base(item)
        {
        }
    }
    
    /// <summary>
    /// A lookup to divisions that displays Name and copies ID, Notation and Name from the divisions
    /// view row with the chosen ID.
    /// </summary>
    [ComVisible(false)]
    [Zenvidex.Fenvolin.Data.ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.Divisions)]
    [Zenvidex.Fenvolin.Data.BizObjectListType(typeof(Zenvidex.Fenvolin.Data.Divisions))]
    [Zenvidex.Fenvolin.Data.Prefix("Division")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("ID", "ID")]
    [Zenvidex.Fenvolin.Data.DisplayProperty("Name")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Notation", "Notation")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Name", "Name")]
    [Zenvidex.Fenvolin.Data.RefreshSQL("SELECT * FROM Views.Divisions WHERE ID = @ID")]
    public sealed class DivisionLookupProperty : LookupFieldProperty {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DivisionLookupProperty(BizObject item) : 
                base(item)
        {
        }
    }
    
    /// <summary>
    /// The refresh query selects only ID and Name, exactly the two columns mapped here, so any
    /// mapping added later also needs that column in the query.
    /// </summary>
    [ComVisible(false)]
    [Zenvidex.Fenvolin.Data.ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.Folders)]
    [Zenvidex.Fenvolin.Data.BizObjectListType(typeof(Zenvidex.Fenvolin.Data.Folders))]
    [Zenvidex.Fenvolin.Data.Prefix("Folder")]
    [Zenvidex.Fenvolin.Data.DisplayProperty("Name")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("ID", "ID")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Name", "Name")]
    [Zenvidex.Fenvolin.Data.RefreshSQL("select ID,Name from Views.Folders where ID=@ID")]
    public sealed class FolderLookupProperty : LookupFieldProperty {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FolderLookupProperty(BizObject item) : 
                base(item)
        {
        }
    }
    
    /// <summary>
    /// Used as the type of CalculatedDocumentBase.LinkTypeID. It displays Notation and also copies
    /// UID, alongside ID, Notation and Name, from the link types view.
    /// </summary>
    [ComVisible(false)]
    [Zenvidex.Fenvolin.Data.ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.LinkTypes)]
    [Zenvidex.Fenvolin.Data.BizObjectListType(typeof(Zenvidex.Fenvolin.Data.LinkTypes))]
    [Zenvidex.Fenvolin.Data.Prefix("LinkType")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("ID", "ID")]
    [Zenvidex.Fenvolin.Data.DisplayProperty("Notation")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Notation", "Notation")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Name", "Name")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("UID", "UID")]
    [Zenvidex.Fenvolin.Data.RefreshSQL("SELECT * FROM Views.LinkTypes WHERE ID = @ID")]
    public sealed class LinkTypeLookupProperty : LookupFieldProperty {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LinkTypeLookupProperty(BizObject item) : 
                base(item)
        {
        }
    }
    
    /// <summary>
    /// Each attribute pairs an integer key with a caption string. The attributes are not listed in
    /// key order, so lookups go by key, not by position.
    /// </summary>
    [Zenvidex.Fenvolin.Data.KeyValueItems(3, "Vogbit_EventType_Opening")]
    [Zenvidex.Fenvolin.Data.KeyValueItems(4, "Vogbit_EventType_Open")]
    [Zenvidex.Fenvolin.Data.KeyValueItems(9, "Vogbit_EventType_Deleting")]
    [Zenvidex.Fenvolin.Data.KeyValueItems(8, "Vogbit_EventType_Saved")]
    [Zenvidex.Fenvolin.Data.KeyValueItems(1, "Vogbit_EventType_Preparing")]
    [Zenvidex.Fenvolin.Data.KeyValueItems(2, "Vogbit_EventTypel_Prepared")]
    [Zenvidex.Fenvolin.Data.KeyValueItems(6, "Vogbit_EventType_Closed")]
    [Zenvidex.Fenvolin.Data.KeyValueItems(80, "Vogbit_EventType_AddViewerSource")]
    [Zenvidex.Fenvolin.Data.KeyValueItems(7, "Vogbit_EventType_Saving")]
    [Zenvidex.Fenvolin.Data.KeyValueItems(10, "Vogbit_EventType_Deleted")]
    [Zenvidex.Fenvolin.Data.KeyValueItems(5, "Vogbit_EventType_Closing")]
    public sealed class MacroEventTypeProperty : IntFieldProperty {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MacroEventTypeProperty(BizObject owner) : 
                base(owner)
        {
        }
        
        /// <summary>
        /// The getter returns the caption stored for the current Value when that key exists, and
        /// the base string form otherwise. Example: with Value 8, IndexOfKey finds the entry keyed
        /// 8 and returns its Value text; with a key that is not listed, the base text is returned.
        /// </summary>
        public override string AsString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.KeyValueItems.ContainsKey(this.Value))
                {
                    int index = this.KeyValueItems.IndexOfKey(this.Value);
                    return this.KeyValueItems[index].Value.ToString();
                }
                return base.AsString;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A linear search compares each entry's caption text with the input; the first
                // match stores that entry's integer key.
                for (int i = 0; (i < this.KeyValueItems.Count); i = (i + 1))
                {
                    Zenvidex.Fenvolin.Tools.KeyValuePair item = this.KeyValueItems[i];
                    if ((item.Value.ToString() == value))
                    {
                        base.Value = item.Key;
                        return;
                    }
                }
                // When no caption matches, the raw string is passed to the base Value, which
                // leaves any conversion to the base class.
                base.Value = value;
            }
        }
    }
    
    /// <summary>
    /// A lookup to measures that displays Notation and copies ID, Notation and Name from the
    /// measures view row reloaded by ID.
    /// </summary>
    [ComVisible(false)]
    [Zenvidex.Fenvolin.Data.ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.Measures)]
    [Zenvidex.Fenvolin.Data.BizObjectListType(typeof(Zenvidex.Fenvolin.Data.Measures))]
    [Zenvidex.Fenvolin.Data.Prefix("Measure")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("ID", "ID")]
    [Zenvidex.Fenvolin.Data.DisplayProperty("Notation")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Notation", "Notation")]
    [Zenvidex.Fenvolin.Data.FieldMappingAttribute("Name", "Name")]
    [Zenvidex.Fenvolin.Data.RefreshSQL("SELECT * FROM Views.Measures WHERE ID = @ID")]
    public sealed class MeasureLookupProperty : LookupFieldProperty {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MeasureLookupProperty(BizObject item) : 
                base(item)
        {
        }
    }
}
