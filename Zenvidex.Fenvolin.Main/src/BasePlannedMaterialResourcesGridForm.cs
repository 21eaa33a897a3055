/*
 * Lists the planned material resources of the finished material resource named in the
 * "FinishedMaterialResourceID" form parameter, and adds new ones that the user picks in a
 * MainMaterialResourcesForm dialog. NewItemClick uses the list built by GetDataSource and opens the
 * picker with the "ObjectID" parameter's value. It then creates and
 * saves one row for each picked item. A save that breaks the planned-resource unique index is
 * undone and reported, and the user may stop the batch; any other duplicate-key error propagates.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using MessageBox = Zenvidex.Fenvolin.Forms.MessageBox;

namespace Zenvidex.Fenvolin.Main;


[CaptionAttribute("Fenvolin_Main_BasePlannedMaterialResourceForm_BasePlannedMaterialResources")]
public class BasePlannedMaterialResourcesGridForm : BaseMaterialResourcesGridForm
{
    public BasePlannedMaterialResourcesGridForm(IExtensibleApplication app)
      : base(app) { }

    protected override BizObjectList GetDataSource()
    {
        // Without a finished resource there is nothing to list, so the grid gets a null source.
        if (FormParams.NotAssigned("FinishedMaterialResourceID"))
            return null;
        return (BizObjectList)DataApplication.Workflow.BasePlannedMaterialResources(FormParams["FinishedMaterialResourceID"].AsLongInt);
    }

    protected override void NewItemClick()
    {
        if (FormParams.NotAssigned("ObjectID"))
            return;
        var at = (BasePlannedMaterialResources)DataSource;
        var atForm = ExtensibleForms.GetNewForm(typeof(PlannedMaterialResourcesForm).ToString());
        var plugInformParams = (IPlugInFormParams)new PlugInFormParams();
        plugInformParams["Object"].AsLongInt = FormParams["ObjectID"].AsLongInt;
        atForm.OpenForm(plugInformParams);
        if (atForm.ShowDialog() != PlugInFormShowResult.Ok)
            return;
        BizObject[] selItems = ((IPlugInDataForm)atForm).SelectedItems;
        if (selItems.Length == 0)
            return;
        for (var index = 0; index < selItems.Length; ++index)
        {
            // Each picked item gets its own new row and is saved at once, so rows saved before a
            // later stop stay saved.
            var bizObject = at.AddNew();
            bizObject.PlannedMaterialResourceID.AsLongInt = selItems[index][PropertyRole.ID].AsLongInt;
            try
            {
                bizObject.Save();
            }
            catch (DuplicateKeyException ex)
            {
                // Cancel discards the failed new row first, even when the exception is rethrown
                // next.
                bizObject.Cancel();
                if (string.Compare(ex.KeyName, "IX_Fenvolin_Main_BasePlannedMaterialResource_PlannedMaterialResource", true) != 0)
                    throw;
                var buttons = MessageBoxButtons.OK;
                var format = string.Format((string)(Translate)"DuplicateKeyResourceMsg", selItems[index]["Notation"].AsString);
                // The message offers Yes/No only while items remain. With three picked, a
                // duplicate on the second asks whether to go on, and one on the third just shows
                // OK.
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
        base.InitializeToolBar();
        ((IBarManager)this).BarCommands.RemoveCommand(ButtonConst.CreateNew);
        ((IBarManager)this).BarCommands.RemoveCommand(ButtonConst.Refresh);
    }
}
