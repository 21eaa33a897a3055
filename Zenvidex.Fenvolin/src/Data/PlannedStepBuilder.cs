using Zenvidex.Fenvolin.Data;
using System;

namespace Zenvidex.Fenvolin.Data {

	/// <summary>
	/// Создатель этапа
	/// </summary>
	public interface IPlannedStepBuilder : ISortedObjectBuilder {

		/// <summary>
		/// Комплектация
		/// </summary>
		long	ComponentId { get; }
		/// <summary>
		/// Id единицы измерения
		/// </summary>
		long?	MeasureId		{ get; }
		/// <summary>
		/// Объём
		/// </summary>
		double?	Quantity		{ get; }
		/// <summary>
		/// Id партии позиции номенклатуры
		/// </summary>
		long?	NomenclatureBatchId	{ get; }
		/// <summary>
		/// Id серийного номера
		/// </summary>
		long?	SerialNumberId		{ get; }
		/// <summary>
		/// Дата начала
		/// </summary>
		DateTime StartDate		{ get; }
		/// <summary>
		/// Дата окончания
		/// </summary>
		DateTime FinishDate		{ get; }
		/// <summary>
		/// Комментарий
		/// </summary>
		string	Comment			{ get; }

		/// <summary>
		/// Указать комплектацию
		/// </summary>
		IPlannedStepBuilder SetComponent (long componentId);
		/// <summary>
		/// Указать единицу измерения
		/// </summary>
		IPlannedStepBuilder SetMeasure (long? measureId);
		/// <summary>
		/// Указать объём
		/// </summary>
		IPlannedStepBuilder SetQuantity (double? quantity);
		/// <summary>
		/// Указать партию позиции номенклатуры
		/// </summary>
		IPlannedStepBuilder	SetNomenclatureBatch (long? nomenclatureBatchId);
		/// <summary>
		/// Указать серийный номер
		/// </summary>
		IPlannedStepBuilder SetSerialNumber (long? serialNumberId);
		/// <summary>
		/// Указать даты
		/// </summary>
		IPlannedStepBuilder	SetDates (DateTime startDate, DateTime finishDate);
		/// <summary>
		/// Указать комментарий
		/// </summary>
		IPlannedStepBuilder	SetComment (string comment);
	}

	/// <summary>
	/// Создатель этапов
	/// </summary>
	public interface IPlannedStepGenerator : IBulkGenerator<IPlannedStepBuilder> {
		/// <summary>
		/// Создать следующий этап
		/// </summary>
		IPlannedStepBuilder AddPlannedStep (long ownerTaskId, long componentId, DateTime startDate, DateTime finishDate);
	}
}
