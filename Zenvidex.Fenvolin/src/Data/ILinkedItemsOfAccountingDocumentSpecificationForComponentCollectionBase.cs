/*
 * Property metadata for the detail rows that tie an accounting document's specification to a
 * component collection. Each getter returns the PropertyDef describing one column rather than a
 * value. The columns fall into groups: link type, collection, document header, supplier and
 * consumer sides, nomenclature item with quantity and sum, registration card, measure, batch and
 * serial number. The interface is hidden from COM, so only .NET code can use it.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Детализация элемента документа, связанного со спецификацией документа (для базового объекта типа Комплектации элемента)
	/// </summary>
	[ComVisible(false)]
	public interface ILinkedItemsOfAccountingDocumentSpecificationForComponentCollectionBase {

		/// <summary>
		/// Код типа связи
		/// </summary>
		PropertyDef LinkTypeID {
			// The four LinkType members describe one link type through its id, notation, comment
			// and global id.
			get;
		}

		/// <summary>
		/// Обозначение типа связи
		/// </summary>
		PropertyDef LinkTypeNotation {
			get;
		}

		/// <summary>
		/// Примечание типа связи
		/// </summary>
		PropertyDef LinkTypeComment {
			get;
		}

		/// <summary>
		/// Глобальный код типа связи
		/// </summary>
		PropertyDef LinkTypeUID {
			get;
		}

		/// <summary>
		/// Код комплектации
		/// </summary>
		PropertyDef CollectionID {
			// Id of the component collection the row belongs to; CollectionComment holds that
			// collection's note.
			get;
		}

		/// <summary>
		/// Примечание комплектации
		/// </summary>
		PropertyDef CollectionComment {
			get;
		}

		/// <summary>
		/// Код документа
		/// </summary>
		PropertyDef AccDocID {
			// AccDocID through IsAccepted describe the document header, and the two
			// DocumentLinkType members that follow give the document's type.
			get;
		}

		/// <summary>
		/// Примечание документа
		/// </summary>
		PropertyDef Comment {
			get;
		}

		/// <summary>
		/// Номер документа
		/// </summary>
		PropertyDef Number {
			get;
		}

		/// <summary>
		/// Дата документа
		/// </summary>
		PropertyDef Date {
			get;
		}

		/// <summary>
		/// Признак наличия движений оприходования по документу
		/// </summary>
		PropertyDef IsAccepted {
			get;
		}

		/// <summary>
		/// Код типа документа
		/// </summary>
		PropertyDef DocumentLinkTypeID {
			get;
		}

		/// <summary>
		/// Обозначение типа документа
		/// </summary>
		PropertyDef DocumentLinkTypeNotation {
			get;
		}

		/// <summary>
		/// Вид поставщика спецификации
		/// </summary>
		PropertyDef SupplierType {
			// Read with the supplier id, notation and name below; ConsumerType pairs with the
			// consumer members in the same way.
			get;
		}

		/// <summary>
		/// Вид покупателя спецификации
		/// </summary>
		PropertyDef ConsumerType {
			get;
		}

		/// <summary>
		/// Код поставщика
		/// </summary>
		PropertyDef SupplierID {
			get;
		}

		/// <summary>
		/// Обозначение поставщика
		/// </summary>
		PropertyDef SupplierNotation {
			get;
		}

		/// <summary>
		/// Наименование поставщика
		/// </summary>
		PropertyDef SupplierName {
			get;
		}

		/// <summary>
		/// Код покупателя
		/// </summary>
		PropertyDef ConsumerID {
			get;
		}

		/// <summary>
		/// Обозначение покупателя
		/// </summary>
		PropertyDef ConsumerNotation {
			get;
		}

		/// <summary>
		/// Наименование покупателя
		/// </summary>
		PropertyDef ConsumerName {
			get;
		}

		/// <summary>
		/// Сумма расхода
		/// </summary>
		PropertyDef SupplierSum {
			// Supplier and consumer sums are separate columns rather than one signed amount.
			get;
		}

		/// <summary>
		/// Сумма прихода
		/// </summary>
		PropertyDef ConsumerSum {
			get;
		}

		/// <summary>
		/// Код позиции номенклатуры
		/// </summary>
		PropertyDef NomenclatureID {
			// Id, notation and name identify the item; Quantity and Sum give its amount, and the
			// two Measure members name the unit.
			get;
		}

		/// <summary>
		/// Обозначение позиции номенклатуры
		/// </summary>
		PropertyDef NomenclatureNotation {
			get;
		}

		/// <summary>
		/// Наименование позиции номенклатуры
		/// </summary>
		PropertyDef NomenclatureName {
			get;
		}

		/// <summary>
		/// Количество
		/// </summary>
		PropertyDef Quantity {
			get;
		}

		/// <summary>
		/// Сумма
		/// </summary>
		PropertyDef Sum {
			get;
		}

		/// <summary>
		/// Код регистрационной карточки
		/// </summary>
		PropertyDef RegCardID {
			// The four RegCard members describe the item's registration card.
			get;
		}

		/// <summary>
		/// Номер регистрационной карточки
		/// </summary>
		PropertyDef RegCardNumber {
			get;
		}

		/// <summary>
		/// Комментарий регистрационной карточки
		/// </summary>
		PropertyDef RegCardComment {
			get;
		}

		/// <summary>
		/// Стоимость регистрационной карточки
		/// </summary>
		PropertyDef RegCardCost {
			get;
		}

		/// <summary>
		/// Обозначение единицы измерения
		/// </summary>
		PropertyDef MeasureNotation {
			get;
		}

		/// <summary>
		/// Наименование единицы измерения
		/// </summary>
		PropertyDef MeasureName {
			get;
		}

		/// <summary>
		/// Номер партии
		/// </summary>
		PropertyDef BatchNumber {
			get;
		}

		/// <summary>
		/// Комментарий партии
		/// </summary>
		PropertyDef BatchComment {
			get;
		}

		/// <summary>
		/// Серийный номер
		/// </summary>
		PropertyDef SerialNumber {
			get;
		}

		/// <summary>
		/// Комментарий серийного номера
		/// </summary>
		PropertyDef SerialNumberComment {
			get;
		}

		/// <summary>
		/// Сор. №
		/// </summary>
		PropertyDef SortOrder {
			// Orders rows the same way as SortOrder in ILinkedAccountingDocuments.
			get;
		}
	}
}
