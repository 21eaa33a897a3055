/*
 * Names of the list properties and parameters the drag methods read and write by key, each under
 * the name the drag methods know it by. The value is the property or parameter name of the data
 * list it stands for, as the lists in Zenvidex.Fenvolin.Data declare them.
 */
namespace Zenvidex.Fenvolin.DragDrop
{
	/// <summary>Nomenclature properties of a dragged row (Nomenclature, components, resources).</summary>
	internal static class Priteria
	{
		public const string Id = "NomenclatureID";
		public const string QuantityPropName = "Quantity";
		public const string ResourceUnitPropName = "MeasureID";
	}

	/// <summary>The batch and serial number a consumed resource or calculated specification row refers to.</summary>
	internal static class Calc
	{
		public const string NomenclatureBatchID = "NomenclatureBatchID";
		public const string SerialNumberID = "SerialNumberID";
	}

	/// <summary>Properties of components and linked objects.</summary>
	internal static class KeysRU
	{
		public const string ТипOБъектаПривязки = "ObjectTypeID";
		public const string КатНоменклатура = "NomenclatureID";
		public const string Количество = "Quantity";
		public const string КатЕдиницаИзмерения = "MeasureID";
		public const string Комментарий = "Comment";
		public const string ТрудовыеРесурсы = "FinishedLabourResourceID";
	}

	/// <summary>Properties of planned and finished labour resources.</summary>
	internal static class StaffWorkers
	{
		public const string EmployeeID = "EmployeeID";
	}

	internal static class ActualLabourResources
	{
		public const string LinkTypeID = "LinkTypeID";
		public const string StandardHours = "StandardHours";
	}

	/// <summary>Properties of planned and finished material resources.</summary>
	internal static class DemandResources
	{
		public const string MaterialID = "NomenclatureID";
	}

	internal static class MaterialResources
	{
		public const string LinkTypeID = "LinkTypeID";
		public const string MeasureID = "MeasureID";
	}

	internal static class DocumentDefinition
	{
		public const string Quantity = "Quantity";
	}

	/// <summary>The finished resource or step a dependent finished list links to its planned one.</summary>
	internal static class ChargedBillBase
	{
		public const string FinishedMaterialResourceID = "FinishedMaterialResourceID";
	}

	internal static class FinishedStepsStatement
	{
		public const string FinishedStepID = "FinishedStepID";
	}

	internal static class TecnologicalParameter
	{
		public const string Id = "ID";
	}

	/// <summary>Properties of planned and finished steps.</summary>
	internal static class Order
	{
		public const string ComponentID = "ComponentID";
		public const string SerialNumberID = "SerialNumberID";
		public const string NomenclatureBatchID = "NomenclatureBatchID";
		public const string Quantity = "StepQuantity";
		public const string MeasureUnit = "StepMeasureID";
		public const string FinishDate = "FinishDate";
		public const string StartDate = "StartDate";
		public const string Notes = "Comment";
	}

	/// <summary>Parameters of the folder list and of an object's list, and the columns of the categories view.</summary>
	internal static class Params
	{
		public const string CategoryID = "FolderRootID";
		public const string Id = "FolderID";
		public const string ObjectID = "OBJECTID";
	}

	internal static class Function
	{
		public const string Id = "ID";
		public const string ObjectType = "ObjectTypeID";
	}
}
