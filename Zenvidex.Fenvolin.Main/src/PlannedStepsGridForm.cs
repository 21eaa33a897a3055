/*
 * Grid of planned steps that opens PlannedStepEditForm to edit a row and picks its data from the
 * form parameters.
 */
namespace Zenvidex.Fenvolin.Main
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;

    [Caption("Fenvolin_Main_PlannedStepsForm_PlannedSteps")]
    public class PlannedStepsGridForm : BaseStepsGridForm
    {
        public PlannedStepsGridForm(IExtensibleApplication app) : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);

            // The edit form type is set after the base columns are set up.
            EditFormType = typeof(PlannedStepEditForm);
        }

        protected override BizObjectList GetDataSource()
        {
            // TaskID wins over ID. With TaskID the grid lists all planned steps of that task, with
            // only ID it shows one object, and with neither it returns null.
            if (FormParams.NotAssigned("TaskID"))
            {
                if (FormParams.NotAssigned("ID"))
                {
                    return null;
                }

                return DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);
            }

            return DataApplication.Workflow.PlannedSteps(FormParams["TaskID"].AsLongInt);
        }
    }
}
