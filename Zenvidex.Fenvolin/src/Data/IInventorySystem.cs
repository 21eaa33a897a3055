/*
 * Inventory subsystem as a dual COM interface. Every member returns a collection, chosen by the
 * ids passed in: specifications, documents, registration cards, turnovers, movements or resource
 * consumptions. Most ids are typed object, which COM clients pass as a variant, and the
 * folder-based lists also take CatalogOptions. Lookups come in forward and reverse pairs, such as
 * CalcSpecForAccSpec against SupplierAccSpecForCalcSpec and ConsumerAccSpecForCalcSpec.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;

	[Guid("C4EEB760-F129-4806-8B9D-2445B00B875D")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IInventorySystem : ISubsystem {

		/// <summary>
		/// Takes the same document id as SupplierAccountingSpecifications below; the method chosen,
		/// not an argument, picks the consumer or supplier side.
		/// </summary>
		IAccountingSpecification		ConsumerAccountingSpecifications (object accountingDocumentId);
		IAccountingSpecification		SupplierAccountingSpecifications (object accountingDocumentId);
		ICalculatedSpecification		CalculatedSpecifications (object calculatedDocumentId);
		ICalculatedDocuments			CalculatedDocuments (object folderId, CatalogOptions catalogOptions);
		IAccountingDocuments			AccountingDocuments (object folderId, CatalogOptions catalogOptions);
		IRegistrationCards				RegistrationCards (object folderId, CatalogOptions catalogOptions);
		/// <summary>
		/// Type library export renames overloads, so COM clients see this one as
		/// RegistrationCards_2 and the next as RegistrationCards_3, while .NET callers choose by
		/// argument types.
		/// </summary>
		IRegistrationCards				RegistrationCards (long nomenclatureId, long warehouseId);
		IRegistrationCards				RegistrationCards (object objectId);
		IRegistrationCardTurnovers		RegistrationCardTurnovers (object registrationCardId);
		IRegCardMovementOfGoods			RegCardMovementOfGoods (object registrationCardId);
		IAccountingDocuments			SerialNumberAccDocs (object serialNumberId);
		IAccountingDocuments			NomenclatureBatchAccDocs (object nomenclatureBatchId);
		ICalculatedSpecification		CalcSpecForAccSpec (object accountingSpecificationId);
		/// <summary>
		/// Goes the reverse way of CalcSpecForAccSpec and needs the accounting document id as well
		/// as the calculated specification id.
		/// </summary>
		IAccountingSpecification		SupplierAccSpecForCalcSpec (object calculatedSpecificationId, object accountingDocumentId);
		IAccountingSpecification		ConsumerAccSpecForCalcSpec (object calculatedSpecificationId, object accountingDocumentId);
		ICalculatedResourceConsumptions	CalculatedResourceConsumptions (object calculatedSpecificationId);
		IAccountingResourceConsumptions	AccountingResourceConsumptions (object accountingSpecificationId);
		ICalculatedDocuments			CalculatedDocumentsByWarehouse (object warehouseId);
		IAccountingDocuments			AccountingDocumentsByWarehouse (object warehouseId);
		IBaseAccountingDocuments		BaseAccountingDocuments (object objectId);
		IDependentAccountingDocuments	DependentAccountingDocuments (object ownerId);
		IBaseCalculatedDocuments		BaseCalculatedDocuments (object objectId);
		IDependentCalculatedDocuments	DependentCalculatedDocuments (object ownerId);
	}
}
