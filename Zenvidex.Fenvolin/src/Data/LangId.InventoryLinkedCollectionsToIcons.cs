/*
 * Defines string constants that act as lookup keys for translated captions and field descriptions,
 * grouped into nested classes under LangId by the kind of record they label. A caller passes a
 * constant such as LangId.Sessions.LogonTime to the translation lookup, and only the string text
 * has to match a translation entry; the constant's name never reaches the lookup. Because every
 * member is const, the compiler copies each value into every assembly that uses it, so after a key
 * changes those assemblies must be rebuilt or they keep the old text. There is no shared state and
 * no call order to respect.
 */
namespace Zenvidex.Fenvolin.Data
{
    public partial class LangId
    {
        /// <summary>
        /// ComVisible(false) stops COM type export from exposing this group to COM clients. Every
        /// nested class below carries its own copy of the attribute, so a new group needs it added
        /// explicitly.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class InventoryLinkedCollections
        {
            /// <summary>
            /// The keys follow a Vogbit_&lt;group&gt;_&lt;field&gt; shape. In this class the group
            /// part varies: CalcDocsForLinkedCollection is used for the linked calculated document,
            /// and CalcDocsSpecForLinkedComponentCollection for its specification items. So the
            /// class name alone does not tell you a key's prefix.
            /// </summary>
            public const string LinkedCalculatedDocument = "Vogbit_CalcDocsForLinkedCollection_LinkedCalculatedDocument";

            /// <summary>
            /// The plural form is a separate key from the singular one above, so singular and
            /// plural captions can be translated independently.
            /// </summary>
            public const string LinkedCalculatedDocuments = "Vogbit_CalcDocsForLinkedCollection_LinkedCalculatedDocuments";

            public const string LinkedCalculatedDocumentIdentifier = "Vogbit_CalcDocsForLinkedCollection_LinkedCalculatedDocumentIdentifier";

            /// <summary>
            /// This key and the next few share the specification-collection prefix, although their
            /// constants sit beside the document-level keys.
            /// </summary>
            public const string LinkedCalculatedDocumentSpecificationIdentifier = "Vogbit_CalcDocsSpecForLinkedComponentCollection_LinkedCalculatedDocumentSpecificationIdentifier";

            public const string DocumentLinkType = "Vogbit_CalcDocsSpecForLinkedComponentCollection_DocumentLinkType";

            public const string DocumentSum = "Vogbit_CalcDocsSpecForLinkedComponentCollection_DocumentSum";

            public const string LinkedItemsOfCalculatedDocumentSpecifications = "Vogbit_CalcDocsSpecForLinkedComponentCollection_LinkedItemsOfCalculatedDocumentSpecifications";

            public const string LinkedItemOfCalculatedDocumentSpecification = "Vogbit_CalcDocsSpecForLinkedComponentCollection_LinkedItemOfCalculatedDocumentSpecification";

            /// <summary>
            /// Accounting-document keys use their own AccDocsForLinkedCollection prefix, which
            /// keeps them distinct from the calculated-document keys above even where the field
            /// part is similar.
            /// </summary>
            public const string LinkedAccountingDocument = "Vogbit_AccDocsForLinkedCollection_LinkedAccountingDocument";

            public const string LinkedAccountingDocuments = "Vogbit_AccDocsForLinkedCollection_LinkedAccountingDocuments";

            /// <summary>
            /// The consumer and supplier variants differ only in the Consumer or Supplier prefix
            /// segment. Their final segments are identical, so the prefix alone keeps the two
            /// translations apart.
            /// </summary>
            public const string ConsumerLinkedItemOfAccountingDocumentSpecification = "Vogbit_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemOfAccountingDocumentSpecification";

            public const string ConsumerLinkedItemsOfAccountingDocumentSpecifications = "Vogbit_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications";

            /// <summary>
            /// Both the constant name and the key string end in Identifierd. Callers compile
            /// against the name and translation entries match the string, so renaming either one
            /// breaks the link on that side.
            /// </summary>
            public const string ConsumerLinkedItemOfAccountingDocumentSpecificationIdentifierd = "Vogbit_ConsumerAccDocsSpecForLinkedComponentCollection_ConsumerLinkedItemOfAccountingDocumentSpecificationIdentifierd";

            public const string SupplierLinkedItemOfAccountingDocumentSpecification = "Vogbit_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemOfAccountingDocumentSpecification";

            public const string SupplierLinkedItemsOfAccountingDocumentSpecifications = "Vogbit_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications";

            /// <summary>
            /// This supplier key ends with the same final segment as the consumer identifier key
            /// above. It still differs from that key only through its Supplier prefix, so editing
            /// the prefix could make the two lookups collide.
            /// </summary>
            public const string SupplierLinkedItemOfAccountingDocumentSpecificationIdentifierd = "Vogbit_SupplierAccDocsSpecForLinkedComponentCollection_ConsumerLinkedItemOfAccountingDocumentSpecificationIdentifierd";    
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class CalculatedDocuments
        {
            /// <summary>
            /// Most fields in this group come as a pair: a short key and a matching key ending in
            /// Description. When you add a field, add the translation entry for each key you
            /// define, since they are looked up separately.
            /// </summary>
            public const string CalculatedDocument = "Vogbit_CalculatedDocuments_CalculatedDocument";

            /// <summary>
            /// The constant is named Accepted but its key ends in Accept. The lookup only ever sees
            /// the string, so the names do not have to agree, and renaming the constant leaves
            /// existing translations intact.
            /// </summary>
            public const string Accepted = "Vogbit_CalculatedDocuments_Accept";

            public const string CounteragentType = "Vogbit_CalculatedDocuments_CounteragentType";

            public const string CounteragentIdentifier = "Vogbit_CalculatedDocuments_CounteragentIdentifier";

            public const string CounteragentNotation = "Vogbit_CalculatedDocuments_CounteragentNotation";

            public const string CounteragentName = "Vogbit_CalculatedDocuments_CounteragentName";

            public const string Sum = "Vogbit_CalculatedDocuments_Sum";

            /// <summary>
            /// A collection-level caption key repeats the group name as its field part, here
            /// CalculatedDocuments_CalculatedDocuments. The same shape appears in
            /// RegistrationCards, Employees, Events, EventTypes, Roles, Sessions, Divisions and
            /// Icons.
            /// </summary>
            public const string CalculatedDocumentsCaption = "Vogbit_CalculatedDocuments_CalculatedDocuments";

            public const string SumDescription = "Vogbit_CalculatedDocuments_SumDescription";

            public const string CounteragentNameDescription = "Vogbit_CalculatedDocuments_CounteragentNameDescription";

            public const string CounteragentNotationDescription = "Vogbit_CalculatedDocuments_CounteragentNotationDescription";

            public const string CounteragentIdentifierDescription = "Vogbit_CalculatedDocuments_CounteragentIdentifierDescription";

            public const string CounteragentTypeDescription = "Vogbit_CalculatedDocuments_CounteragentTypeDescription";

            /// <summary>
            /// The key text says IsAccept while the constant says IsAccepted; as with Accepted,
            /// only the string counts for lookup.
            /// </summary>
            public const string CalculatedDocumentIsAcceptedDescription = "Vogbit_CalculatedDocuments_CalculatedDocumentIsAcceptDescription";

            public const string CalculatedDocumentDateDescription = "Vogbit_CalculatedDocuments_CalculatedDocumentDateDescription";

            public const string CalculatedDocumentNumberDescription = "Vogbit_CalculatedDocuments_CalculatedDocumentNumberDescription";

            public const string CalculatedDocumentCommentDescription = "Vogbit_CalculatedDocuments_CalculatedDocumentCommentDescription";   
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class CalculatedSpecification
        {
            /// <summary>
            /// The class name is singular but every key uses the plural CalculatedSpecifications
            /// prefix. In this group the Description keys are listed before the short keys, so
            /// finding a field's pair means searching the whole class.
            /// </summary>
            public const string MeasureNotationDescription = "Vogbit_CalculatedSpecifications_MeasureNotationDescription";

            public const string NomenclatureNameDescription = "Vogbit_CalculatedSpecifications_NomenclatureNameDescription";

            public const string NomenclatureNotationDescription = "Vogbit_CalculatedSpecifications_NomenclatureNotationDescription";

            /// <summary>
            /// CalculatedDocuments.Sum and this group's Sum are different keys with different
            /// prefixes. Code must qualify the constant with its nested class to get the intended
            /// text; a plain Sum only binds inside the class that declares it.
            /// </summary>
            public const string SumDescription = "Vogbit_CalculatedSpecifications_SumDescription";

            public const string CostDescription = "Vogbit_CalculatedSpecifications_CostDescription";

            public const string MeasureIdentifierDescription = "Vogbit_CalculatedSpecifications_MeasureIdentifierDescription";

            public const string QuantityDescription = "Vogbit_CalculatedSpecifications_QuantityDescription";

            public const string NomenclatureIdentifierDescription = "Vogbit_CalculatedSpecifications_NomenclatureIdentifierDescription";

            public const string CalculatedDocumentIdentifierDescription = "Vogbit_CalculatedSpecifications_CalculatedDocumentIdentifierDescription";

            public const string IdentifierDescription = "Vogbit_CalculatedSpecifications_IdentifierDescription";

            /// <summary>
            /// The item and specification captions here are separate keys, so a single row and the
            /// whole specification can be labelled differently.
            /// </summary>
            public const string CalculatedDocumentSpecificationItem = "Vogbit_CalculatedSpecifications_CalculatedDocumentSpecificationItem";

            public const string CalculatedDocumentSpecification = "Vogbit_CalculatedSpecifications_CalculatedDocumentSpecification";

            public const string CalculatedDocumentIdentifier = "Vogbit_CalculatedSpecifications_CalculatedDocumentIdentifier";

            public const string Quantity = "Vogbit_CalculatedSpecifications_Quantity";

            public const string MeasureIdentifier = "Vogbit_CalculatedSpecifications_MeasureIdentifier";

            public const string Cost = "Vogbit_CalculatedSpecifications_Cost";

            public const string Sum = "Vogbit_CalculatedSpecifications_Sum";

            public const string NomenclatureNotation = "Vogbit_CalculatedSpecifications_NomenclatureNotation";

            public const string NomenclatureName = "Vogbit_CalculatedSpecifications_NomenclatureName";

            public const string MeasureNotation = "Vogbit_CalculatedSpecifications_MeasureNotation";

            /// <summary>
            /// These two keys use the ConsumedResources prefix even though they are declared in
            /// this class. Moving the constants to another class would change how callers refer to
            /// them but not which translation they find.
            /// </summary>
            public const string ConsumedResource = "Vogbit_ConsumedResources_ConsumedResource";

            public const string ConsumedResources = "Vogbit_ConsumedResources_ConsumedResources";    
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class RegistrationCards
        {
            /// <summary>
            /// Each stock-card field has a short key here and, further down, a key ending in
            /// Description. The constant names of the descriptions do not always mirror the short
            /// names; for example, Cost is paired with RegistrationCardCostDescription.
            /// </summary>
            public const string RegistrationCard = "Vogbit_RegistrationCards_RegistrationCard";

            public const string NomenclatureNotation = "Vogbit_RegistrationCards_NomenclatureNotation";

            public const string NomenclatureName = "Vogbit_RegistrationCards_NomenclatureName";

            public const string WarehouseIdentifier = "Vogbit_RegistrationCards_WarehouseIdentifier";

            public const string WarehouseNotation = "Vogbit_RegistrationCards_WarehouseNotation";

            public const string WarehouseName = "Vogbit_RegistrationCards_WarehouseName";

            public const string Cost = "Vogbit_RegistrationCards_Cost";

            public const string Closed = "Vogbit_RegistrationCards_Closed";

            public const string OpenDate = "Vogbit_RegistrationCards_OpenDate";

            public const string MeasureIdentifier = "Vogbit_RegistrationCards_MeasureIdentifier";

            public const string MeasureNotation = "Vogbit_RegistrationCards_MeasureNotation";

            public const string MeasureName = "Vogbit_RegistrationCards_MeasureName";

            /// <summary>
            /// Batch and serial-number fields each come as identifier, number and comment keys, and
            /// all of them share the RegistrationCards prefix.
            /// </summary>
            public const string NomenclatureBatchIdentifier = "Vogbit_RegistrationCards_NomenclatureBatchIdentifier";

            public const string NomenclatureBatchNumber = "Vogbit_RegistrationCards_NomenclatureBatchNumber";

            public const string NomenclatureBatchComment = "Vogbit_RegistrationCards_NomenclatureBatchComment";

            public const string SerialNumberIdentifier = "Vogbit_RegistrationCards_SerialNumberIdentifier";
            
            public const string SerialNumber = "Vogbit_RegistrationCards_SerialNumber";

            public const string SerialNumberComment = "Vogbit_RegistrationCards_SerialNumberComment";

            public const string WarehouseType = "Vogbit_RegistrationCards_WarehouseType"; 

            /// <summary>
            /// Stock and StockSum are separate keys, so a quantity caption and an amount caption
            /// can be translated separately.
            /// </summary>
            public const string Stock = "Vogbit_RegistrationCards_Stock"; 

            public const string StockSum = "Vogbit_RegistrationCards_StockSum"; 
            
            // DESCRIPTIONS

            public const string RegistrationCardsCaption = "Vogbit_RegistrationCards_RegistrationCards";

            /// <summary>
            /// This key comes from the RegCardMovementOfGoods group. RegistrationCardTurnovers
            /// declares a constant with the same name but a different key string, so the two
            /// resolve to different translations depending on which class qualifies them.
            /// </summary>
            public const string RegistrationCardIdentifier = "Vogbit_RegCardMovementOfGoods_RegistrationCardIdentifier";

            public const string StockSumDescription = "Vogbit_RegistrationCards_StockSumDescription";

            public const string StockDescription = "Vogbit_RegistrationCards_StockDescription";

            public const string WarehouseTypeDescription = "Vogbit_RegistrationCards_WarehouseTypeDescription";

            public const string SerialNumberCommentDescription = "Vogbit_RegistrationCards_SerialNumberCommentDescription";

            public const string SerialNumberDescription = "Vogbit_RegistrationCards_SerialNumberDescription";
             
            public const string SerialNumberIdentifierDescription = "Vogbit_RegistrationCards_SerialNumberIdentifierDescription"; 
             
            public const string NomenclatureBatchCommentDescription = "Vogbit_RegistrationCards_NomenclatureBatchCommentDescription";
             
            public const string NomenclatureBatchNumberDescription = "Vogbit_RegistrationCards_NomenclatureBatchNumberDescription";
             
            public const string NomenclatureBatchIdentifierDescription = "Vogbit_RegistrationCards_NomenclatureBatchIdentifierDescription";
             
            public const string MeasureNameDescription = "Vogbit_RegistrationCards_MeasureNameDescription";
             
            public const string MeasureNotationDescription = "Vogbit_RegistrationCards_MeasureNotationDescription";

            public const string MeasureIdentifierDescription = "Vogbit_RegistrationCards_MeasureIdentifierDescription";
             
            public const string RegistrationCardOpenDateDescription = "Vogbit_RegistrationCards_RegistrationCardOpenDateDescription";
             
            public const string RegistrationCardClosedDescription = "Vogbit_RegistrationCards_RegistrationCardClosedDescription";
             
            public const string RegistrationCardCostDescription = "Vogbit_RegistrationCards_RegistrationCardCostDescription";
             
            public const string RegistrationCardCommentDescription = "Vogbit_RegistrationCards_RegistrationCardCommentDescription";
             
            /// <summary>
            /// RegistrationCardNumberDescription belongs to the RegistrationCards group, while the
            /// short key RegistartionCardNumber at the end of this class belongs to
            /// RegCardMovementOfGoods. They sit in one class but under separate prefixes.
            /// </summary>
            public const string RegistrationCardNumberDescription = "Vogbit_RegistrationCards_RegistrationCardNumberDescription";
             
            public const string WarehouseNameDescription = "Vogbit_RegistrationCards_WarehouseNameDescription";
             
            public const string WarehouseNotationDescription = "Vogbit_RegistrationCards_WarehouseNotationDescription";
             
            public const string WarehouseIdentifierDescription = "Vogbit_RegistrationCards_WarehouseIdentifierDescription";
             
            public const string NomenclatureNameDescription = "Vogbit_RegistrationCards_NomenclatureNameDescription";
             
            public const string NomenclatureNotationDescription = "Vogbit_RegistrationCards_NomenclatureNotationDescription";

            public const string NomenclatureIdentifierDescription = "Vogbit_RegistrationCards_NomenclatureIdentifierDescription";
             
            /// <summary>
            /// The constant name and its key both read RegistartionCardNumber. Callers and
            /// translation entries rely on that exact spelling.
            /// </summary>
            public const string RegistartionCardNumber = "Vogbit_RegCardMovementOfGoods_RegistartionCardNumber";
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class RegistrationCardTurnovers
        {
            /// <summary>
            /// Turnover fields come in quantity and Sum pairs for the opening balance, receipt,
            /// output and closing balance. Each pair has its own Description keys below, giving
            /// sixteen separate lookups for the eight figures.
            /// </summary>
            public const string RegistrationCardIdentifier = "Vogbit_RegistrationCardTurnovers_RegistrationCardIdentifier";

            public const string Receipt = "Vogbit_RegistrationCardTurnovers_Receipt";

            public const string ReceiptSum = "Vogbit_RegistrationCardTurnovers_ReceiptSum";

            public const string Output = "Vogbit_RegistrationCardTurnovers_Output";

            public const string OutputSum = "Vogbit_RegistrationCardTurnovers_OutputSum";

            /// <summary>
            /// OpeningBalance and OpeningBalanceSum are distinct keys, as are the matching Receipt,
            /// Output and ClosingBalance keys. Renaming one member of a pair leaves its partner
            /// untouched.
            /// </summary>
            public const string OpeningBalance = "Vogbit_RegistrationCardTurnovers_OpeningBalance";

            public const string OpeningBalanceSum = "Vogbit_RegistrationCardTurnovers_OpeningBalanceSum";

            public const string ClosingBalance = "Vogbit_RegistrationCardTurnovers_ClosingBalance";

            public const string ClosingBalanceSum = "Vogbit_RegistrationCardTurnovers_ClosingBalanceSum";

            // DESCRIPTION
            public const string ClosingBalanceSumDescription = "Vogbit_RegistrationCardTurnovers_ClosingBalanceSumDescription";

            public const string ClosingBalanceDescription = "Vogbit_RegistrationCardTurnovers_ClosingBalanceDescription";

            public const string OpeningBalanceSumDescription = "Vogbit_RegistrationCardTurnovers_OpeningBalanceSumDescription";

            public const string OpeningBalanceDescription = "Vogbit_RegistrationCardTurnovers_OpeningBalanceDescription";

            public const string OutputSumDescription = "Vogbit_RegistrationCardTurnovers_OutputSumDescription";

            public const string OutputDescription = "Vogbit_RegistrationCardTurnovers_OutputDescription";

            public const string ReceiptSumDescription = "Vogbit_RegistrationCardTurnovers_ReceiptSumDescription";

            public const string ReceiptDescription = "Vogbit_RegistrationCardTurnovers_ReceiptDescription";

            public const string DateDescription = "Vogbit_RegistrationCardTurnovers_DateDescription";

            /// <summary>
            /// This identifier description uses the RegistrationCardTurnovers prefix, unlike
            /// RegistrationCards.RegistrationCardIdentifier, which uses the RegCardMovementOfGoods
            /// prefix.
            /// </summary>
            public const string RegistrationCardIdentifierDescription = "Vogbit_RegistrationCardTurnovers_RegistrationCardIdentifierDescription";

            /// <summary>
            /// These four keys use the RegistrationCards prefix although they are declared in the
            /// turnover class. The singular and plural forms of the movement and turnover captions
            /// are separate keys.
            /// </summary>
            public const string SingleMovementbyRegistrationCard = "Vogbit_RegistrationCards_SingleMovementbyRegistrationCard";
            public const string MovementbyRegistrationCard = "Vogbit_RegistrationCards_MovementbyRegistrationCard";
            public const string RegistrationCardsTurnover = "Vogbit_RegistrationCards_RegistrationCardsTurnover";
            public const string RegistrationCardTurnover = "Vogbit_RegistrationCards_RegistrationCardTurnover";
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class Employees
        {
            /// <summary>
            /// The two invalid-account keys sit alongside the employee field keys, so this class
            /// holds both field captions and message keys.
            /// </summary>
            public const string InvalidDatabaseAccount = "Vogbit_Employees_InvalidDatabaseAccount";

            public const string InvalidAccount = "Vogbit_Employees_InvalidAccount";

            public const string Employee = "Vogbit_Employees_Employee";

            public const string RegCode = "Vogbit_Employees_RegCode";

            public const string Login = "Vogbit_Employees_Login";

            public const string FirstName = "Vogbit_Employees_FirstName";

            public const string MiddleName = "Vogbit_Employees_MiddleName";

            public const string LastName = "Vogbit_Employees_LastName";
            
            public const string AllowLogin = "Vogbit_Employees_AllowLogin";

            /// <summary>
            /// Inside Employees, the simple name System binds to this string constant rather than
            /// to the System namespace. Any code placed in this class that needs the namespace must
            /// write global::System. EventTypes, Roles and Icons declare a member named System too,
            /// so the same rule applies in those classes.
            /// </summary>
            public const string System = "Vogbit_Employees_System";

            /// <summary>
            /// Administrator and SecurityAdministrator each sit next to their own Description key
            /// instead of in the description block further down.
            /// </summary>
            public const string Administrator = "Vogbit_Employees_Administrator"; 

            public const string AdministratorDescription = "Vogbit_Employees_AdministratorDescription";

            public const string SecurityAdministrator = "Vogbit_Employees_SecurityAdministrator";

            public const string SecurityAdministratorDescription = "Vogbit_Employees_SecurityAdministratorDescription";

            public const string Groups = "Vogbit_Employees_Groups";

            // DESCRIPTIONS
            public const string EmployeesCaption = "Vogbit_Employees_Employees";

            public const string GroupsDescription = "Vogbit_Employees_GroupsDescription";

            public const string SystemUserDescription = "Vogbit_Employees_SystemUserDescription";

            public const string AllowLoginDescription = "Vogbit_Employees_AllowLoginDescription";

            /// <summary>
            /// The key strings for the three name-part descriptions contain Desc before the field
            /// name, which the constant names omit. Translation entries must match the longer key
            /// text.
            /// </summary>
            public const string LastNameDescription = "Vogbit_Employees_DescLastNameDescription";

            public const string MiddleNameDescription = "Vogbit_Employees_DescMiddleNameDescription";

            public const string FirstNameDescription = "Vogbit_Employees_DescFirstNameDescription";

            public const string UserLoginDescription = "Vogbit_Employees_UserLoginDescription";

            public const string NameDescription = "Vogbit_Employees_NameDescription";

            public const string RegCodeDescription = "Vogbit_Employees_RegCodeDescription";

            /// <summary>
            /// EmployeeIdentifier takes its key from the LabourResources group rather than from
            /// Employees.
            /// </summary>
            public const string EmployeeIdentifier = "Vogbit_LabourResources_EmployeeIdentifier";

            /// <summary>
            /// IsActive and its description are declared after the description block, but they
            /// follow the same Employees prefix.
            /// </summary>
            public const string IsActive = "Vogbit_Employees_IsActive";

            public const string IsActiveDescription = "Vogbit_Employees_IsActiveDescription";

        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class Events
        {
            /// <summary>
            /// Event keys name the acting employee, the host, the schema and table, and the
            /// affected object. Most short keys are paired with a Description key; the pairing is
            /// by field meaning rather than by identical constant names, as in ObjectType and
            /// ObjectTypeNameDescription.
            /// </summary>
            public const string EventTypeIdDescription = "Vogbit_Events_EventTypeIdDescription";

            public const string EventTypeId = "Vogbit_Events_EventTypeId";

            public const string Event = "Vogbit_Events_Event";

            public const string ObjectName = "Vogbit_Events_ObjectName";


            public const string ObjectNotation = "Vogbit_Events_ObjectNotation";

            public const string ObjectType = "Vogbit_Events_ObjectType";

            public const string EventType = "Vogbit_Events_EventType";

            public const string EmployeeName = "Vogbit_Events_EmployeeName";

            public const string HostName = "Vogbit_Events_HostName";

            public const string SchemaName = "Vogbit_Events_SchemaName";

            public const string TableName = "Vogbit_Events_TableName";

            public const string XmlData = "Vogbit_Events_XmlData";

            public const string EventsCaption = "Vogbit_Events_Events";

            /// <summary>
            /// SessionID here is an Events key, separate from any key in the Sessions class, even
            /// where the translated text may describe the same thing.
            /// </summary>
            public const string SessionID = "Vogbit_Events_SessionID";

            /// <summary>
            /// Events.Icon, EventTypes.Icon and Icons.Icon are three separate keys, one per group
            /// prefix.
            /// </summary>
            public const string Icon = "Vogbit_Events_Icon";

            public const string IconDescription = "Vogbit_Events_IconDescription";

            public const string TableNameDescription = "Vogbit_Events_TableNameDescription";

            public const string SchemaNameDescription = "Vogbit_Events_SchemaNameDescription";

            public const string HostNameDescription = "Vogbit_Events_HostNameDescription";

            public const string EmployeeNameDescription = "Vogbit_Events_EmployeeNameDescription";

            public const string SessionIdentifierDescription = "Vogbit_Events_SessionIdentifierDescription";

            public const string EventDateDescription = "Vogbit_Events_EventDateDescription";

            public const string EventTypeNotationDescription = "Vogbit_Events_EventTypeNotationDescription";

            public const string ObjectTypeNameDescription = "Vogbit_Events_ObjectTypeNameDescription";

            public const string ObjectNotationDescription = "Vogbit_Events_ObjectNotationDescription";

            public const string ObjectNameDescription = "Vogbit_Events_ObjectNameDescription";

            public const string ObjectIdentifierDescription = "Vogbit_Events_ObjectIdentifierDescription"; 
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class EventTypes
        {
            /// <summary>
            /// The event type group keeps the usual pattern: short keys, a plural caption key
            /// repeating the group name, and Description keys. Its System member shadows the System
            /// namespace inside this class.
            /// </summary>
            public const string EventType = "Vogbit_EventTypes_EventType";

            public const string System = "Vogbit_EventTypes_System";

            public const string Icon = "Vogbit_EventTypes_Icon";

            // DESCRIPTIONS
            public const string EventTypesCaption = "Vogbit_EventTypes_EventTypes";

            public const string IconDescription = "Vogbit_EventTypes_IconDescription"; 

            /// <summary>
            /// IconDescription and IconIdDescription are separate keys, so the icon and its
            /// identifier can carry different description text.
            /// </summary>
            public const string IconIdDescription = "Vogbit_EventTypes_IconIdDescription";

            public const string IsSystemEventTypeDescription = "Vogbit_EventTypes_IsSystemEventTypeDescription";


            public const string ObjectNotationDescription = "Vogbit_EventTypes_ObjectNotationDescription";  
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class EventDetails
        {
            /// <summary>
            /// EventXMLData and the Caption constant declared just below hold identical key text.
            /// Both therefore resolve to the same translation, and editing one string without the
            /// other makes them resolve to different entries.
            /// </summary>
            public const string EventXMLData = "Vogbit_EventXmlData_EventXMLData";

            public const string Property = "Vogbit_EventXmlData_Property";

            public const string OldValue = "Vogbit_EventXmlData_OldValue";

            public const string NewValue = "Vogbit_EventXmlData_NewValue";

            // DESCRIPTION

            public const string Caption = "Vogbit_EventXmlData_EventXMLData";

            /// <summary>
            /// ValueDescription is a single key, with no separate Old and New variants, although
            /// OldValue and NewValue are separate caption keys.
            /// </summary>
            public const string ValueDescription = "Vogbit_EventXmlData_ValueDescription";

            public const string PropertyDescription = "Vogbit_EventXmlData_PropertyDescription"; 

            /// <summary>
            /// From here the keys switch to the EventDetails prefix. They cover old and new object
            /// names and type identifiers and names, each with its own Description key.
            /// </summary>
            public const string OldObjectName = "Vogbit_EventDetails_OldObjectName";

            public const string OldObjectNameDescription = "Vogbit_EventDetails_OldObjectNameDescription";

            public const string NewObjectName = "Vogbit_EventDetails_NewObjectName";

            public const string NewObjectNameDescription = "Vogbit_EventDetails_NewObjectNameDescription";

            public const string OldObjectTypeID = "Vogbit_EventDetails_OldObjectTypeID";

            public const string OldObjectTypeIdDescription = "Vogbit_EventDetails_OldObjectTypeIdDescription";

            public const string OldObjectTypeName = "Vogbit_EventDetails_OldObjectTypeName";

            public const string OldObjectTypeNameDescription = "Vogbit_EventDetails_OldObjectTypeNameDescription";

            public const string NewObjectTypeID = "Vogbit_EventDetails_NewObjectTypeID";

            public const string NewObjectTypeIdDescription = "Vogbit_EventDetails_NewObjectTypeIdDescription";

            public const string NewObjectTypeName = "Vogbit_EventDetails_NewObjectTypeName";

            public const string NewObjectTypeNameDescription = "Vogbit_EventDetails_NewObjectTypeNameDescription";

            /// <summary>
            /// This key has no group segment between Vogbit and the field part, so it does not
            /// follow the Vogbit_&lt;group&gt;_&lt;field&gt; shape used elsewhere.
            /// </summary>
            public const string ApplicationRequiersUpdateSeveralFiles = "Vogbit_ApplicationRequiersUpdateSeveralFiles"; 
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class Roles
        {
            /// <summary>
            /// The role group defines only a caption, a system flag and three description keys. Its
            /// System member shadows the namespace inside this class.
            /// </summary>
            public const string Role = "Vogbit_Roles_Role";

            public const string System = "Vogbit_Roles_System";

            // DESCRIPTIONS
            public const string RolesCaption = "Vogbit_Roles_Roles";

            /// <summary>
            /// SystemRoleDescription pairs with System above, and CommentDescription has no short
            /// key in this class.
            /// </summary>
            public const string SystemRoleDescription = "Vogbit_Roles_SystemRoleDescription";

            public const string CommentDescription = "Vogbit_Roles_CommentDescription";    
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class Sessions
        {
            /// <summary>
            /// Session keys cover the server process, host, user, employee, application and logon
            /// and logout times, each with a Description key. The Description constants are
            /// declared in roughly reverse order.
            /// </summary>
            public const string Session = "Vogbit_Sessions_Session";

            /// <summary>
            /// The constant name and the key text both use SPID.
            /// </summary>
            public const string SPID = "Vogbit_Sessions_SPID";

            public const string HostName = "Vogbit_Sessions_HostName";

            public const string UserName = "Vogbit_Sessions_UserName";

            public const string Employee = "Vogbit_Sessions_Employee";

            public const string ApplicationName = "Vogbit_Sessions_ApplicationName";

            public const string LogonTime = "Vogbit_Sessions_LogonTime";

            public const string LogoutTime = "Vogbit_Sessions_LogoutTime";

            /// <summary>
            /// Duration is a separate key from the logon and logout keys; any duration value shown
            /// with it comes from elsewhere.
            /// </summary>
            public const string Duration = "Vogbit_Sessions_Duration";

            //DESCRIPTIONS
            public const string SessionsCaption = "Vogbit_Sessions_Sessions"; 

            public const string DurationDescription = "Vogbit_Sessions_DurationDescription"; 

            public const string LogoutTimeDescription = "Vogbit_Sessions_LogoutTimeDescription";

            public const string LogonTimeDescription = "Vogbit_Sessions_LogonTimeDescription"; 
            
            public const string ApplicationNameDescription = "Vogbit_Sessions_ApplicationNameDescription";

            public const string EmployeeNameDescription = "Vogbit_Sessions_EmployeeNameDescription"; 

            public const string UserNameDescription = "Vogbit_Sessions_UserNameDescription"; 

            public const string HostNameDescription = "Vogbit_Sessions_HostNameDescription"; 

            public const string ServerProcessIDDescription = "Vogbit_Sessions_ServerProcessIDDescription";

            /// <summary>
            /// This ObjectIdentifierDescription uses the Sessions prefix. BarCodes declares a
            /// constant with the same name but a different key string, so the two always resolve
            /// separately.
            /// </summary>
            public const string ObjectIdentifierDescription = "Vogbit_Sessions_ObjectIdentifierDescription";  
        }


        [System.Runtime.InteropServices.ComVisible(false)]
        public class BarCodes
        {
            /// <summary>
            /// BarCode and BarCodeList are separate keys, one for a single code and one for the
            /// list.
            /// </summary>
            public const string BarCode = "Vogbit_BarCodes_BarCode";   

            public const string BarCodeList = "Vogbit_BarCodes_BarCodeList";

            // DESCRIPTIONS
            public const string BarCodeCommentDescription = "Vogbit_BarCodes_BarCodeCommentDescription";

            public const string ObjectIdentifierDescription = "Vogbit_BarCodes_ObjectIdentifierDescription"; 

            public const string BarCodeDescription = "Vogbit_BarCodes_BarCodeDescription";     
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class BaseObjectList
        {
            /// <summary>
            /// BaseObjectList keys cover a parameters field plus notation, name and identifier
            /// descriptions, all under the BaseObjectList prefix.
            /// </summary>
            public const string Parameters = "Vogbit_BaseObjectList_Parameters";

            // DESCRIPTIONS
            public const string ObjectNotationDescription = "Vogbit_BaseObjectList_ObjectNotationDescription"; 

            public const string NameDescription = "Vogbit_BaseObjectList_NameDescription"; 

            public const string ParametersDescription = "Vogbit_BaseObjectList_ParametersDescription"; 

            public const string IdentifierDescription = "Vogbit_BaseObjectList_IdentifierDescription";    
        }


        [System.Runtime.InteropServices.ComVisible(false)]
        public class Divisions
        {
            /// <summary>
            /// DivisionCaption takes its key from the ResidenceTypeFieldProperty group, while
            /// DivisionsCaption below follows the usual shape with the group name repeated.
            /// </summary>
            public const string DivisionCaption = "Vogbit_ResidenceTypeFieldProperty_Division";

            public const string DivisionsCaption = "Vogbit_Divisions_Divisions";   
        }


        [System.Runtime.InteropServices.ComVisible(false)]
        public class Icons
        {
            /// <summary>
            /// Icon and Image are separate caption keys under the Icons prefix; the Description
            /// keys follow after the caption key.
            /// </summary>
            public const string Icon = "Vogbit_Icons_Icon";

            public const string Image = "Vogbit_Icons_Image";

            // DESCRIPTIONS

            public const string IconsCaption = "Vogbit_Icons_Icons"; 

            /// <summary>
            /// This System constant shadows the System namespace inside Icons, so code added here
            /// must write global::System to reach framework types.
            /// </summary>
            public const string System = "Vogbit_Icons_System";

            public const string SystemIconDescription = "Vogbit_Icons_SystemIconDescription"; 

            public const string ImageDataDescription = "Vogbit_Icons_ImageDataDescription"; 

            public const string NumberDescription = "Vogbit_Icons_NumberDescription"; 

            /// <summary>
            /// IconIdentifierDescription here and EventTypes.IconIdDescription are distinct keys,
            /// one per group, even where their translations describe the same kind of value.
            /// </summary>
            public const string IconIdentifierDescription = "Vogbit_Icons_IconIdentifierDescription";    
        }
    }
}
