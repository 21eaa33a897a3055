/*
 * COM-visible contract for one specification line of an accounting document. It exposes a
 * read-only PropertyDef for each column: the document id, nomenclature id, notation and name,
 * quantity and sum, and comment. It also covers the registration card, the measure, batch and
 * serial-number details, sort order, warehouse and counteragent type.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(true)]
	public interface IAccountingSpecification
	{
		PropertyDef ID
		{
			get;
		}

		PropertyDef AccDocID
		{
			get;
		}

		PropertyDef NomenclatureID
		{
			get;
		}

		PropertyDef NomenclatureNotation
		{
			get;
		}

		PropertyDef NomenclatureName
		{
			get;
		}

		PropertyDef Quantity
		{
			get;
		}

		PropertyDef Sum
		{
			get;
		}

		PropertyDef Comment
		{
			get;
		}

		PropertyDef RegCardID
		{
			get;
		}

		PropertyDef RegCardNumber
		{
			get;
		}

		PropertyDef RegCardComment
		{
			get;
		}

		PropertyDef RegCardCost
		{
			get;
		}

		PropertyDef MeasureNotation
		{
			get;
		}

		PropertyDef MeasureName
		{
			get;
		}

		PropertyDef BatchNumber
		{
			get;
		}

		PropertyDef BatchComment
		{
			get;
		}

		PropertyDef SerialNumber
		{
			get;
		}

		PropertyDef SerialNumberComment
		{
			get;
		}

		PropertyDef SortOrder
		{
			get;
		}

		PropertyDef WarehouseID
		{
			get;
		}

		PropertyDef CounteragentType
		{
			get;
		}
	}
}
