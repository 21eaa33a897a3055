/*
 * Lists the property metadata of a linked accounting document row: link type id and notation, sort
 * order, document id and owner id.
 */
namespace Zenvidex.Fenvolin.Data {
	public interface ILinkedAccountingDocuments {
		/// <summary>
		/// Код типа
		/// </summary>
		PropertyDef DocumentLinkTypeID { get; }
		/// <summary>
		/// Обозначение типа
		/// </summary>
		PropertyDef DocumentLinkTypeNotation { get; }
		/// <summary>
		/// Сор. №
		/// </summary>
		PropertyDef SortOrder { get; }
		/// <summary>
		/// Код документа
		/// </summary>
		PropertyDef ObjectID { get; }
		/// <summary>
		/// Код владельца
		/// </summary>
		PropertyDef OwnerID { get; }
	}
}
