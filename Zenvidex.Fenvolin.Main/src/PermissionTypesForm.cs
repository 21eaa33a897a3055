/*
 * Shows the permission settings of one principal as a list and lets them be reordered.
 * PermissionTypesForm is the registered plug-in shell whose master is PermissionTypesGridForm. The
 * grid form loads its rows from the PrincipalEntity form parameter, defines the columns and opens
 * PermissionTypeForm for editing. InitializeToolBar adds Move Down and Move Up commands. Their
 * Update handlers decide enablement and visibility from the current row, and their Execute
 * handlers call MoveItem, which reorders the row and then reselects it by key.
 */
using System;
using System.Drawing;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using BaseForm = Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    // 权限设置窗口父类。
    [MasterForm(typeof(Main.PermissionTypesGridForm))]
    [Caption("Fenvolin_Main_ObjectTypePermissionsForm_ObjectTypePermissions")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Permissions")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Permissions32")]
    public class PermissionTypesForm : BaseForm.PlugInForm
    {

        // 新建权限设置窗口。
        // app: 应用程序框架实例引用，由框架传入。
        public PermissionTypesForm(IExtensibleApplication app)
            : base(app)
        {

        }

    }

    // 权限设置窗口。
    [Caption("Fenvolin_Main_ObjectTypePermissionsForm_ObjectTypePermissions")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class PermissionTypesGridForm : BaseForm.DataViewForm
    {

        // 新建权限设置窗口。
        public PermissionTypesGridForm()
        {
        }

        // 新建权限设置窗口。
        // app: 应用程序框架实例引用，由框架传入。
        public PermissionTypesGridForm(IExtensibleApplication app)
            : base(app)
        {

        }

        // 初始化指定数据列表的显示列。
        // bizObjectList: 数据列表。

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            // Base column setup runs before the columns below are added.
            base.InitializeColumns(bizObjectList);
            // Rows of this list are edited in PermissionTypeForm.
            this.EditFormType = typeof(PermissionTypeEditForm);

            // Icon, name and category come first, then the five permission columns and the remark,
            // in the sequence they are added here.
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs[BizConsts.IconID]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs[BizConsts.Name]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs[BizConsts.Category]);

            //权限
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs[PermissionsConsts.New]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs[PermissionsConsts.Edit]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs[PermissionsConsts.Delete]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs[PermissionsConsts.Read]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs[PermissionsConsts.Admin]);
            this.DataControl.Columns.Add(bizObjectList.PropertyDefs[PermissionsConsts.Remark]);
        }

        // 获得数据列表。
        // 派生窗口可以通过覆盖本方法自行指定窗口使用的数据列表。
        // 本窗口的数据列表为"PrincipalEntity"参数指定对象的权限设置。
        protected override BizObjectList GetDataSource()
        {
            // Without a PrincipalEntity parameter there is no principal to list, so the grid gets
            // null instead of a list.
            if (this.FormParams.NotAssigned(ParamConsts.PrincipalEntity))
            {
                return null;
            }

            // The parameter is read as a long ID and passed to Security.PermissionTypes; for
            // example, PrincipalEntity 12 lists the permission settings of principal 12.
            return this.DataApplication.Security.PermissionTypes(this.FormParams[ParamConsts.PrincipalEntity].AsLongInt);
        }

        // 初始化窗口的工具栏。
        // 本窗口在工具栏增加“上移”和“下移”两个按钮。
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            IBarManager Barmgr = this;
            // Both new buttons are put in the Data category.
            IBarCategory category = Barmgr.BarCategories[CategoryConst.Data];
            IBarCommand MoveDownCommand;
            // Move Down is registered first because Move Up is later placed relative to its item
            // name.
            MoveDownCommand = Barmgr.BarCommands.AddButtonCommand("MoveDownCommand", category, "Fenvolin_Main_LangId_MoveDown", false);

            MoveDownCommand.SetToolTip(MoveDownCommand.Caption, false);
            MoveDownCommand.IconGlyph = (Image)CommonResources.Resources["MoveDown"];
            // Execute moves the current row, while Update decides whether the button is enabled
            // and shown.
            MoveDownCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.MoveDownCommand_Execute);
            MoveDownCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.MoveDownCommand_Update);
            // Move Down is placed on the main toolbar relative to the BarControlClient item.
            Barmgr.MainToolBar.AddCommand(MoveDownCommand.ItemId, "BarControlClient", false);

            IBarCommand MoveUpCommand;
            MoveUpCommand = Barmgr.BarCommands.AddButtonCommand("MoveUpCommand", category, "Fenvolin_Main_LangId_MoveUp", false);

            MoveUpCommand.SetToolTip(MoveUpCommand.Caption, false);
            MoveUpCommand.IconGlyph = (Image)CommonResources.Resources["MoveUp"];
            MoveUpCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.MoveUpCommand_Execute);
            MoveUpCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.MoveUpCommand_Update);

            // Placed relative to MoveDownCommand, which must therefore already be on the toolbar.
            Barmgr.MainToolBar.AddCommand(MoveUpCommand.ItemId, "MoveDownCommand", true);
        }

        /// <summary>
        /// Moves the given record one step in its ordering and reselects it. The key property's
        /// name and value are captured before Move so that the same record can be looked up in
        /// DataSource afterwards.
        /// </summary>
        private void MoveItem(BizObject collection, MoveDirection direction)
        {
            // There is nothing to move when no row is current.
            if (collection is null)
            {
                return;
            }
            string[] propNames = new string[] { collection[PropertyRole.ID].Name };
            // The key is stored as a long for the search; for example, key 42 finds the row whose
            // key property equals 42.
            Object[] propValues = new Object[] { collection[PropertyRole.ID].AsLongInt };
            ((ISupportOrdering)collection).Move(direction);
            // The search stops at one hit; if nothing is found, the current row is left unchanged.
            BizObject[] objs = this.DataSource.QuickSearch(propNames, propValues, 1);
            if (objs.Length > 0)
            {
                this.CurrentItem = objs[0];
            }
        }

        private void MoveUpCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            // Passes the current row; MoveItem returns at once when it is null.
            MoveItem(this.CurrentItem, MoveDirection.Up);
        }

        private void MoveUpCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            // Rows that do not implement ISupportOrdering give null here, which both disables and
            // hides the button.
            ISupportOrdering collection = this.CurrentItem as ISupportOrdering;
            // Enabled only when the row reports through AllowMove that it can move up. Visibility
            // follows NavigationBarGroupID: an unassigned value or 0 keeps the button, while a
            // value such as 5 hides it.
            e.Action.Enabled = collection != null && collection.AllowMove(MoveDirection.Up);
            //平台主窗口导航栏的权限设置窗口不显示上移/下移按钮
            e.Action.Visible = collection != null && (this.FormParams.NotAssigned(FormParamConst.NavigationBarGroupID)
                || this.FormParams[FormParamConst.NavigationBarGroupID].AsLongInt <= 0);
        }

        private void MoveDownCommand_Execute(object sender, ActionExecuteEventArgs e)
        {
            MoveItem(this.CurrentItem, MoveDirection.Down);
        }

        private void MoveDownCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            ISupportOrdering collection = this.CurrentItem as ISupportOrdering;
            // Same checks as MoveUpCommand_Update, with AllowMove asked about the downward
            // direction.
            e.Action.Enabled = collection != null && collection.AllowMove(MoveDirection.Down);
            //平台主窗口导航栏的权限设置窗口不显示上移/下移按钮
            e.Action.Visible = collection != null && (this.FormParams.NotAssigned(FormParamConst.NavigationBarGroupID)
                || this.FormParams[FormParamConst.NavigationBarGroupID].AsLongInt <= 0);
        }
    }
}
