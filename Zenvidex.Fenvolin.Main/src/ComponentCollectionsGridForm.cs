/*
 * Shows the component collections of an object or information class in a grid and lets the user
 * reorder them. InitializeColumns builds bands and columns, and the add-in system form argument
 * decides which identifying columns and bands appear. InitializeToolBar adds Move Up and Move Down
 * buttons, whose update handlers enable and show them from the current item and the object
 * argument. MoveItem reorders the current collection and then finds it again in the data source by
 * its code. GetDataSource picks one object or a filtered collection list from the form parameters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;


namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyle(DataControlStyle.TreeView, AllowedDataControlStyle.TreeView)]
    [ObjectType(SystemObjectTypes.ComponentCollections)]
    [Caption("Fenvolin_Main_ComponentCollectionsForm_Collections")]
    public class ComponentCollectionsGridForm : ObjectDataViewForm
    {
        #region "Constructors"

        public ComponentCollectionsGridForm(IExtensibleApplication app)
            : base(app)
        {

        }
        #endregion

        #region "Protected methods"
        /// <summary>
        /// Bands are created only when DataControl is an IBandedGridControl. Every band-specific
        /// assignment except the name column's is guarded, so on a plain grid those columns are
        /// added without bands.
        /// </summary>
        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);
			
			EditFormType = typeof(ComponentCollectionEditForm);

            // bc1 and bc2 never both exist: bc1 is made when the add-in system argument is absent,
            // and bc2 when it is present.
            IGridBand bc1 = null, bc2 = null, bc3 = null, bc4 = null, bc5 = null;
            if (DataControl is IBandedGridControl bandedControl)
            {
                if (FormParams.NotAssigned(ArgConstants.ARG_ADDINSYSTEM))
                {
                    bc1 = bandedControl.Bands.Add("OBJ_STYLE");
                    bc1.Caption = (String)(Translate)"OBJ_STYLE";
                }
                else
                {
                    bc2 = bandedControl.Bands.Add("OBJ_NAME");
                    bc2.Caption = (String)(Translate)"OBJINFO_NAME";
                }
                bc3 = bandedControl.Bands.Add("Global");
                bc3.Caption = (String)(Translate)"Global";
                bc4 = bandedControl.Bands.Add("No");
                bc4.Caption = (String)(Translate)"No";
                bc5 = bandedControl.Bands.Add("Nw");
                bc5.Caption = (String)(Translate)"Nw";
            }

            IDataColumn c;
            if (FormParams.NotAssigned(ArgConstants.ARG_ADDINSYSTEM))
            {
                c = DataControl.Columns.Add(module.PropertyDefs["Notation"]);
                c.Caption = (String)(Translate)"OBJINFO_CODE";
                if (bc1 != null) ((IGridColumn)c).Band = bc1;

                c = DataControl.Columns.Add(module.PropertyDefs["ID"]);
                c.Caption = (String)(Translate)"OBJINFO_ID";
                if (bc1 != null) ((IGridColumn)c).Band = bc1;
            }

            // The name column goes to the name band (bc2) when the add-in system argument is
            // given, and otherwise to the Global band (bc3).
            c = DataControl.Columns.Add(module.PropertyDefs["Name"]);
            c.Caption = (String)(Translate)"OBJINFO_NAME";
            ((IGridColumn)c).Band = bc2 ?? bc3;

            c = DataControl.Columns.Add(module.PropertyDefs["OBJINFO_ISSYSTEM"]);
            c.Caption = (String)(Translate)"OBJINFO_ISSYSTEM";
            if (bc3 != null) ((IGridColumn)c).Band = bc3;

            c = DataControl.Columns.Add(module.PropertyDefs["OBJINFO_NAME"]);
            if (bc3 != null) ((IGridColumn)c).Band = bc3;

            c = DataControl.Columns.Add(module.PropertyDefs["OBJINFO_COMPLEXTYPE"]);
            if (bc3 != null) ((IGridColumn)c).Band = bc3;

            c = DataControl.Columns.Add(module.PropertyDefs["OBJINFO_OBJTYPEDESC"]);
            c.Caption = (String)(Translate)"OBJINFO_OBJTYPEDESC";
            if (bc3 != null) ((IGridColumn)c).Band = bc3;

            c = DataControl.Columns.Add(module.PropertyDefs["OBJINFO_ID"]);
            if (bc3 != null) ((IGridColumn)c).Band = bc3;

            // The No and Nw bands get parallel columns with the same captions, so only the band
            // caption tells the two component sets apart.
            c = DataControl.Columns.Add(module.PropertyDefs["NO_COMPINFO"]);
            c.Caption = (String)(Translate)"NO_COMPINFO";
            if (bc4 != null) ((IGridColumn)c).Band = bc4;

            c = DataControl.Columns.Add(module.PropertyDefs["NO_COMPID"]);
            c.Caption = (String)(Translate)"OBJINFO_ID";
            if (bc4 != null) ((IGridColumn)c).Band = bc4;

            c = DataControl.Columns.Add(module.PropertyDefs["NO_COMPNAME"]);
            c.Caption = (String)(Translate)"OBJINFO_NAME";
            if (bc4 != null) ((IGridColumn)c).Band = bc4;

            c = DataControl.Columns.Add(module.PropertyDefs["NW_COMPINFO"]);
            c.Caption = (String)(Translate)"NO_COMPINFO";
            if (bc5 != null) ((IGridColumn)c).Band = bc5;

            c = DataControl.Columns.Add(module.PropertyDefs["NW_COMPID"]);
            c.Caption = (String)(Translate)"OBJINFO_ID";
            if (bc5 != null) ((IGridColumn)c).Band = bc5;

            c = DataControl.Columns.Add(module.PropertyDefs["NW_COMPNAME"]);
            c.Caption = (String)(Translate)"OBJINFO_NAME";
            if (bc5 != null) ((IGridColumn)c).Band = bc5;
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            // The form itself is the bar manager, so commands, categories and the main toolbar are
            // all reached through this.
            IBarManager barManager = this;
            IBarCategory cat = barManager.BarCategories[CategoryConst.Data];
            IBarCommand c;

            c = barManager.BarCommands.AddButtonCommand("cmdMoveDown", cat, "MoveDown", false);
            c.SetToolTip(c.Caption, false);
            c.IconGlyph = (Image)CommonResources.Resources["arrowdown_16"];
            c.ActionExecute += this.MoveDownCommand_Execute;
            c.ActionUpdate += this.MoveDownCommand_Update;
            // Move Down is positioned relative to the existing cmdSaveAndNew item. Move Up is then
            // positioned relative to cmdMoveDown, so Move Down must be registered first.
            barManager.MainToolBar.AddCommand(c.ItemId, "cmdSaveAndNew", false);

            c = barManager.BarCommands.AddButtonCommand("cmdMoveUp", cat, "MoveUp", false);
            c.SetToolTip(c.Caption, false);
            c.IconGlyph = (Image)CommonResources.Resources["arrowup_16"];
            c.ActionExecute += this.MoveUpCommand_Execute;
            c.ActionUpdate += this.MoveUpCommand_Update;
            barManager.MainToolBar.AddCommand(c.ItemId, "cmdMoveDown", true);
        }

        /// <summary>
        /// The code property's name and value are captured before Move is called. After the move,
        /// the item is found again by that code with a one-result QuickSearch and made current. If
        /// nothing matches, CurrentItem is left as it was.
        /// </summary>
        private void MoveItem(BizObject collection, MoveDirection direction)
        {
            // Move the current item
            if (collection == null) return;
            String[] props = new String[] { collection[PropertyRole.ID].Name };
            Object[] items = new Object[] { collection[PropertyRole.ID].AsLongInt };
            ((ISupportOrdering)collection).Move(direction);
            BizObject[] newItems = DataSource.QuickSearch(props, items, 1);
            if (newItems.Length > 0)
                CurrentItem = newItems[0];
        }

        /// <summary>
        /// Both execute handlers pass CurrentItem to MoveItem, which returns at once when it is
        /// null.
        /// </summary>
        private void MoveUpCommand_Execute(Object sender, ActionExecuteEventArgs e) =>
            MoveItem(CurrentItem, MoveDirection.Up);

        private void MoveUpCommand_Update(Object sender, ActionUpdateEventArgs e)
        {
            // Enabled only if the item can move up; hidden when a single object is shown
            ISupportOrdering collection = CurrentItem as ISupportOrdering;
            e.Action.Enabled = (collection != null) && collection.AllowMove(MoveDirection.Up);
            // Visible only for an item that supports ordering, and only when the object argument
            // is unassigned or not positive. For example, ARG_OBJECT = 0 shows the button, while
            // ARG_OBJECT = 42 hides it.
            e.Action.Visible = (collection != null) && (FormParams.NotAssigned(ArgConstants.ARG_OBJECT) || !(FormParams[ArgConstants.ARG_OBJECT].AsLongInt > 0));
        }

        private void MoveDownCommand_Execute(Object sender, ActionExecuteEventArgs e) =>
            MoveItem(CurrentItem, MoveDirection.Down);

        private void MoveDownCommand_Update(Object sender, ActionUpdateEventArgs e)
        {
            // Enabled only if the item can move down; hidden when a single object is shown
            ISupportOrdering collection = CurrentItem as ISupportOrdering;
            e.Action.Enabled = (collection != null) && collection.AllowMove(MoveDirection.Down);
            e.Action.Visible = (collection != null) && (FormParams.NotAssigned(ArgConstants.ARG_OBJECT) || !(FormParams[ArgConstants.ARG_OBJECT].AsLongInt > 0));
        }

        /// <summary>
        /// Precedence: an assigned object argument wins and returns that single object by ID.
        /// Otherwise the method needs an information class ID or a raiser, and returns null when
        /// both are missing. Only after that is a component collection list requested.
        /// </summary>
        protected override BizObjectList GetDataSource()
        {
            // First check if args/objects is defined
            if (!FormParams.NotAssigned(ArgConstants.ARG_OBJECT))
                return DataApplication.General.GetObjectByID(FormParams[ArgConstants.ARG_OBJECT].AsLongInt);
            // The raiser must be either an information class or a business object
            if (FormParams.NotAssigned(ArgConstants.ARG_OBJINFOID) && FormParams.NotAssigned(ArgConstants.ARG_RAISER))
                return null;

            // Set the component collection filter
            Int64 compID = -1;
            // When only a raiser is given, compID stays -1. For example, ARG_RAISER set with
            // ARG_OBJINFOID unassigned calls ComponentCollections(-1, options), while
            // ARG_OBJINFOID = 7 passes 7.
            if (!FormParams.NotAssigned(ArgConstants.ARG_OBJINFOID))
                compID = FormParams[ArgConstants.ARG_OBJINFOID].AsLongInt;
            // The catalog options are derived from the same FormParams, so the filter and the
            // options always come from one parameter set.
            return DataApplication.General.ComponentCollections(compID, GetCatalogOptions(FormParams));
        }
        #endregion
    }
}
