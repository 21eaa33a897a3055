/*
 * COM-visible column descriptors for material resource rows. They share object id, sort order and
 * the four link-type columns with the labour resource contract. In place of employee and hours
 * they carry the nomenclature's id, notation and name, quantity, and measure id and notation. They
 * also carry serial-number and batch ids, numbers and comments.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(true)]
	public interface IBaseMaterialResources
	{
		FieldPropertyDef ObjectID
		{
			get;
		}

		FieldPropertyDef SortOrder
		{
			get;
		}

		FieldPropertyDef LinkTypeID
		{
			get;
		}

		FieldPropertyDef LinkTypeNotation
		{
			get;
		}

		FieldPropertyDef LinkTypeComment
		{
			get;
		}

		FieldPropertyDef LinkTypeUID
		{
			get;
		}

		FieldPropertyDef NomenclatureID
		{
			get;
		}

		FieldPropertyDef NomenclatureNotation
		{
			get;
		}

		FieldPropertyDef NomenclatureName
		{
			get;
		}

		FieldPropertyDef Quantity
		{
			get;
		}

		FieldPropertyDef MeasureID
		{
			get;
		}

		FieldPropertyDef MeasureNotation
		{
			get;
		}

		FieldPropertyDef SerialNumberID
		{
			get;
		}

		FieldPropertyDef SerialNumber
		{
			get;
		}

		FieldPropertyDef SerialNumberComment
		{
			get;
		}

		FieldPropertyDef NomenclatureBatchID
		{
			get;
		}

		FieldPropertyDef NomenclatureBatchNumber
		{
			get;
		}

		FieldPropertyDef NomenclatureBatchComment
		{
			get;
		}
	}
}
