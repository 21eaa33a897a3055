/*
 * Lists the links between component collections and supplier specification rows. It is filtered by
 * the CollectionID parameter. BuildQuery rebuilds the column list from three views: the linked
 * items, the specification rows and their accounting documents. The three are joined so that each
 * link row carries its specification and document data. A separate refresh query reloads a single
 * row by ID. Inserts and updates go through the SQL functions set in Created.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [Caption("Vogbit_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications")]
    [ComVisible(false)]
    public sealed class LinkedItemsOfSupplierAccountingDocumentSpecificationForComponentCollection : LinkedItemsOfAccountingDocumentSpecificationForComponentCollectionBase<LinkedItemOfSupplierAccountingDocumentSpecificationForComponentCollection>,
        ILinkedItemsOfSupplierAccountingDocumentSpecificationForComponentCollection, ILinkedItemsOfAccountingDocumentSpecificationForComponentCollectionBase
    {
        protected override void Created()
        {
            base.Created();
            // Insert and update take the same argument list. The arguments are passed by position,
            // so their order must match the SQL function's signature.
            InsertSQL = "select * from Views.LinkedComponentCollections_SupplierAccountingSpecification_Insert(@AccDocID,@ID,@LinkTypeID,@LinkTypeNotation,@LinkTypeUID,@CollectionID, @SortOrder, @NomenclatureID,@Quantity,@Sum,@RegCardID,@RegCardNumber,@RegCardCost,@RegCardComment,@BatchNumber,@BatchComment,@Comment, @MeasureName, @MeasureNotation, @SerialNumber, @SerialNumberComment)";
            UpdateSQL = "select * from Views.LinkedComponentCollections_SupplierAccountingSpecification_Update(@AccDocID,@ID,@LinkTypeID,@LinkTypeNotation,@LinkTypeUID,@CollectionID, @SortOrder, @NomenclatureID,@Quantity,@Sum,@RegCardID,@RegCardNumber,@RegCardCost,@RegCardComment,@BatchNumber,@BatchComment,@Comment, @MeasureName, @MeasureNotation, @SerialNumber, @SerialNumberComment)";
        }

        protected override void BuildQuery()
        {
            base.BuildQuery();

            // Базовый запрос
            SelectQuery baseQuery = SelectSqlQuery.FirstQuery;
            // The base query's columns are dropped so that only the columns added below appear,
            // under the aliases given here.
            baseQuery.Columns.Clear();
            // The first source is taken to be the LinkedComponentCollections view. The cast throws
            // if it is not.
            QB.Schema.Views.LinkedComponentCollections linkedItems = (QB.Schema.Views.LinkedComponentCollections)baseQuery.From[0];

            // Вывод перечня полей источников, не требующих обработки
            baseQuery.Columns.Add(linkedItems.ID, "ID");
            baseQuery.Columns.Add(linkedItems.LinkTypeID, "LinkTypeID");
            baseQuery.Columns.Add(linkedItems.LinkTypeNotation, "LinkTypeNotation");
            baseQuery.Columns.Add(linkedItems.LinkTypeComment, "LinkTypeComment");
            baseQuery.Columns.Add(linkedItems.LinkTypeUID, "LinkTypeUID");
            baseQuery.Columns.Add(linkedItems.CollectionID, "CollectionID");
            baseQuery.Columns.Add(linkedItems.Comment, "Comment");

            // Добавление и предварительная обработка источника "AccDocs"
            Zenvidex.Fenvolin.QB.Schema.Views.AccDocs accDocs = baseQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.AccDocs>("AccDocs");
            // AccDocs columns are added one by one. ID and Number are renamed to DocID and
            // DocNumber so that they do not clash with the link row's own ID and the
            // specification's columns. Columns that are not listed keep their own names.
            foreach (SourceColumn i in accDocs.Columns)
            {
                switch (i.Name) // Вывод полей
                {
                    case "ID":
                        baseQuery.Columns.Add(i, "DocID"); // Обработка
                        break;
                    case "Number":
                        baseQuery.Columns.Add(i, "DocNumber"); // Обработка
                        break;
                    case "LinkTypeID":
                        baseQuery.Columns.Add(i, "DocDate"); // Обработка
                        break;
                    case "LinkTypeNotation":
                        baseQuery.Columns.Add(i, "DocDescription"); // Обработка
                        break;
                    default:
                        baseQuery.Columns.Add(i); // Вывод исходного значения
                        break;
                }
            }

            // Добавление и предварительная обработка источника "SupplierAccountingSpecification"
            Zenvidex.Fenvolin.QB.Schema.Views.SupplierAccountingSpecification accountingSpec = baseQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.SupplierAccountingSpecification>("SupplierAccountingSpecification");
            // The specification's ID is published as "State", and its DocID is left out. Every
            // other specification column keeps its name.
            foreach (SourceColumn i in accountingSpec.Columns)
            {
                switch (i.Name) // Вывод полей
                {
                    case "ID":
                        baseQuery.Columns.Add(i, "State"); // Обработка
                        break;
                    case "DocID":
                        break;
                    default:
                        baseQuery.Columns.Add(i); // Вывод исходного значения
                        break;
                }
            }

            // Соединение
            baseQuery.Joins.Add(linkedItems.InnerJoin(accountingSpec).On(linkedItems.OwnerID.EqualTo(accountingSpec.ID)).InnerJoin(accDocs).On(accountingSpec.AccDocID.EqualTo(accDocs.ID)));

            // Параметры
            RefreshSqlQuery = SelectSqlQuery.Clone();
            QueryParameter updateParam = RefreshSqlQuery.Parameters.Add("ID", PropertyType.Identifier);
            // The ID column comes from the list's main data source, found through DataSourceAlias.
            RefreshSqlQuery.FirstQuery.Where.EqualTo(((QB.ViewBase)RefreshSqlQuery.FirstQuery.From[DataSourceAlias()]).Columns["ID"], updateParam);
            QueryParameter collectionIdParam = SelectSqlQuery.Parameters.Add("CollectionID", PropertyType.LongInt);
            // The main select returns only the links of one collection.
            baseQuery.Where.EqualTo(linkedItems.CollectionID, collectionIdParam);
        }
    }
}
