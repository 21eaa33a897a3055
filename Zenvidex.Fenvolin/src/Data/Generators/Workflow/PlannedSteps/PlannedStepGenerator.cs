/*
 * Gives the sorted bulk generator the column layout of the planned-step table parameter and a
 * factory for new steps, each registered under its owner task.
 */
using System;
using DT = Zenvidex.Fenvolin.Data.Schema.Types;
using Zenvidex.Fenvolin.Data.Generators.Core;

namespace Zenvidex.Fenvolin.Data.Generators.Workflow.PlannedSteps
{
  internal sealed class PlannedStepGenerator : BulkSortedGenerator<PlannedStepBuilder, IPlannedStepBuilder>, 
    IPlannedStepGenerator
  {
    internal PlannedStepGenerator(Application app, INewIdGenerationStrategy newIdGenerationStrategy)
      : base(app, newIdGenerationStrategy, "PlannedStepsTableType", "@PlannedSteps", "procPlannedStepsInsert")
    {
    }

    protected override TableVarColumn<PlannedStepBuilder>[] GetTableVarColumns()
    {
      // Each column's value is read from a builder per row. Nullable fields go through the Get
      // methods so unset ones become DBNull, and the MovementID column is filled from the
      // nomenclature batch ID.
      return new TableVarColumnBuilder<PlannedStepBuilder>()
        .Add<long>("ID", t => t.Id)
        .Add<long>("OwnerID", p => p.OwnerId)
        .Add<int>("SortOrder", p => p.SortOrder)
        .Add<long>("ComponentID", p => p.ComponentId)
        .Add<string>("Comment", p => p.Comment)
        .Add<long>("MeasureID", p => p.GetMeasureId())
        .Add<double>("Quantity", p => p.GetQuantity())
        .Add<long>("MovementID", p => p.GetNomenclatureBatchId())
        .Add<long>("SerialNumberID", p => p.GetSerialNumberId())
        .Add<DateTime>("StartDate", p => p.StartDate)
        .Add<DateTime>("FinishDate", p => p.FinishDate)
        .ToArray();
    }

    public IPlannedStepBuilder AddPlannedStep(long ownerTaskId, long componentId, DateTime startDate, DateTime finishDate)
    {
      return PlannedStepBuilder.Create(this, ownerTaskId, componentId, startDate, finishDate);
    }
  }
}
