/*
 * Lists the planned steps of the task in the "TaskID" parameter and adds steps picked in a
 * MainStepsForm dialog opened with the "FinishedStepID" parameter's value. Each picked step becomes
 * a new row that is saved straight away. A save rejected by the planned-step unique index is
 * cancelled and reported, and the user can stop the rest; other duplicate-key errors are rethrown.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using MessageBox = Zenvidex.Fenvolin.Forms.MessageBox;

namespace Zenvidex.Fenvolin.Main;


[Caption("Fenvolin_Main_BasePlannedStepsGridForm_BasePlannedSteps")]
public class BasePlannedStepsGridForm : BaseStepsGridForm
{
    public BasePlannedStepsGridForm(IExtensibleApplication app)
      : base(app) { }

    protected override BizObjectList GetDataSource()
    {
        if (FormParams.NotAssigned("TaskID"))
            return null;
        return (BizObjectList)DataApplication.Workflow.BasePlannedSteps(FormParams["TaskID"].AsLongInt);
    }

    protected override void NewItemClick()
    {
        // The picker is opened with this value, so without it the command returns before showing
        // anything.
        if (FormParams.NotAssigned("FinishedStepID"))
            return;
        var plannedSteps = (BasePlannedSteps)DataSource;
        var atForm = ExtensibleForms.GetNewForm(typeof(PlannedStepsForm).ToString());
        var plugInformParams = (IPlugInFormParams)new PlugInFormParams();
        plugInformParams["FinishedStep"].AsLongInt = FormParams["FinishedStepID"].AsLongInt;
        atForm.OpenForm(plugInformParams);
        if (atForm.ShowDialog() != PlugInFormShowResult.Ok)
            return;
        BizObject[] selItems = ((IPlugInDataForm)atForm).SelectedItems;
        if (selItems.Length == 0)
            return;
        for (var index = 0; index < selItems.Length; ++index)
        {
            var bizObject = plannedSteps.AddNew();
            bizObject.PlannedStepID.AsLongInt = selItems[index][PropertyRole.ID].AsLongInt;
            try
            {
                bizObject.Save();
            }
            catch (DuplicateKeyException ex)
            {
                bizObject.Cancel();
                // The key name is compared case-insensitively, and only this index is treated as
                // an already planned step.
                if (string.Compare(ex.KeyName, "IX_Fenvolin_Main_BasePlannedStep_PlannedStep", true) != 0)
                    throw;
                var buttons = MessageBoxButtons.OK;
                var format = string.Format((string)(Translate)"DuplicateKeyStepMsg", selItems[index]["Notation"].AsString);
                // For the last picked step there is nothing left to skip, so the message offers
                // only OK and the loop ends anyway.
                if (index < selItems.Length - 1)
                {
                    buttons = MessageBoxButtons.YesNo;
                    format += (string)(Translate)"DuplicateKeyContinueMsg";
                }
                if (MessageBox.Show(format, buttons, MessageBoxIcon.Hand) == DialogResult.No)
                    break;
            }
        }
    }

    protected override void InitializeToolBar()
    {
        // The removal must follow base.InitializeToolBar so that it acts on the command set that
        // call builds.
        base.InitializeToolBar();
        ((IBarManager)this).BarCommands.RemoveCommand(ButtonConst.CreateNew);
        ((IBarManager)this).BarCommands.RemoveCommand(ButtonConst.Refresh);
    }
}
