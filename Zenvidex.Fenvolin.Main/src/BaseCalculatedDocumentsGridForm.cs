/*
 * Lists the calculated documents of one object, identified by the ObjectID form parameter. It
 * builds on the base calculated document grid, then sets which form edits a row, when delete is
 * enabled and which toolbar commands remain.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_BaseCalculatedDocumentsForm_BaseCalculatedDocuments")]
    public class BaseCalculatedDocumentsGridForm : BaseCalcDocGridForm
    {
        public BaseCalculatedDocumentsGridForm(IExtensibleApplication app) : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);
            // Rows open in BaseCalculatedDocumentsForm, whose MasterForm attribute points back to
            // this grid.
            EditFormType = typeof(BaseCalculatedDocumentsForm);
        }

        protected override BizObjectList GetDataSource()
        {
            if (!FormParams.NotAssigned(InventoryObjectName.BaseCalculatedDocumentsParameterIDCollectionNames.ObjectID))
            {
                // The parameter is read as an integer and widened to long for the query; when the
                // parameter is unassigned, null is returned instead.
                long objectID = (long)FormParams[InventoryObjectName.BaseCalculatedDocumentsParameterIDCollectionNames.ObjectID].AsInteger;
                return DataApplication.Inventory.BaseCalculatedDocuments(objectID);
            }
            else return null;
        }

        protected override void DeleteCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            // The base handler is not called, so CanDelete alone decides whether delete is
            // enabled.
            e.Action.Enabled = CanDelete;
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            // Drops the arrow item and the OpenLinkedContainerList command from the toolbar that
            // the base call set up.
            BarCommands.RemoveCommand(Basic.ItemArrow);
            BarCommands.RemoveCommand("OpenLinkedContainerList");
        }
    }
}
