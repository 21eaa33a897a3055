/*
 * Defines the abstract business object behind a calculated document. Each field is a property
 * object that the constructor creates once and a read-only getter exposes, while attributes map it
 * to a column and set its caption, access and required flag. The counteragent type drives the
 * counteragent lookup: changing it drops the chosen counteragent and its list, and the type picks
 * the list class and object type and decides whether the lookup is required or editable. Once a
 * document is accepted, every field except the acceptance flag is locked. Accept and unaccept both
 * call one stored procedure keyed by the document ID.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using System.CodeDom.Compiler;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Tools;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Subclasses inherit this field set and its rules. The InternalProp* overrides below answer
    /// per-property questions about required, editable and object type, and they take precedence
    /// over the static attributes on each property.
    /// </summary>
    [ComVisible(false)]
    [Caption("Vogbit_CalculatedDocuments_CalculatedDocument")]
    public abstract class CalculatedDocumentBase : MultiArrangedObject
    {
        /// <summary>
        /// All fields are readonly and set only in the constructor, so the getters always return
        /// the same instances and the event handlers attached there stay bound for the object's
        /// whole life.
        /// </summary>
        private readonly StringFieldProperty comment;
        private readonly StringFieldProperty number;
        private readonly DateFieldProperty date;
        private readonly BoolFieldProperty isAccepted;
        private readonly LinkTypeLookupProperty linkTypeID;
        private readonly StringFieldProperty linkTypeNotation;
        private readonly CounteragentTypeFieldProperty counteragentType;
        private readonly LookupFieldProperty counteragentID;
        private readonly StringFieldProperty counteragentNotation;
        private readonly StringFieldProperty counteragentName;
        private readonly CurrencyFieldProperty sum;
        private readonly StatusLookupProperty statusID;
        private readonly StringFieldProperty statusNotation;
        private readonly StringFieldProperty statusName;
        private readonly StringFieldProperty statusUID;
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected CalculatedDocumentBase()
        {
            // Every property receives this object as its owner, which is how the overrides below
            // can compare a property against these fields by reference.
            this.comment = new StringFieldProperty(this);
            this.number = new StringFieldProperty(this);
            this.date = new DateFieldProperty(this);
            this.isAccepted = new BoolFieldProperty(this);
            this.linkTypeID = new LinkTypeLookupProperty(this);
            this.linkTypeNotation = new StringFieldProperty(this);
            // The counteragent lookup is created and its handler attached before the type property
            // exists, because the type's change handler clears this lookup and expects it to be
            // there.
            this.counteragentID = new LookupFieldProperty(this);
            // This handler is the only source of the lookup's list; without it no Employees or
            // Divisions list is built for the counteragent.
            this.CounteragentID.EventHandler += new System.EventHandler<PropertyEventArgs>(this.CounteragentID_EventHandler);
            this.counteragentNotation = new StringFieldProperty(this);
            this.counteragentName = new StringFieldProperty(this);
            this.counteragentType = new CounteragentTypeFieldProperty(this);
            // The change handler resets the counteragent whenever the type changes, so an ID
            // chosen from one list never survives under another type.
            this.CounteragentType.EventHandler += new System.EventHandler<PropertyEventArgs>(this.CounteragentType_EventHandler);
            this.sum = new CurrencyFieldProperty(this);
            this.statusID = new StatusLookupProperty(this);
            this.statusNotation = new StringFieldProperty(this);
            this.statusName = new StringFieldProperty(this);
            this.statusUID = new StringFieldProperty(this);
        }
        
        /// <summary>
        /// This override adds only key, required and object-type metadata; the value itself still
        /// comes from the base class.
        /// </summary>
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.ID)]
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_IDSTRING")]
        [Zenvidex.Fenvolin.Data.ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.CalculatedDocuments)]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_BaseObjectList_IdentifierDescription")]
        [Zenvidex.Fenvolin.Data.IsKeyProperty()]
        [Zenvidex.Fenvolin.Data.FieldName("ID")]
        [Zenvidex.Fenvolin.Data.IsRequired()]
        public override IdFieldProperty ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.ID;
            }
        }
        
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.Caption)]
        [Zenvidex.Fenvolin.Data.FieldName("Comment")]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_CalculatedDocuments_CalculatedDocumentCommentDescription")]
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_Comment")]
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        public StringFieldProperty Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.comment;
            }
        }
        
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.Notation)]
        [Zenvidex.Fenvolin.Data.FieldName("Number")]
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_Number")]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_CalculatedDocuments_CalculatedDocumentNumberDescription")]
        [Zenvidex.Fenvolin.Data.IsRequired()]
        public StringFieldProperty Number
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.number;
            }
        }
        
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_Date")]
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_CalculatedDocuments_CalculatedDocumentDateDescription")]
        [Zenvidex.Fenvolin.Data.FieldName("Date")]
        [Zenvidex.Fenvolin.Data.IsRequired()]
        public DateFieldProperty Date
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.date;
            }
        }
        
        /// <summary>
        /// This field carries no InsertEdit access attribute. InternalPropAllowEdit exempts it from
        /// the acceptance lock, so it stays the one field not blocked on an accepted document.
        /// </summary>
        [Zenvidex.Fenvolin.Data.FieldName("IsAccepted")]
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_CalculatedDocuments_Accept")]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_CalculatedDocuments_CalculatedDocumentIsAcceptDescription")]
        [Zenvidex.Fenvolin.Data.DefaultValue(false)]
        public BoolFieldProperty IsAccepted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isAccepted;
            }
        }
        
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_LinkedObjects_LinkTypeID")]
        [Zenvidex.Fenvolin.Data.IsRequired()]
        [Zenvidex.Fenvolin.Data.FieldName("LinkTypeID")]
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_LinkedObjects_LinkTypeIdentifierDescription")]
        public LinkTypeLookupProperty LinkTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.linkTypeID;
            }
        }
        
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_LinkedObjects_LinkType")]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_LinkedObjects_LinkTypeNameDescription")]
        [Zenvidex.Fenvolin.Data.FieldName("LinkTypeNotation")]
        public StringFieldProperty LinkTypeNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.linkTypeNotation;
            }
        }
        
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_CalculatedDocuments_CounteragentType")]
        [Zenvidex.Fenvolin.Data.DefaultValue("N")]
        [Zenvidex.Fenvolin.Data.IsRequired()]
        [Zenvidex.Fenvolin.Data.FieldName("CounteragentType")]
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_CalculatedDocuments_CounteragentTypeDescription")]
        public CounteragentTypeFieldProperty CounteragentType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.counteragentType;
            }
        }
        
        /// <summary>
        /// The Divisions list type and Objects object type here are static defaults; the handler
        /// and InternalPropObjectType replace them by counteragent type. RefreshSQL reloads
        /// Notation and Name for the chosen ID, and the field mappings copy them into
        /// CounteragentNotation and CounteragentName.
        /// </summary>
        [Zenvidex.Fenvolin.Data.BizObjectListType(typeof(Zenvidex.Fenvolin.Data.Divisions))]
        [Zenvidex.Fenvolin.Data.FieldName("CounteragentID")]
        [Zenvidex.Fenvolin.Data.FieldMappingAttribute("CounteragentName", "Name")]
        [Zenvidex.Fenvolin.Data.FieldMappingAttribute("CounteragentNotation", "Notation")]
        [Zenvidex.Fenvolin.Data.FieldMappingAttribute("CounteragentID", "ID")]
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.Objects)]
        [Zenvidex.Fenvolin.Data.DisplayProperty("CounteragentNotation")]
        [Zenvidex.Fenvolin.Data.RefreshSQL("SELECT Notation, Name FROM Views.Objects WHERE ID = @ID")]
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_CalculatedDocuments_CounteragentIdentifier")]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_CalculatedDocuments_CounteragentIdentifierDescription")]
        [Zenvidex.Fenvolin.Data.IsRequired()]
        public LookupFieldProperty CounteragentID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.counteragentID;
            }
        }
        
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_CalculatedDocuments_CounteragentNotation")]
        [Zenvidex.Fenvolin.Data.FieldName("CounteragentNotation")]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_CalculatedDocuments_CounteragentNotationDescription")]
        public StringFieldProperty CounteragentNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.counteragentNotation;
            }
        }
        
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_CalculatedDocuments_CounteragentName")]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_CalculatedDocuments_CounteragentNameDescription")]
        [Zenvidex.Fenvolin.Data.FieldName("CounteragentName")]
        public StringFieldProperty CounteragentName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.counteragentName;
            }
        }
        
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_CalculatedDocuments_Sum")]
        [Zenvidex.Fenvolin.Data.FieldName("Sum")]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_CalculatedDocuments_SumDescription")]
        public CurrencyFieldProperty Sum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.sum;
            }
        }
        
        /// <summary>
        /// The status lookup and its notation, name and UID fields have no InsertEdit access
        /// attribute, unlike the document's own editable fields.
        /// </summary>
        [Zenvidex.Fenvolin.Data.FieldName("StatusID")]
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_ComponentCollections_StateID")]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_ComponentCollections_StateIdDescription")]
        public StatusLookupProperty StatusID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.statusID;
            }
        }
        
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_ComponentCollections_StateNotation")]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_ComponentCollections_StateNotationDescription")]
        [Zenvidex.Fenvolin.Data.FieldName("StatusNotation")]
        public StringFieldProperty StatusNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.statusNotation;
            }
        }
        
        [Zenvidex.Fenvolin.Data.FieldName("StatusName")]
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_ComponentCollections_WorkflowState")]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_ComponentCollections_StateNameDescription")]
        public StringFieldProperty StatusName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.statusName;
            }
        }
        
        [Zenvidex.Fenvolin.Data.FieldName("StatusUID")]
        [Zenvidex.Fenvolin.Data.Caption("Vogbit_VogbitStrings_StatusUniqueIdentifier")]
        [Zenvidex.Fenvolin.Data.Description("Vogbit_VogbitStrings_StatusUniqueIdentifier")]
        public StringFieldProperty StatusUID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.statusUID;
            }
        }
        
        /// <summary>
        /// Fires on every property event but acts only on Changed. A new item always resets. An
        /// existing item resets only when the old value was non-empty and differs from the current
        /// string. Example: an existing document going from "F" to "U" has OldValue "F", which is
        /// not "U", so it resets; an existing document whose old value was empty keeps its
        /// counteragent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CounteragentType_EventHandler(object sender, PropertyEventArgs e)
        {
            if ((e.EventType == PropertyEventType.Changed) && (this.IsNewItem || (!Zenvidex.Fenvolin.Tools.Converter.IsNullOrEmpty(this.CounteragentType.OldValue) && (this.CounteragentType.OldValue.ToString() != this.CounteragentType.AsString))))
            {
                // Nulling the ID and clearing the cached list makes the next CreatingBizObjectList
                // event build a list that matches the new type.
                this.CounteragentID.DirectSetNull();
                this.CounteragentID.ClearBizObjectList();
            }
        }
        
        /// <summary>
        /// The counteragent is required for every type except "I". This runs in place of the
        /// IsRequired attribute on CounteragentID. Example: the default "N" returns true, and "I"
        /// returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool InternalPropRequired(Zenvidex.Fenvolin.Data.Property prop, bool required)
        {
            if ((prop == this.CounteragentID))
            {
                return (this.CounteragentType.FieldValue != "I");
            }
            else
            {
                return base.InternalPropRequired(prop, required);
            }
        }
        
        /// <summary>
        /// The acceptance check runs first, so an accepted document locks every property, the
        /// counteragent included, and passes only IsAccepted itself to the base. On an unaccepted
        /// document, type "I" makes the counteragent read-only, which matches it not being
        /// required.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool InternalPropAllowEdit(Zenvidex.Fenvolin.Data.Property prop, bool allow)
        {
            if (this.IsAccepted.AsBoolean && (prop != this.IsAccepted))
            {
                return false;
            }
            else
            {
                if ((prop == this.CounteragentID) && (this.CounteragentType.FieldValue == "I"))
                {
                    return false;
                }
                else
                {
                    return base.InternalPropAllowEdit(prop, allow);
                }
            }
        }
        
        /// <summary>
        /// Type "F" maps the counteragent to Employees, "U" to Divisions and "I" to Unknown. Any
        /// other code, such as the default "N", falls through to the base with the supplied
        /// default. Every other property always takes the base path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override Zenvidex.Fenvolin.Data.SystemObjectTypes InternalPropObjectType(Zenvidex.Fenvolin.Data.Property prop, Zenvidex.Fenvolin.Data.SystemObjectTypes defaultObjectType)
        {
            if ((prop == this.CounteragentID))
            {
                string typeValue = this.CounteragentType.FieldValue;
                switch (typeValue)
                {
                    case "F":
                        return Zenvidex.Fenvolin.Data.SystemObjectTypes.Employees;
                    case "U":
                        return Zenvidex.Fenvolin.Data.SystemObjectTypes.Divisions;
                    case "I":
                        return Zenvidex.Fenvolin.Data.SystemObjectTypes.Unknown;
                    default:
                        break;
                }
            }
            return base.InternalPropObjectType(prop, defaultObjectType);
        }
        
        /// <summary>
        /// Handles only CreatingBizObjectList. Types "F" and "U" choose Employees or Divisions. For
        /// any other type the variable stays null and the method returns without setting
        /// e.BizObjectList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CounteragentID_EventHandler(object sender, PropertyEventArgs e)
        {
            if ((e.EventType == PropertyEventType.CreatingBizObjectList))
            {
                System.Type type = default(System.Type);
                string typeValue = this.CounteragentType.FieldValue;
                switch (typeValue)
                {
                    case "F":
                        type = typeof(Zenvidex.Fenvolin.Data.Employees);
                        break;
                    case "U":
                        type = typeof(Zenvidex.Fenvolin.Data.Divisions);
                        break;
                    default:
                        break;
                }
                if ((type == null))
                {
                    return;
                }
                // The list is created from its type and given the application and this document as
                // creation parameters before being handed back through the event args.
                Zenvidex.Fenvolin.Data.BizObjectList newBizObjectList = ((Zenvidex.Fenvolin.Data.BizObjectList)(Zenvidex.Fenvolin.Tools.FastActivator.CreateInstance(type)));
                newBizObjectList.SetCreateParams(this.Application, this);
                e.BizObjectList = newBizObjectList;
            }
        }
        
        /// <summary>
        /// Calls the stored procedure with this document's ID as a long and the accept flag set to
        /// true. The method changes no property of this object itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AcceptDocument()
        {
            this.Application.ProcExec("Vogbit_SetCalDocIsAccepted", true, new object[] {
                        "@CalDocID",
                        this.ID.AsLongInt,
                        "@IsAccept",
                        true});
        }
        
        /// <summary>
        /// Uses the same stored procedure and arguments as AcceptDocument, except that the flag is
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnacceptDocument()
        {
            this.Application.ProcExec("Vogbit_SetCalDocIsAccepted", true, new object[] {
                        "@CalDocID",
                        this.ID.AsLongInt,
                        "@IsAccept",
                        false});
        }
    }
}
