/*
 * Shows the viewers attached to one extension in a grid and lets the user add viewers and change
 * their order. The form parameter keyed 61328 identifies the extension: GetDataSource loads the
 * list for it, and new rows are stamped with it. InitializeToolBar registers move buttons whose
 * update handlers read the current item's Position and whose click handlers move the item, reload
 * the list and reselect the moved row.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    [ IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Viewer"), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Viewer32"), Caption("Fenvolin_Main_ExtViewersGridForm_Viewers"), DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView) ]
    public class ExtViewersGridForm : DataViewForm
    {
        
        public ExtViewersGridForm() : base(  )
        {
        }
        public ExtViewersGridForm(IExtensibleApplication app) : base( app )
        {
        }
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            ExtViewers viewers = (ExtViewers)bizObjectList;
            // The first column comes from the property definitions by numeric key; the next two
            // come from the typed list, and the cast above relies on GetDataSource having supplied
            // an ExtViewers list.
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9148)]);
            this.DataControl.Columns.Add(viewers.Description);
            this.DataControl.Columns.Add(viewers.ViewerId);
        }

        protected override BizObjectList GetDataSource()
        {
            // With no extension parameter the form gets no data source instead of failing on the
            // indexer below.
            if (FormParams.NotAssigned(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(61328))) return null;
            return DataApplication.UI.ExtViewers(FormParams[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(61328)].AsLongInt);
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            IBarManager barManager = this;
            IBarCategory category = barManager.BarCategories[CategoryConst.Data];

            // The move-up registration further down passes 17388, the key this command is created
            // with, to AddCommand.
            IBarCommand btnMoveDown = barManager.BarCommands.AddButtonCommand(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17388), category, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17464), false);
            btnMoveDown.SetToolTip(btnMoveDown.Caption, false);
            btnMoveDown.IconGlyph = (Image)CommonResources.Resources[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17510)];
            btnMoveDown.ActionExecute += new EventHandler<ActionExecuteEventArgs>(btnMoveDown_ItemClick);
            btnMoveDown.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnMoveDown_ItemUpdate);
            barManager.MainToolBar.AddCommand(btnMoveDown.ItemId, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(25348), false);

            IBarCommand btnMoveUp = barManager.BarCommands.AddButtonCommand(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17254), category, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17330), false);
            btnMoveUp.SetToolTip(btnMoveUp.Caption, false);
            btnMoveUp.IconGlyph = (Image)CommonResources.Resources[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17372)];
            btnMoveUp.ActionExecute += new EventHandler<ActionExecuteEventArgs>(btnMoveUp_ItemClick);
            btnMoveUp.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(btnMoveUp_ItemUpdate);
            barManager.MainToolBar.AddCommand(btnMoveUp.ItemId, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17388), true);

        }

        private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            // The ID is kept before the move so the row can be found again in the reloaded list;
            // the search returns at most one match, and with none the selection stays as the
            // refresh left it.
            long oldId = CurrentItem[PropertyRole.ID].AsLongInt;
            ((ExtViewer)CurrentItem).MoveUp();
            RefreshClick();
            BizObject[] objs = DataSource.QuickSearch(new string[]{j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22).ToString()}, new object[]{oldId}, 1);
            if (objs.Length > 0)
            {
                CurrentItem = objs[0];
            }
        }

        private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            bool enable = false;
            // Needs a selected item past the first slot and at least two rows: Position 0 stays
            // disabled, Position 1 of 3 is enabled.
            if (CurrentItem != null && ((ExtViewer)CurrentItem).Position.AsInteger > 0)
            {
                enable = true;
            }
            if (DataSource.Count < 2) enable = false;
            e.Action.Enabled = enable;
        }

        private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            // Same sequence as moving up: keep the ID, move, reload, reselect by ID.
            long oldId = CurrentItem[PropertyRole.ID].AsLongInt;
            ((ExtViewer)CurrentItem).MoveDown();
            RefreshClick();
            BizObject[] objs = DataSource.QuickSearch(new string[] { j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22).ToString() }, new object[] { oldId }, 1);
            if (objs.Length > 0)
            {
                CurrentItem = objs[0];
            }
        }

        private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            bool enable = false;
            // With 3 rows, Positions 0 and 1 enable the button and Position 2 does not; one row
            // gives a limit of 0, so no separate count check is needed.
            if (CurrentItem != null && ((ExtViewer)CurrentItem).Position.AsInteger < (CurrentItem.Owner.Count - 1))
            {
                enable = true;
            }
            e.Action.Enabled = enable;
        }


        protected override void CreateNewCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            // Adding is always allowed, whatever the base class would decide.
            e.Action.Enabled = true;
        }

        protected override void CreateNewCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            ChooseViewerGridForm form = (ChooseViewerGridForm)ExtensibleForms.GetNewForm(typeof(ChooseViewerGridForm).FullName);
            // IDs of viewers already attached are passed to the chooser under key 61210.
            Collection<Guid> viewerIds = new Collection<Guid>();
            for (int i = 0; i < DataSource.Count; i++)
            {
                ExtViewer ev = (ExtViewer)DataSource[i];
                viewerIds.Add(ev.ViewerId.AsGuid);
            }
            PlugInFormParams param = new PlugInFormParams();
            param[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(61210)].Value = viewerIds;
            ((IPlugInForm)form).OpenForm(param);
            // Only an Ok result creates a row, copying the chosen viewer's Id and Description and
            // taking Position from DataSource.Count - 1 (2 when three rows are listed). It then
            // saves the row and reloads the list so the row appears.
            if (form.ShowDialog() == PlugInFormShowResult.Ok)
            {
                IPlugInViewer viewer = form.GetViewer();
                ExtViewer ins = (ExtViewer)CreateNewItemInstance();
                ins.ViewerId.AsGuid = viewer.Id;
                ins.Description.AsString = viewer.Description;
                ins.Position.AsInteger = DataSource.Count-1;
                ins.ExtensionID.AsLongInt = FormParams[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(61328)].AsLongInt;
                ins.Save();
                DataSource.Refresh();
            }
        }
    }
}
