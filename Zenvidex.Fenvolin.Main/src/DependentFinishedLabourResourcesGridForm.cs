/*
 * Lists the finished labour resources that depend on the planned labour resource in the
 * "PlannedLabourResourceID" parameter. More can be linked by picking them in a
 * MainFinishedLabourResourcesForm dialog opened with the "ObjectID" parameter. Every picked item is
 * saved as its own row. A save that breaks the finished-labour-resource unique index is cancelled
 * and reported so the user can go on or stop, and any other duplicate key is rethrown.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using MessageBox = Zenvidex.Fenvolin.Forms.MessageBox;

namespace Zenvidex.Fenvolin.Main;


[Caption("Fenvolin_Main_DependentFinishedLabourResourceForm_DependentFinishedLabourResources")]
public class DependentFinishedLabourResourcesGridForm : BaseLabourResourcesGridForm
{
    public DependentFinishedLabourResourcesGridForm(IExtensibleApplication app)
      : base(app) { }

    protected override BizObjectList GetDataSource()
    {
        // No planned labour resource means no list, so the grid gets a null source.
        if (FormParams.NotAssigned("PlannedLabourResourceID"))
            return null;
        return (BizObjectList)DataApplication.Workflow.DependentFinishedLabourResources(FormParams["PlannedLabourResourceID"].AsLongInt);
    }

    protected override void NewItemClick()
    {
        if (FormParams.NotAssigned("ObjectID"))
            return;
        var depFinLabResrcs = (DependentFinishedLabourResources)DataSource;
        var atForm = ExtensibleForms.GetNewForm(typeof(FinishedLabourResourcesForm).ToString());
        var plugInformParams = (IPlugInFormParams)new PlugInFormParams();
        plugInformParams["ObjectID"].AsLongInt = FormParams["ObjectID"].AsLongInt;
        atForm.OpenForm(plugInformParams);
        // Closing the picker without OK adds nothing.
        if (atForm.ShowDialog() != PlugInFormShowResult.Ok)
            return;
        BizObject[] selItems = ((IPlugInDataForm)atForm).SelectedItems;
        if (selItems.Length == 0)
            return;
        for (var index = 0; index < selItems.Length; ++index)
        {
            var bizObject = depFinLabResrcs.AddNew();
            // The new row stores only the ID of the picked item; its "Notation" is read again only
            // for the message.
            bizObject.FinishedLabourResourceID.AsLongInt = selItems[index][PropertyRole.ID].AsLongInt;
            try
            {
                bizObject.Save();
            }
            catch (DuplicateKeyException ex)
            {
                bizObject.Cancel();
                if (string.Compare(ex.KeyName, "IX_Fenvolin_Main_DependentFinishedLabourResource_FinishedLabourResource", true) != 0)
                    throw;
                var buttons = MessageBoxButtons.OK;
                var format = string.Format((string)(Translate)"DuplicateKeyResourceMsg", selItems[index]["Notation"].AsString);
                if (index < selItems.Length - 1)
                {
                    buttons = MessageBoxButtons.YesNo;
                    format += (string)(Translate)"DuplicateKeyContinueMsg";
                }
                // Answering No breaks the loop, which keeps the rows saved so far and skips the
                // rest.
                if (MessageBox.Show(format, buttons, MessageBoxIcon.Hand) == DialogResult.No)
                    break;
            }
        }
    }

    protected override void InitializeToolBar()
    {
        base.InitializeToolBar();
        ((IBarManager)this).BarCommands.RemoveCommand(ButtonConst.CreateNew);
        ((IBarManager)this).BarCommands.RemoveCommand(ButtonConst.Refresh);
    }
}
