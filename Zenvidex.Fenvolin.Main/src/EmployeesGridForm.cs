/*
 * Builds the employee grid with toolbar and popup commands to set the current employee's password,
 * restore Windows logins, show only active staff, and switch selected employees active or
 * inactive. The active-only toggle feeds a custom row filter hooked into the grid events, so after
 * the toggle changes, a data source refresh re-runs the filter on every row. The toggle's state is
 * saved to and read back from the form settings under "ShowActiveOnly". The data source is either
 * one object, when an ID parameter is given, or the employee list with an optional employee left
 * out.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Forms.Controls;
using System;
using System.Drawing;
using System.Linq;

namespace Zenvidex.Fenvolin.Main
{
    #region EmployeesGridForm

    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_EmployeesForm_Employees")]
    public class EmployeesGridForm : ObjectDataViewForm
    {
        public EmployeesGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeToolBar()
        {
            // The base toolbar is built first; the commands below go into its Edit category, its
            // popup menu and its main toolbar.
            base.InitializeToolBar();


            IBarCategory category = base.BarCategories[CategoryConst.Edit];
            // Set password appears only in the popup menu, and barBtnSetPassword_ItemUpdate
            // enables it for each current row.
            IBarCommand btnSetPassword = base.BarCommands.AddButtonCommand(_passwordId, category, "Set password", false);
            btnSetPassword.ActionExecute += barBtnSetPassword_ItemClick;
            btnSetPassword.ActionUpdate += barBtnSetPassword_ItemUpdate;
            btnSetPassword.ToolTip = "Set password";
            BarPopupMenu.AddCommand(btnSetPassword.ItemId, CommonResourceStrings.BarPopupMenuSeparator, true);           

            IBarCommand btnRestoreLogins = base.BarCommands.AddButtonCommand(_restoreLoginsId, category, "Restore windows accounts", false);
            btnRestoreLogins.ToolTip = "Restore or enable windows logins";
            btnRestoreLogins.ActionExecute += btnRestoreLogins_ActionExecute;
            btnRestoreLogins.ActionUpdate += BtnRestoreLoginsOnActionUpdate;
            btnRestoreLogins.IconGlyph = CommonResources.Resources["RECREATE"] as Image;
            BarPopupMenu.AddCommand(btnRestoreLogins.ItemId, CommonResourceStrings.BarPopupMenuSeparator, true);
            // Restore logins is on both the popup menu and the main toolbar, and its enabled state
            // depends on the user's role, not on the selection.
            MainToolBar.AddCommand(btnRestoreLogins.ItemId, CommonResourceStrings.BarPopupMenuSeparator, true);

            var btnActiveOnly = base.BarCommands.AddButtonCommand(_showActiveOnlyId, category, "Active employees", false);
            btnActiveOnly.ButtonStyle = ButtonCommandStyle.Check;
            btnActiveOnly.ActionExecute += (sender, args) => {
                // The toggle is flipped before Refresh so that DataControlOnCustomRowFilter reads
                // the new Checked value for every row.
                btnActiveOnly.Checked = !btnActiveOnly.Checked;
                DataSource.Refresh();
            };
            btnActiveOnly.SvgImage = CommonResources.Resources["Done"].ToISvgImage();
            MainToolBar.AddCommand(btnActiveOnly.ItemId, CommonResourceStrings.BarMainToolBarSeparator, true);

            var btnMakeActive = base.BarCommands.AddButtonCommand(_makeActiveId, category, "Make active", false);
            btnMakeActive.SvgImage = CommonResources.Resources["Done"].ToISvgImage();
            btnMakeActive.ActionExecute += (sender, args) => {
                // Only selected rows that are inactive and editable are changed, and all changes
                // are saved in one SaveAll call. For example, with three rows selected (one
                // active, one inactive and editable, one inactive and read-only), only the second
                // changes.
                using (var waitCursor = WaitCursor.Enter())
                {
                    var dataControl = DataControl;
                    foreach (var selectedItem in dataControl.SelectedItems)
                    {
                        var p = selectedItem["IsActiveAccount"];
                        if (!p.AsBoolean && p.AllowEdit)
                        {
                            p.AsBoolean = true;
                        }
                    }
                    dataControl.DataSource.SaveAll();
                }
            };
            btnMakeActive.ActionUpdate += (sender, args) => {
                var dataControl = DataControl;
                // Enabled only when something is selected and at least one selected row is
                // inactive.
                args.Action.Enabled = dataControl != null && dataControl.SelectedItemsCount > 0 &&
                                      dataControl.SelectedItems.Any(row => !row["IsActiveAccount"].AsBoolean);
            };
            BarPopupMenu.AddCommand(btnMakeActive.ItemId, "Make employee active", true);

            var btnMakeInactive = base.BarCommands.AddButtonCommand(_makeInactiveId, category, "Make inactive", false);
            btnMakeInactive.ActionExecute += (sender, args) => {
                using (var waitCursor = WaitCursor.Enter())
                {
                    var dataControl = DataControl;
                    // Mirrors Make active: IsActive is cleared only on active, editable rows,
                    // followed by one SaveAll.
                    foreach (var selectedItem in dataControl.SelectedItems)
                    {
                        var p = selectedItem["IsActiveAccount"];
                        if (p.AsBoolean && p.AllowEdit)
                        {
                            p.AsBoolean = false;
                        }
                    }
                    dataControl.DataSource.SaveAll();
                }
            };
            btnMakeInactive.ActionUpdate += (sender, args) => {
                var dataControl = DataControl;
                // Enabled when any selected row is still active.
                args.Action.Enabled = dataControl != null && dataControl.SelectedItemsCount > 0 &&
                                      dataControl.SelectedItems.Any(row => row["IsActiveAccount"].AsBoolean);
            };
            BarPopupMenu.AddCommand(btnMakeInactive.ItemId, "Make employee active", false);
        }
        protected override void InitializeDataControl()
        {
            base.InitializeDataControl();
            // The row filter is attached only when the data control's events object is a grid, so
            // the active-only toggle filters nothing in other control styles.
            var gridControl = DataControl.Events as IGridControlEvents;
            if (gridControl != null)
            {
                gridControl.CustomRowFilter += DataControlOnCustomRowFilter;
            }
        }

        private void DataControlOnCustomRowFilter(object sender, DataControlCustomRowFilterEventArgs args)
        {
            // A row is visible when there is no current row, the row is active, or the toggle is
            // off. An inactive employee with the toggle on gives false || false || false, so it is
            // hidden. Handled makes the grid use this result.
            args.Visible = args.CurrentRow == null ||
                   args.CurrentRow["IsActiveAccount"].AsBoolean ||
                   !((IButtonBarCommand)BarCommands[_showActiveOnlyId]).Checked;
            args.Handled = true;
        }

        private void BtnRestoreLoginsOnActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            // Depends only on the current user being a security administrator.
            e.Action.Enabled = DataApplication.IsCurrentUserSecurityAdministrator;
        }

        private void btnRestoreLogins_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            try
            {
                // The wait cursor is reset in finally, so it is cleared even if RestoreLogins
                // throws. The refresh shows the login changes, and the null-conditional skips it
                // when there is no data source.
                ExtensibleApplication.SetWaitCursor(true);
                DataApplication.Security.RestoreLogins();
                DataSource?.Refresh();
            }
            finally
            {
                ExtensibleApplication.SetWaitCursor(false);
            }

        }

        private void barBtnSetPassword_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            // Does nothing when there is no data source or the current item is not an Employee;
            // the dialog gets that employee and is disposed once it closes.
            if (this.DataSource == null || !(this.CurrentItem is Employee emp)) return;
            using (PasswordDialog frm = new PasswordDialog())
            {
                frm.Employee = emp;
                frm.ShowDialog();
            }
        }

        private void barBtnSetPassword_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            // Enabled only for a current employee whose AllowChangePassword is true.
            e.Action.Enabled = this.DataSource != null && this.CurrentItem is IEmployee emp &&
                               emp.AllowChangePassword;
        }

        public override void SaveFormSettings(IExtensibleSettingsNode formNode)
        {
            // The toggle is written before the base settings; if the command is not found, no
            // value is stored and restore treats the setting as absent.
            var showActiveOnly = (IButtonBarCommand)BarCommands[_showActiveOnlyId];
            if (showActiveOnly != null)
            {
                formNode.StoreValue("ShowActiveOnly", showActiveOnly.Checked);
            }
            base.SaveFormSettings(formNode);
        }

        public override void RestoreFormSettings(IExtensibleSettingsNode formNode)
        {
            base.RestoreFormSettings(formNode);
            // An absent value, as on a first open, leaves the toggle off; otherwise the stored
            // value is converted back to a bool.
            var showActiveOnly = formNode.RestoreValue("ShowActiveOnly");
            if (showActiveOnly == null)
            {
                ((IButtonBarCommand)BarCommands[_showActiveOnlyId]).Checked = false;
            }
            else
            {
                ((IButtonBarCommand)BarCommands[_showActiveOnlyId]).Checked =
                    Convert.ToBoolean(showActiveOnly);
            }
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);
            // Rows open in EmployeeForm for editing, and the columns appear in the order they are
            // added below.
            base.EditFormType = typeof(EmployeeForm);
            base.DataControl.Columns.Add(module.PropertyDefs[nameof(Employee.LoginName)]);
            base.DataControl.Columns.Add(module.PropertyDefs[nameof(Employee.LastName)]);
            base.DataControl.Columns.Add(module.PropertyDefs[nameof(Employee.FirstName)]);
            base.DataControl.Columns.Add(module.PropertyDefs[nameof(Employee.MiddleName)]);
            base.DataControl.Columns.Add(module.PropertyDefs[nameof(Employee.IsActiveAccount)]);
        }

        protected override BizObjectList GetDataSource()
        {
            // -1 is passed when no ExcludeEmployee parameter is given. A positive ID wins and
            // returns just that object through GetObjectByID, ignoring ExcludeEmployee, while an
            // ID of zero or less falls through to the full list.
            long excludeEmployeeID = -1;
            if (!FormParams.NotAssigned("ID") && FormParams["ID"].AsLongInt > 0)
            {
                return base.DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);
            }
            if (!FormParams.NotAssigned("ExcludeEmployee"))
            {
                excludeEmployeeID = FormParams["ExcludeEmployee"].AsLongInt;
            }
            return base.DataApplication.Security.Employees(excludeEmployeeID, GetCatalogOptions(FormParams));
        }        

        protected override void DataControl_GetCellParams(object sender, DataControlGetCellParamsEventArgs e)
        {
            base.DataControl_GetCellParams(sender, e);
            // For system administrators only, cells of system-user rows are drawn in ButtonShadow
            // grey so those accounts stand out; Handled marks the cell parameters as set.
            if (base.DataApplication.IsCurrentUserSystemAdministrator && e.Property != null &&
                e.Property.Owner[nameof(Employee.IsSystem)].AsBoolean)
            {
                e.ForeColor = SystemColors.ButtonShadow;
                e.Handled = true;
            }
        }

        // Fixed GUIDs identify each command, so BarCommands can look a command up by id later,
        // as the row filter and the settings methods do for the active-only toggle. They are set
        // before the base constructor builds the toolbar.
        private readonly Guid _passwordId = new Guid("{5B9B69F8-B4AF-4b67-90F0-E1145AE7FF74}");
        private readonly Guid _restoreLoginsId = new Guid("{E6DDF898-F904-485f-A940-9CC8565E55BC}");
        private readonly Guid _showActiveOnlyId = new Guid("{53A11C8C-6027-4911-8043-9C20BB127BC2}");
        private readonly Guid _makeActiveId = new Guid("{53A11C8C-6027-4911-8043-9C20BB127BC3}");
        private readonly Guid _makeInactiveId = new Guid("{53A11C8C-6027-4911-8043-9C20BB127BC4}");
    }
    #endregion
}
