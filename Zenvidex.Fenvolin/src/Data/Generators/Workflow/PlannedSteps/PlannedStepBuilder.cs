/*
 * Holds the values of one planned work step until a sorted bulk generator writes it. Create takes
 * a new ID from the generator and registers the builder under its owner task, and the fluent
 * setters change values until the generator saves. Optional values start as null, and the Get
 * methods turn unset ones into DBNull for the table parameter.
 */
using System;
using Zenvidex.Fenvolin.Data.Generators.Core;

namespace Zenvidex.Fenvolin.Data.Generators.Workflow.PlannedSteps
{
  internal sealed class PlannedStepBuilder : SortedObjectBuilderBase<PlannedStepBuilder>, IPlannedStepBuilder
  {
    private PlannedStepBuilder(IBulkSortedGeneratorInternals<PlannedStepBuilder> generator, long newId,
      long ownerTaskId, long componentId, DateTime startDate, DateTime finishDate)
      : base(generator, newId, ownerTaskId, false)
    {
      ComponentId = componentId;
      StartDate = startDate;
      FinishDate = finishDate;
      MeasureId = null;
      Quantity = null;
      NomenclatureBatchId = null;
      SerialNumberId = null;
      Comment = null;
    }

    internal static PlannedStepBuilder Create(IBulkSortedGeneratorInternals<PlannedStepBuilder> generator,
      long ownerTaskId, long componentId, DateTime startDate, DateTime finishDate)
    {
      // The ID is drawn before construction, and the caller receives whatever RegisterNew returns
      // for this owner.
      long newId = generator.GetNewId();
      var ret = new PlannedStepBuilder(generator, newId, ownerTaskId, componentId, startDate, finishDate);
      return generator.RegisterNew(ownerTaskId, ret);
    }

    public long ComponentId { get; private set; }

    public long? MeasureId { get; private set; }

    public double? Quantity { get; private set; }

    public long? NomenclatureBatchId { get; private set; }

    public long? SerialNumberId { get; private set; }

    public DateTime StartDate { get; private set; }

    public DateTime FinishDate { get; private set; }

    public string Comment { get; private set; }

    /// <summary>
    /// The setters check nothing against reference data; any ID is accepted as given.
    /// </summary>
    public IPlannedStepBuilder SetComponent(long componentId)
    {
      ComponentId = componentId;
      return this;
    }

    public IPlannedStepBuilder SetMeasure(long? measureId)
    {
      MeasureId = measureId;
      return this;
    }

    public IPlannedStepBuilder SetQuantity(double? quantity)
    {
      Quantity = quantity;
      return this;
    }

    public IPlannedStepBuilder SetNomenclatureBatch(long? nomenclatureBatchId)
    {
      NomenclatureBatchId = nomenclatureBatchId;
      return this;
    }

    public IPlannedStepBuilder SetSerialNumber(long? serialNumberId)
    {
      SerialNumberId = serialNumberId;
      return this;
    }

    public IPlannedStepBuilder SetDates(DateTime startDate, DateTime finishDate)
    {
      // Equal dates are allowed. If start is after finish, for example 5 May to 1 May, it throws
      // and both dates keep their old values. The constructor does not run this check.
      if (startDate > finishDate) throw new System.ArgumentOutOfRangeException("");
      StartDate = startDate;
      FinishDate = finishDate;
      return this;
    }

    public IPlannedStepBuilder SetComment(string comment)
    {
      Comment = comment;
      return this;
    }

    /// <summary>
    /// The value is boxed when set, or DBNull is returned otherwise, so the table column receives
    /// SQL NULL rather than a default number.
    /// </summary>
    internal object GetMeasureId() => MeasureId.HasValue ? MeasureId.Value : (object) DBNull.Value;

    internal object GetQuantity() => Quantity.HasValue ? Quantity.Value : (object) DBNull.Value;

    internal object GetNomenclatureBatchId() =>
      NomenclatureBatchId.HasValue ? NomenclatureBatchId.Value : (object) DBNull.Value;

    internal object GetSerialNumberId() =>
      SerialNumberId.HasValue ? SerialNumberId.Value : (object) DBNull.Value;
  }
}
