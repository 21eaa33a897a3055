/*
 * Shows and edits the component list of a calculated product, keeping an owning calculation
 * document informed of every change. GetDataSource picks the list from the form parameters: a
 * calculated product id gives its specification, optionally tagged with an archive version,
 * otherwise a record id gives a single object by id. Adding items opens the nomenclature picker as
 * a dialog and creates one saved component per selected entry. Edits, saves and deletions all end
 * in NotifyMasterForm, which sends a Custom1 event with NeedOrderChange set to the nearest owning
 * BaseCalcDocGridForm and raises the form's own notify event. Two toolbar buttons reorder the
 * current item through ISupportOrdering and then reload the grid.
 */
using System;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_CalculatedSpecificationForm_CalculatedDocumentSpecification")]
    public class CalculatedSpecificationGridForm : BaseCalcSpecGridForm
    {
        public CalculatedSpecificationGridForm() : base() { }

        public CalculatedSpecificationGridForm(IExtensibleApplication app) : base(app) { }

        /// <summary>
        /// The product id takes precedence: with both CalculatedProductIdFormParam and RecordId
        /// assigned, the specification path runs and RecordId is ignored; with neither, the form
        /// has no data source.
        /// </summary>
        protected override BizObjectList GetDataSource()
        {
            if (FormParams.NotAssigned(Consts.CalculatedProductIdFormParam))
            {
                if (FormParams.NotAssigned(Consts.RecordId))
                {
                    return null;
                }
                return DataApplication.General.GetObjectByID(FormParams[Consts.RecordId].AsLongInt);
            }
            else
            {
                CalculatedSpecification specification = DataApplication.Inventory.CalculatedSpecifications(FormParams[Consts.CalculatedProductIdFormParam].AsLongInt);
                // The archive version is copied into the specification's Params only when the form
                // received one; otherwise that parameter is left untouched.
                if (!FormParams.NotAssigned(Consts.ArchiveVersionId))
                {
                    specification.Params[Consts.ArchiveVersionId].AsLongInt = FormParams[Consts.ArchiveVersionId].AsLongInt;
                }
                return specification;
            }
        }

        /// <summary>
        /// Passes the same archive version id that GetDataSource used on to scroll notifications,
        /// so listeners see the version this list was built for.
        /// </summary>
        protected override void PrepareNotifyScrollArgs(PlugInFormEventArgs args)
        {
            if (!FormParams.NotAssigned(Consts.ArchiveVersionId))
            {
                args.FormParams[Consts.ArchiveVersionId].AsLongInt = FormParams[Consts.ArchiveVersionId].AsLongInt;
            }
        }

        /// <summary>
        /// Walks up the OwnerForm chain and stops at the first BaseCalcDocGridForm; for a chain A,
        /// then B (a BaseCalcDocGridForm), then C, B is notified and C is never reached.
        /// </summary>
        private void NotifyMasterForm()
        {
            IPlugInForm masterForm = ((IPlugInForm)this).OwnerForm;
            while (masterForm != null)
            {
                if (masterForm is BaseCalcDocGridForm)
                {
                    break;
                }
                masterForm = masterForm.OwnerForm;
            }
            // One args object serves both the master notification and the form's own event, so
            // both carry NeedOrderChange = true.
            PlugInFormEventArgs args = new PlugInFormEventArgsCode(PlugInFormEventType.Custom);
            args.FormParams[Consts.NeedOrderChange].Value = true;
            // When no owner in the chain is a BaseCalcDocGridForm, only the form's own notify
            // event fires.
            if (masterForm != null)
            {
                ((IPlugInFormEvents)masterForm).NotifyPlugInForm(this, args);
            }

            RaiseNotifyEvent(this, args);
        }

        /// <summary>
        /// The master is notified only when the edit dialog reports true; a cancelled edit sends
        /// nothing.
        /// </summary>
        protected override bool ShowItemEditDlg(BizObject bizObject)
        {
            bool result = base.ShowItemEditDlg(bizObject);
            if (result)
            {
                NotifyMasterForm();
            }
            return result;
        }

        /// <summary>
        /// Notification follows every save, whether or not saveToDatabase is set.
        /// </summary>
        protected override void SaveItem(BizObject bizObject, bool saveToDatabase)
        {
            base.SaveItem(bizObject, saveToDatabase);
            NotifyMasterForm();
        }

        /// <summary>
        /// The grid is reloaded from DataSource before the master is notified of the deletion.
        /// </summary>
        protected override void DeletedInternal()
        {
            base.DeletedInternal();
            RefreshData(DataSource);
            NotifyMasterForm();
        }

        /// <summary>
        /// With a null DataSource (neither id parameter assigned) the picker is not opened at all.
        /// </summary>
        protected override void CreateNewItem()
        {
            if (DataSource is null)
            {
                return;
            }
            IPlugInForm nomenclatureForm = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof(NomenclatureForm).ToString(), true);
            nomenclatureForm.OpenForm(null);

            // Any dialog result other than Cancel counts as acceptance of the selection.
            if (nomenclatureForm.ShowDialog() != PlugInFormShowResult.Cancel)
            {
                // Selected entries are read from the picker's master form; each is cast to
                // NomenclatureItem below, so the picker must return only such objects.
                BizObject[] items = ((IPlugInDataForm)((IPlugInMultiForm)nomenclatureForm).MasterForm).SelectedItems;
                if (items.Length == 0)
                {
                    return;
                }
                // Each selected entry becomes its own saved row with quantity 1 and is made
                // current in turn; picking three entries creates three rows and leaves the last
                // one selected and scrolled to.
                for (int i = 0; i < items.Length; i++)
                {
                    CalculatedSpecificationItem newItem = (CalculatedSpecificationItem)DataSource.AddNew();
                    NomenclatureItem nomItem = (NomenclatureItem)items[i];
                    newItem.NomenclatureID.AsLongInt = nomItem.ID.AsLongInt;
                    newItem.Quantity.AsLongInt = 1;
                    newItem.Save();
                    CurrentItem = newItem;
                    NotifyScroll(CurrentItem);
                }
            }
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            IBarCategory category = this.BarCategories[CategoryConst.Data];
            IBarCommand cmd;

            cmd = this.BarCommands.AddButtonCommand("btnMoveUp", category, (string)(Translate)"Fenvolin_Main_MovementOfGoodsForm_MoveUp", false);
            cmd.SetToolTip(cmd.Caption, false);
            cmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources["MoveItemUp"];
            // The update handlers enable each button only when the current item can move in that
            // direction.
            cmd.ActionExecute += new System.EventHandler<ActionExecuteEventArgs>(this.btnMoveUp_ItemClick);
            cmd.ActionUpdate += new System.EventHandler<ActionUpdateEventArgs>(this.btnMoveUp_ItemUpdate);
            this.MainToolBar.AddCommand(cmd.ItemId, CategoryConst.Data, true);

            cmd = this.BarCommands.AddButtonCommand("btnMoveDown", category, (string)(Translate)"Fenvolin_Main_MovementOfGoodsForm_MoveDown", false);
            cmd.SetToolTip(cmd.Caption, false);
            cmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources["MoveItemDown"];
            cmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveDown_ItemClick);
            cmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveDown_ItemUpdate);
            this.MainToolBar.AddCommand(cmd.ItemId, CategoryConst.Data, false);
        }

        /// <summary>
        /// Moves the item one step and then selects it again by its ID, so the moved item stays
        /// current. A null item does nothing, and the grid is always reloaded after a move.
        /// </summary>
        private void MoveItem(BizObject specItem, MoveDirection direction)
        {
            if (specItem is null)
            {
                return;
            }
            // Field name and value are captured before Move, because the move reloads the list
            // that holds the item.
            string[] fieldsNames = new string[1] { specItem[PropertyRole.ID].Name };
            object[] fieldsValues = new object[1] { specItem[PropertyRole.ID].AsLongInt };
            ((ISupportOrdering)specItem).Move(direction);
            BizObject[] foundItems = DataSource.QuickSearch(fieldsNames, fieldsValues, 1);

            if (foundItems.Length > 0)
            {
                CurrentItem = foundItems[0];
            }

            RefreshData(DataSource);
        }

        private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            MoveItem(CurrentItem, MoveDirection.Up);
        }

        /// <summary>
        /// A null CurrentItem, or one without ISupportOrdering, fails the pattern match and leaves
        /// the button disabled.
        /// </summary>
        private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (CurrentItem is ISupportOrdering ord)
            {
                e.Action.Enabled = ord.AllowMove(MoveDirection.Up);
            }
            else
            {
                e.Action.Enabled = false;
            }
        }

        private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            MoveItem(CurrentItem, MoveDirection.Down);
        }

        /// <summary>
        /// Same rule as the move-up update, checked for the downward direction.
        /// </summary>
        private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (CurrentItem is ISupportOrdering ord)
            {
                e.Action.Enabled = ord.AllowMove(MoveDirection.Down);
            }
            else
            {
                e.Action.Enabled = false;
            }
        }
    }
}
