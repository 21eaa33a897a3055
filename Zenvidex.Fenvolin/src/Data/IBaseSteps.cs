/*
 * COM-visible column descriptors for a step within a task. After the task id and sort order come
 * three groups: the component the step refers to, the step's own nomenclature and measure, and
 * batch, serial-number, comment and date columns. StepType closes the list.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(true)]
	public interface IBaseSteps
	{
		/// <summary>
		/// ID alone is a plain PropertyDef; every other member here is a FieldPropertyDef.
		/// </summary>
		PropertyDef ID
		{
			get;
		}

		FieldPropertyDef TaskID
		{
			get;
		}

		FieldPropertyDef SortOrder
		{
			get;
		}

		/// <summary>
		/// ComponentID through ComponentNumber form the component group: collection, component
		/// nomenclature, measure, quantity and number.
		/// </summary>
		FieldPropertyDef ComponentID
		{
			get;
		}

		FieldPropertyDef CollectionID
		{
			get;
		}

		FieldPropertyDef CollectionNotation
		{
			get;
		}

		FieldPropertyDef CollectionName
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

		FieldPropertyDef ComponentNomenclatureID
		{
			get;
		}

		FieldPropertyDef ComponentNomenclatureNotation
		{
			get;
		}

		FieldPropertyDef ComponentNomenclatureName
		{
			get;
		}

		FieldPropertyDef ComponentMeasureID
		{
			get;
		}

		FieldPropertyDef ComponentMeasureNotation
		{
			get;
		}

		FieldPropertyDef ComponentMeasureName
		{
			get;
		}

		FieldPropertyDef ComponentQuantity
		{
			get;
		}

		FieldPropertyDef ComponentNumber
		{
			get;
		}

		/// <summary>
		/// From here the columns describe the step's own nomenclature, measure and quantity, then
		/// its batch and serial number.
		/// </summary>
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

		FieldPropertyDef StepMeasureID
		{
			get;
		}

		FieldPropertyDef StepMeasureNotation
		{
			get;
		}

		FieldPropertyDef StepQuantity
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

		FieldPropertyDef Comment
		{
			get;
		}

		FieldPropertyDef StartDate
		{
			get;
		}

		FieldPropertyDef FinishDate
		{
			get;
		}

		FieldPropertyDef StepType
		{
			get;
		}

		// The list members the step grid forms call through this interface.
		bool QuickMode
		{
			get;
			set;
		}

		BizObject AddNew();
	}
}
