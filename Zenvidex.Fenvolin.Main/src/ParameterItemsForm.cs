/*
 * Lists the allowed values of one parameter in a grid and lets the user reorder them.
 * ParameterItemsForm hosts ParameterItemsGridForm. That grid loads the items for the ParameterID
 * form parameter, shows order and value columns and opens ParameterItemEditForm for edits. It also
 * picks each value cell's editor from the owning list's parameter type and adds move up and move
 * down commands. ParameterItemsLookupGridForm reuses the same grid with its main toolbar hidden
 * and is hosted by ParameterItemsLookupForm.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System;

namespace Zenvidex.Fenvolin.Main
{
    [MasterForm(typeof(ParameterItemsGridForm))]
    [DetailForm]
    [DetailFormParameter("ParameterID", PropertyType.LongInt)]
    [Caption("Fenvolin_Main_ParameterItemsForm_ParameterItems")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ParameterItem")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ParameterItem32")]
    public class ParameterItemsForm : PlugInForm
    {
        public ParameterItemsForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }

    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_ParameterItemsForm_ParameterItems")]
    public class ParameterItemsGridForm : DataViewForm
    {
        public ParameterItemsGridForm()
        {
        }

        public ParameterItemsGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);

            // Editing a row of this grid opens ParameterItemEditForm.
            this.EditFormType = typeof(ParameterItemEditForm);

            // The module must be a ParameterItems list; any other list type makes this cast throw
            // InvalidCastException.
            ParameterItems items = (ParameterItems)module;

            // The sort order column comes first with a translated caption, followed by the value
            // column.
            this.DataControl.Columns.Add(items.SortOrder, (string)(Translate)"Fenvolin_Main_ParameterItemsForm_ParameterItems_OrderNo");
            this.DataControl.Columns.Add(items.ItemValue);
        }

        protected override void InitializeDataControl()
        {
            base.InitializeDataControl();

            this.DataControl.Events.GetCustomColumnEditor += new EventHandler<DataControlGetCustomEditorEventArgs>(Events_GetCustomColumnEdit);
        }

        /// <summary>
        /// Leaves the default editor in place for rows with no object, for any column other than
        /// the item value, and for null values. Otherwise the editor follows the owning list's
        /// ParamType, so every row of one list gets the same kind. For example, an Integer list
        /// gets an integer spin editor and a Boolean list gets a check box.
        /// </summary>
        private static void Events_GetCustomColumnEdit(object sender, DataControlGetCustomEditorEventArgs e)
        {
            if (e.BizObject == null)
                return;

            if (e.Column.Name != e.BizObject[nameof(ParameterItem.ItemValue)].Name)
                return;

            if (e.BizObject[nameof(ParameterItem.ItemValue)].IsNull)
                return;

            // The row's owner is cast to ParameterItems, because the parameter type is held by the
            // list and not by each item.
            ParameterItems parameterItems = (ParameterItems)e.BizObject.Owner;

            switch (parameterItems.ParamType)
            {
                case ParameterType.Integer:
                    e.ColumnEditorStyle = ColumnEditorStyle.Integer;
                    break;
                case ParameterType.Numeric:
                    e.ColumnEditorStyle = ColumnEditorStyle.Numeric;
                    break;
                case ParameterType.String:
                    e.ColumnEditorStyle = ColumnEditorStyle.Text;
                    break;
                case ParameterType.Boolean:
                    e.ColumnEditorStyle = ColumnEditorStyle.CheckBox;
                    break;
                // Any other parameter type throws NotSupportedException from inside the grid event
                // handler.
                default:
                    throw new NotSupportedException();
            }
        }

        protected override BizObjectList GetDataSource()
        {
            // When ParameterID is assigned, only that parameter's items are loaded; without it the
            // base data source is used.
            if (!this.FormParams.NotAssigned("ParameterID"))
            {
                long parameterID = this.FormParams["ParameterID"].AsLongInt;

                return this.DataApplication.General.ParameterItems(parameterID);
            }

            return base.GetDataSource();
        }

        public override BizObjectList DataSource
        {
            get { return base.DataSource; }
            set
            {
                base.DataSource = value;
                // The grid becomes read-only when the data source is null or itself read-only, so
                // assigning a new list also resets editability.
                this.ReadOnly = (base.DataSource == null) || base.DataSource.ReadOnly;
            }
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            #region Move Operations

            // Both move commands are created in the Data category and shown in the main toolbar's
            // Edit group. Their update handlers enable or disable them as the current row changes.
            IBarManager manager = this;

            IBarCategory category = manager.BarCategories[CategoryConst.Data];

            IBarCommand btnMoveUp = manager.BarCommands.AddButtonCommand("tsiMoveUp", category, "Fenvolin_Main_ParameterItemsForm_MoveUp", false);
            btnMoveUp.SetToolTip(btnMoveUp.Caption, false);
            btnMoveUp.IconGlyph = (System.Drawing.Image)CommonResources.Resources["SortAsc"];
            btnMoveUp.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveUp_ItemClick);
            btnMoveUp.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveUp_ItemUpdate);

            manager.MainToolBar.AddCommand(btnMoveUp.ItemId, CategoryConst.Edit, true);

            IBarCommand btnMoveDown = manager.BarCommands.AddButtonCommand("tsiMoveDown", category, "Fenvolin_Main_ParameterItemsForm_MoveDown", false);
            btnMoveDown.SetToolTip(btnMoveDown.Caption, false);
            btnMoveDown.IconGlyph = (System.Drawing.Image)CommonResources.Resources["SortDesc"];
            btnMoveDown.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveDown_ItemClick);
            btnMoveDown.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveDown_ItemUpdate);

            manager.MainToolBar.AddCommand(btnMoveDown.ItemId, CategoryConst.Edit, false);

            #endregion Move Operations
        }

        /// <summary>
        /// Does nothing when no item is selected. The ID name and value are captured before Move.
        /// After the move the item is found again by that ID, with at most one hit, and made
        /// current so the selection follows it. If the search finds nothing, the current item is
        /// left unchanged.
        /// </summary>
        private void MoveItem(BizObject parameterItem, MoveDirection direction)
        {
            if (parameterItem == null)
                return;

            string[] names = { parameterItem[PropertyRole.ID].Name };
            object[] values = { parameterItem[PropertyRole.ID].AsLongInt };

            ((ISupportOrdering)parameterItem).Move(direction);

            BizObject[] findItems = this.DataSource.QuickSearch(names, values, 1);
            if (findItems.Length > 0)
                this.CurrentItem = findItems[0];
        }

        private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            this.MoveItem(this.CurrentItem, MoveDirection.Up);
        }

        private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            // The button is disabled when there is no current item, when it doesn't implement
            // ISupportOrdering, or when AllowMove refuses the previous direction.
            ISupportOrdering item = this.CurrentItem as ISupportOrdering;
            e.Action.Enabled = (item != null) && (item.AllowMove(MoveDirection.Up));
        }

        private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            this.MoveItem(this.CurrentItem, MoveDirection.Down);
        }

        private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            // Mirrors the move-up check, but with the next direction.
            ISupportOrdering item = this.CurrentItem as ISupportOrdering;
            e.Action.Enabled = (item != null) && (item.AllowMove(MoveDirection.Down));
        }
    }

    [MasterForm(typeof(ParameterItemsLookupGridForm))]
    [Caption("Fenvolin_Main_ParameterItemsForm_ParameterItems")]
    internal class ParameterItemsLookupForm : PlugInForm
    {
        public ParameterItemsLookupForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }

    [Caption("Fenvolin_Main_ParameterItemsForm_ParameterItems")]
    public class ParameterItemsLookupGridForm : ParameterItemsGridForm
    {
        public ParameterItemsLookupGridForm()
        {
        }

        public ParameterItemsLookupGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            // The base toolbar, including the move commands, is still built and then hidden as a
            // whole for lookup use.
            this.MainToolBar.Visible = false;
        }
    }
}
