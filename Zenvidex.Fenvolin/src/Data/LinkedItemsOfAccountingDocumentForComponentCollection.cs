/*
 * The accounting documents attached to one component collection, as CalculatedDocumentsLinkedTo-
 * ComponentCollection does for calculated documents: link rows of the LinkedComponentCollections
 * view are inner-joined to the AccDocs view on the link's OwnerID, and the main select keeps the
 * rows of the CollectionID parameter. The refresh query, cloned before that filter, reloads one
 * row by ID. Each item names the linked document through AccDocID.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [Caption("Fenvolin_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocument")]
    [ComVisible(false)]
    public sealed class LinkedItemsOfAccountingDocumentForComponentCollection : InventoryObjectsLinkedToComponentCollectionBase<LinkedItemOfAccountingDocumentForComponentCollection>
    {
        public PropertyDef AccDocID => PropertyDefs["AccDocID"];
        public PropertyDef Number => PropertyDefs["Number"];
        public PropertyDef Date => PropertyDefs["Date"];
        public PropertyDef IsAccepted => PropertyDefs["IsAccepted"];
        public PropertyDef Comment => PropertyDefs["Comment"];
        public PropertyDef SupplierType => PropertyDefs["SupplierType"];
        public PropertyDef SupplierNotation => PropertyDefs["SupplierNotation"];
        public PropertyDef SupplierName => PropertyDefs["SupplierName"];
        public PropertyDef ConsumerType => PropertyDefs["ConsumerType"];
        public PropertyDef ConsumerNotation => PropertyDefs["ConsumerNotation"];
        public PropertyDef ConsumerName => PropertyDefs["ConsumerName"];
        public PropertyDef SupplierSum => PropertyDefs["SupplierSum"];
        public PropertyDef ConsumerSum => PropertyDefs["ConsumerSum"];

        protected override void BuildQuery()
        {
            base.BuildQuery();
            SelectQuery select = SelectSqlQuery.FirstQuery;
            select.Columns.Clear();
            QB.Schema.Views.LinkedComponentCollections links = (QB.Schema.Views.LinkedComponentCollections)select.From[0];
            select.Columns.Add(links.ID, "ID");
            select.Columns.Add(links.LinkTypeID, "LinkTypeID");
            select.Columns.Add(links.LinkTypeNotation, "LinkTypeNotation");
            select.Columns.Add(links.LinkTypeComment, "LinkTypeComment");
            select.Columns.Add(links.LinkTypeUID, "LinkTypeUID");
            select.Columns.Add(links.CollectionID, "CollectionID");
            select.Columns.Add(links.Comment, "CollectionComment");
            AccDocs docs = select.From.AddView<AccDocs>("AD");
            for (int i = 0; i < docs.Columns.Count; i++)
            {
                string name = docs.Columns[i].Name;
                // The document's own ID goes in as AccDocID; the link-type columns are the link
                // row's.
                if (name == "ID")
                    select.Columns.Add(docs.Columns[i], "AccDocID");
                else if (name != "LinkTypeID" && name != "LinkTypeNotation" && name != "LinkTypeUID")
                    select.Columns.Add(docs.Columns[i]);
            }
            select.Joins.Add(links.InnerJoin(docs, links.OwnerID.EqualTo(docs.ID)));
            RefreshSqlQuery = SelectSqlQuery.Clone();
            RefreshSqlQuery.FirstQuery.Where.EqualTo(RefreshSqlQuery.FirstQuery.From[DataSourceAlias()].Columns["ID"], RefreshSqlQuery.Parameters.Add("ID", PropertyType.Identifier));
            select.Where.EqualTo(links.CollectionID, SelectSqlQuery.Parameters.Add("CollectionID", PropertyType.LongInt));
        }
    }

    [ComVisible(false)]
    public sealed class LinkedItemOfAccountingDocumentForComponentCollection : InventoryObjectLinkedToComponentCollectionBase
    {
        public LinkedItemOfAccountingDocumentForComponentCollection()
        {
            AccDocID = new LookupFieldProperty(this);
            Number = new StringFieldProperty(this);
            Date = new DateFieldProperty(this);
            IsAccepted = new BoolFieldProperty(this);
            Comment = new StringFieldProperty(this);
            SupplierType = new ResidenceTypeFieldProperty(this);
            SupplierNotation = new StringFieldProperty(this);
            SupplierName = new StringFieldProperty(this);
            ConsumerType = new ResidenceTypeFieldProperty(this);
            ConsumerNotation = new StringFieldProperty(this);
            ConsumerName = new StringFieldProperty(this);
            SupplierSum = new CurrencyFieldProperty(this);
            ConsumerSum = new CurrencyFieldProperty(this);
        }

        [BizObjectListType(typeof(AccountingDocuments)), ObjectType(SystemObjectTypes.AccountingDocuments)]
        [FieldMapping("AccDocID", "ID"), FieldMapping("OwnerID", "ID"), FieldMapping("Number", "Number"), FieldMapping("Date", "Date"), FieldMapping("IsAccepted", "IsAccepted"), FieldMapping("Comment", "Comment")]
        [FieldMapping("SupplierType", "SupplierType"), FieldMapping("SupplierNotation", "SupplierNotation"), FieldMapping("SupplierName", "SupplierName"), FieldMapping("SupplierSum", "SupplierSum")]
        [FieldMapping("ConsumerType", "ConsumerType"), FieldMapping("ConsumerNotation", "ConsumerNotation"), FieldMapping("ConsumerName", "ConsumerName"), FieldMapping("ConsumerSum", "ConsumerSum")]
        [DisplayProperty("Number"), RefreshSQL("select * from Views.AccDocs where ID = @ID"), IsRequired, IsKeyProperty, PropertyAccess(PropertyAccess.Insert)]
        [FieldName("AccDocID"), Caption("Vogbit_LangId_AccountingDocumentIdentifier"), Description("Vogbit_LangId_AccountingDocumentIdentifier")]
        public LookupFieldProperty AccDocID { get; }

        [FieldName("Number"), Caption("Vogbit_Number")]
        public StringFieldProperty Number { get; }

        [FieldName("Date"), Caption("Vogbit_Date")]
        public DateFieldProperty Date { get; }

        [FieldName("IsAccepted"), DefaultValue(false)]
        public BoolFieldProperty IsAccepted { get; }

        [FieldName("Comment")]
        public StringFieldProperty Comment { get; }

        [FieldName("SupplierType")]
        public ResidenceTypeFieldProperty SupplierType { get; }

        [FieldName("SupplierNotation")]
        public StringFieldProperty SupplierNotation { get; }

        [FieldName("SupplierName")]
        public StringFieldProperty SupplierName { get; }

        [FieldName("ConsumerType")]
        public ResidenceTypeFieldProperty ConsumerType { get; }

        [FieldName("ConsumerNotation")]
        public StringFieldProperty ConsumerNotation { get; }

        [FieldName("ConsumerName")]
        public StringFieldProperty ConsumerName { get; }

        [FieldName("SupplierSum")]
        public CurrencyFieldProperty SupplierSum { get; }

        [FieldName("ConsumerSum")]
        public CurrencyFieldProperty ConsumerSum { get; }
    }
}
