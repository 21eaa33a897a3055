/*
 * Shows links between parts collections and accounting document positions as a gallery list.
 * Columns are grouped in six captioned bands: link, document, supplier, consumer, position and
 * further position data. Rows open in AccSpecForLinkedCollectionEditForm.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DataControlStyle(DataControlStyle.CardView, AllowedDataControlStyle.CardView)]
	public class BaseAccSpecForLinkedCollectionGridForm : DataViewForm
	{
		public BaseAccSpecForLinkedCollectionGridForm(IExtensibleApplication app)
			: base(app)
		{
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);

			EditFormType = typeof(AccSpecForLinkedCollectionEditForm);

			// The list must implement this interface, because its members supply every column; any
			// other list type makes the cast throw.
			ILinkedItemsOfAccountingDocumentSpecificationForComponentCollectionBase collection = (ILinkedItemsOfAccountingDocumentSpecificationForComponentCollectionBase)bizObjectList;

			// Each band takes a caption key and a second key; the last two bands share the same
			// second key.
			IGridBand gb1 = AddGridBand("Syverex_Main_LinkedCollectionData", "Syverex_Main_LinkedCollectionAttributes");
			IGridBand gb2 = AddGridBand("Syverex_Main_District_LinkedDocumentData", "Syverex_Main_District_LinkedDocumentDataAttributes");
			IGridBand gb3 = AddGridBand("Syverex_Main_DistrictLinkedDocumentSupplierData", "Syverex_Main_DistrictLinkedDocumentSupplierDataAttributes");
			IGridBand gb4 = AddGridBand("Syverex_Main_DistrictLinkedDocumentInvBalanceDestinationData", "Syverex_Main_DistrictLinkedDocumentInvBalanceDestinationParameters");
			IGridBand gb5 = AddGridBand("Syverex_Main_DistrictLinkedDocumentPositionData", "Syverex_Main_DistrictLinkedDocumentPositionParameters");
			IGridBand gb6 = AddGridBand("Syverex_Main_DistrictLinkedDocumentPositionAdditionalData", "Syverex_Main_DistrictLinkedDocumentPositionParameters");

			AddColumn(collection.LinkTypeNotation, "Syverex_Main_Counterparty", gb1);
			AddColumn(collection.Number, "Syverex_Main_Number", gb2);
			AddColumn(collection.IsAccepted, "Syverex_Main_IsAccepted", gb2);
			AddColumn(collection.Date, "Syverex_Main_Date", gb2);
			AddColumn(collection.Comment, "Syverex_Main_DistrictComment", gb2);
			// The supplier and consumer bands use the same three header keys, so only their band
			// captions tell them apart.
			AddColumn(collection.SupplierType, "Syverex_Main_StaticSupplierType", gb3);
			AddColumn(collection.SupplierNotation, "Syverex_Main_CounterpartyCode", gb3);
			AddColumn(collection.SupplierName, "Syverex_Main_Counterparty", gb3);
			AddColumn(collection.ConsumerType, "Syverex_Main_StaticSupplierType", gb4);
			AddColumn(collection.ConsumerNotation, "Syverex_Main_CounterpartyCode", gb4);
			AddColumn(collection.ConsumerName, "Syverex_Main_Counterparty", gb4);
			AddColumn(collection.SortOrder, "Syverex_Main_ColumnHeaderNumericSerialNumber", gb5);
			// The item code and name of the position reuse the counterparty header keys.
			AddColumn(collection.NomenclatureNotation, "Syverex_Main_CounterpartyCode", gb5);
			AddColumn(collection.NomenclatureName, "Syverex_Main_Counterparty", gb5);
			AddColumn(collection.Quantity, "Syverex_Main_Quantity", gb5);
			AddColumn(collection.Sum, "Syverex_Main_Sum", gb5);
			// Registration card number and cost, unit, batch and serial number fill the sixth
			// band.
			AddColumn(collection.RegCardNumber, "Syverex_Main_Number", gb6);
			AddColumn(collection.RegCardCost, "Syverex_Main_CostPrice", gb6);
			AddColumn(collection.MeasureNotation, "Syverex_Main_ColumnHeaderMeasurementUnitShortName", gb6);
			AddColumn(collection.BatchNumber, "Syverex_Main_SeriesNumber", gb6);
			AddColumn(collection.SerialNumber, "Syverex_Main_SerialNumber_UnitQuantity", gb6);
		}
	}
}
