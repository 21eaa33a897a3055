/*
 * Lists the configurations of the signed-in employee and shows only their notation, whatever
 * parameters the form is opened with. When the selection moves, it passes MainFormID and
 * DataSource on to dependent forms, so detail views keep the context this form was given.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;


namespace Zenvidex.Fenvolin.Main
{
    [DisableCommand("386500BF-985B-449a-BC41-71533293B22D")]
    [DisableCommand("D6EE37BA-3E5B-4e88-9471-D0D76887198E")]
    [DisableCommand("3DB33655-366D-45f7-8D8E-F4D9194C032C")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_ConfigurationsGridForm_Configurations")]
    public class EmployeeConfigurationsTreeForm: DataViewForm
    {
        public EmployeeConfigurationsTreeForm(IExtensibleApplication app): base(app) {}

        protected override void PrepareNotifyScrollArgs(PlugInFormEventArgs args)
        {
            base.PrepareNotifyScrollArgs(args);
            // MainFormID is forwarded only when it has a value, but DataSource is forwarded
            // whenever the parameter exists, even when it is unassigned.
            if (!base.FormParams.NotAssigned("MainFormID"))
            {
                args.FormParams["MainFormID"].AsString = base.FormParams["MainFormID"].AsString;
            }
            if (base.FormParams.Contains("DataSource"))
            {
                args.FormParams["DataSource"].Value = base.FormParams["DataSource"].Value;
            }
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            var objs = (EmployeeConfigurations) bizObjectList;
            AddColumn(objs.ConfigurationNotation);
        }

        protected override BizObjectList GetDataSource()
        {
            // The list depends only on the current user id and never on FormParams.
            return base.DataApplication.Configuration.EmployeeConfigurations(base.DataApplication.CurrentUserId);
        }
    }
}
