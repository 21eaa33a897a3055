/*
 * Shows the accounting documents linked to one component assembly in a banded grid. GetDataSource
 * loads the list only when the CollectionID form parameter is set and returns null otherwise.
 * InitializeColumns then adds five captioned bands (link, document, supplier, consumer, sums),
 * fills them with columns and makes AccDocForLinkedCollectionEditForm the editor for a row.
 * OwnerCaption takes CollectionID back from the loaded list's own parameters, so the extra caption
 * follows the data actually shown and falls back to the base caption while nothing is loaded.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Сетка первичных документов комплектовочной сборки
    /// </summary>
    [DataControlStyle(DataControlStyle.TreeView, AllowedDataControlStyle.TreeView)]
    [Caption("Fenvolin_Main_AccDocsForLinkedCollectionForm_LinkedAccountingDocuments")]
    public class LinkedAccountingDocumentsForComponentCollectionGridForm : ObjectDataViewForm
    {
		/// <summary>
		/// Конструктор
		/// </summary>
		public LinkedAccountingDocumentsForComponentCollectionGridForm(IExtensibleApplication app) :
			base(app)
		{
		}

        /// <summary>
		/// Инициализация заголовков сетки и индексов колонок
		/// </summary>
		/// <param name="bizObjectList">Коллекция информационных сущностей</param>
        protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			// Rows opened from this grid are edited in AccDocForLinkedCollectionEditForm, which
			// binds the link type, document and comment of one linked item.
			this.EditFormType = typeof(AccDocForLinkedCollectionEditForm);
			// The cast expects the list built by GetDataSource; any other list type makes it throw
			// an InvalidCastException before any band is added.
			var linkedItemsOfAccountingDocumentForComponentCollectionList = (LinkedItemsOfAccountingDocumentForComponentCollection)bizObjectList;
			// Bands can only be added when the data control is a banded grid; another control type
			// makes this cast throw.
			var gridControl = (IBandedGridControl)this.DataControl;
			// Each column below is placed in one of these five bands by the third argument of
			// AddColumn.
			IGridBand linkedItemOfAccountingDocumentBand = gridControl.Bands.Add("LinkedItemOfAccountingDocumentBand");
			linkedItemOfAccountingDocumentBand.Caption = (string)Translate.Key(9262);
			IGridBand accountingDocumentBand = gridControl.Bands.Add("AccountingDocumentBand");
			accountingDocumentBand.Caption = (string)Translate.Key(10630);
			IGridBand supplierBand = gridControl.Bands.Add("SupplierBand");
			supplierBand.Caption = (string)Translate.Key(10962);
			IGridBand consumerBand = gridControl.Bands.Add("ConsumerBand");
			consumerBand.Caption = (string)Translate.Key(11138);
			IGridBand resourcesBand = gridControl.Bands.Add("ResBand");
			resourcesBand.Caption = (string)Translate.Key(11230);
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.LinkTypeNotation, (string)Translate.Key(9676), linkedItemOfAccountingDocumentBand);
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.Number, (string)Translate.Key(10712), accountingDocumentBand);
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.Date, (string)Translate.Key(10790), accountingDocumentBand);
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.IsAccepted, (string)Translate.Key(10864), accountingDocumentBand);
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.Comment, (string)Translate.Key(9928), accountingDocumentBand);
			// The supplier and consumer bands reuse the same three column captions (keys 11044,
			// 9562, 9676), so only the band caption tells the two groups apart; key 9676 also
			// captions the link type column.
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.SupplierType, (string)Translate.Key(11044), supplierBand);
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.SupplierNotation, (string)Translate.Key(9562), supplierBand);
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.SupplierName, (string)Translate.Key(9676), supplierBand);
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.ConsumerType, (string)Translate.Key(11044), consumerBand);
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.ConsumerNotation, (string)Translate.Key(9562), consumerBand);
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.ConsumerName, (string)Translate.Key(9676), consumerBand);
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.SupplierSum, (string)Translate.Key(11302), resourcesBand);
			base.AddColumn(linkedItemsOfAccountingDocumentForComponentCollectionList.ConsumerSum, (string)Translate.Key(11394), resourcesBand);
		}

		/// <summary>
		/// Получить источник данных для заполнения коллекции
		/// </summary>
		/// <returns>
		/// Источник данных для заполнения коллекции
		/// </returns>
		protected override BizObjectList GetDataSource()
		{
            // NotAssigned returning false means the assembly reference was passed in; without it
            // no list is loaded.
            if (this.FormParams.NotAssigned("CollectionID") == false)
            {
                return this.DataApplication.Inventory.LinkedAccountingDocumentsForComponentCollection(this.FormParams["CollectionID"].AsLongInt);
            }
            // A null source leaves the grid without rows.
            return null;
		}

        /// <summary>
        /// Получить  дополнительный заголовок
        /// </summary>
        protected override string OwnerCaption
        {
            get
            {
                var ownerForm = this.DataSource;
                // The ID comes from the loaded list's Params rather than FormParams, and the
                // result is looked up through CachedOwnerCaption.
                return ownerForm == null ? base.OwnerCaption : this.CachedOwnerCaption(ownerForm.Params["CollectionID"].AsLongInt);
            }
        }
    }
}
