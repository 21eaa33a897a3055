/*
 * Builds the banded task grid. After the base columns it sets MainTasksForm as the edit form and
 * adds bands of task columns, with a sort-order band only when the list is an ObjectTasks.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;


[DataControlStyle(DataControlStyle.BandedGridView, AllowedDataControlStyle.BandedGridView)]
[Caption("Fenvolin_Main_TasksGridForm_Tasks")]
public class BaseTasksGridForm : ObjectDataViewForm
{
    public BaseTasksGridForm(IExtensibleApplication app)
      : base(app) { }

    protected override void InitializeColumns(BizObjectList module)
    {
        base.InitializeColumns(module);
        EditFormType = typeof(MainTasksForm);
        // The columns below come from IBaseTasks, which every list passed here must implement or
        // the cast throws; SortOrder needs the ObjectTasks type that is checked next.
        var baseTasks = (IBaseTasks)module;
        var gridControl = (IBandedGridControl)DataControl;
        if (baseTasks is ObjectTasks)
        {
            var gridBand = gridControl.Bands.Add("GridBand1");
            gridBand.Caption = "TaskID";
            AddColumn(((ObjectTasks)baseTasks).SortOrder, (string)(Translate)"TaskSortOrder", gridBand);
        }
        // Bands appear in the order they are added: the optional sort-order band, then the type,
        // notation and executor bands.
        var band1 = gridControl.Bands.Add("GridBand2");
        band1.Caption = (string)(Translate)"TaskType";
        AddColumn(baseTasks.LinkTypeNotation, "LinkTypeNotation", band1);
        var band2 = gridControl.Bands.Add("GridBand3");
        band2.Caption = (string)(Translate)"Notation";
        AddColumn(baseTasks.Notation, "TaskNotation", band2);
        AddColumn(baseTasks.Comment, "TaskComment", band2);
        AddColumn(baseTasks.StartDate, "TaskStartDate", band2);
        AddColumn(baseTasks.FinishDate, "TaskFinishDate", band2);
        AddColumn(baseTasks.StatusNotation, "WorkflowTaskProgress", band2);
        var band3 = gridControl.Bands.Add("GridBand4");
        band3.Caption = (string)(Translate)"TaskExecutor";
        AddColumn(baseTasks.ExecutorType, "Type", band3);
        AddColumn(baseTasks.ExecutorNotation, "TaskNotation", band3);
        AddColumn(baseTasks.ExecutorName, "LinkTypeNotation", band3);
    }
}
