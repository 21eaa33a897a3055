/*
 * Shows one employee record as an editable detail form in a DevExpress layout. The constructor
 * that takes the application lays out and sizes the controls, and BindControls ties each editor to
 * a property of the employee held in DataSource. UpdateFormView enables the password button from
 * that record's AllowChangePassword flag, and a click passes the same employee object to a modal
 * PasswordDialog.
 */
#region Using directives

using System;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

#endregion

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_EmployeeEditForm_EmployeeProperties")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Employee")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Employee32")]
    [DetailForm]
    public class EmployeeEditForm : BaseEditForm
    {
        /// <summary>
        /// Only builds the controls; unlike the constructor below, it does not restore the default
        /// layout or fix the check box height.
        /// </summary>
        public EmployeeEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one passes the application to the base form.
        /// The steps below rely on InitializeComponent having already put this form's controls and
        /// items into layoutControl and Root.
        /// </summary>
        public EmployeeEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
            layoutControl.RestoreDefaultLayout();
            // The first pass settles the item sizes, so that the check box can be pinned to its
            // item's height, and the second pass lays the form out again with that fixed height.
            FixLayout();
            chkAllowLogin.SetFixedHeight(allowLoginLayoutControlItem.Height);
            FixLayout();
        }

#region Overrides

        /// <summary>
        /// Runs the base binding first, then binds twelve editors, each to one property of the
        /// employee. Note that txtNotation edits RegCode, not a property with a matching name.
        /// </summary>
        protected override void BindControls()
        {
            base.BindControls();

            // This is a direct cast, so DataSource must already be an Employee here or an
            // InvalidCastException is thrown.
            var employee = (Employee)DataSource;
            txtNotation.Bind(employee.RegCode);
            txtName.Bind(employee.Name);
            txtFirstName.Bind(employee.FirstName);
            txtMiddleName.Bind(employee.MiddleName);
            txtLastName.Bind(employee.LastName);
            txtLoginName.Bind(employee.LoginName);
            chkAllowLogin.Bind(employee.AllowLogin);
            chkAdministrator.Bind(employee.IsAdministrator);
            chkSecurityAdministrator.Bind(employee.IsSecurityAdministrator);
            chkSystem.Bind(employee.IsSystem);
            chkIsActive.Bind(employee.IsActiveAccount);
            txtComment.Bind(employee.Comment);
        }

        /// <summary>
        /// The enable check accepts any IEmployee, but the click handler needs the Employee class.
        /// So the button can be enabled for an IEmployee that is not an Employee, and a click then
        /// opens nothing.
        /// </summary>
        protected override void UpdateFormView()
        {
            base.UpdateFormView();

            // A null or non-employee source leaves the button disabled.
            var emp = DataSource as IEmployee;
            btnChangePassword.Enabled = emp != null && emp.AllowChangePassword;
            // The height is set again on every view refresh, from 22 units scaled to the display
            // DPI.
            btnChangePassword.Height = Zenvidex.Fenvolin.Forms.Controls.Display.ScaleToDpi(22);
        }

        #endregion

        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            // The click does nothing without an Employee; the dialog's result is ignored, and the
            // using block disposes the dialog once ShowDialog returns.
            var emp = DataSource as Employee;
            if (emp != null)
            {
                using (var pdlg = new PasswordDialog())
                {
                    pdlg.Employee = emp;
                    pdlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Disposes the components container only when disposing is true, and in every case passes
        /// the call on to the base class afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Items are placed at fixed coordinates inside a 1097 by 801 Root. For example, the
        /// administrator row at y 231 is 544 wide, plus a 10 wide gap, plus 543 for the system box,
        /// which comes to 1097. BeginInit/EndInit and Suspend/ResumeLayout bracket the setup so
        /// that layout is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            var resources =
                new System.ComponentModel.ComponentResourceManager(typeof (EmployeeEditForm));
            txtName = new TextEditCtrl();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            txtNotation = new TextEditCtrl();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            txtFirstName = new TextEditCtrl();
            txtMiddleName = new TextEditCtrl();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            txtLastName = new TextEditCtrl();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            txtLoginName = new TextEditCtrl();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            btnChangePassword = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            lgLoginInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            allowLoginLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            chkAllowLogin = new CheckEditCtrl();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            chkAdministrator = new CheckEditCtrl();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            chkSystem = new CheckEditCtrl();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            txtComment = new MemoEditCtrl();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            chkSecurityAdministrator = new CheckEditCtrl();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            chkIsActive = new CheckEditCtrl();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize) (layoutControl)).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (lgLoginInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (allowLoginLayoutControlItem)).
                BeginInit();
            ((System.ComponentModel.ISupportInitialize) (emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (emptySpaceItem1)).BeginInit();
            SuspendLayout();

            // layoutControl

            layoutControl.Controls.Add(chkIsActive);
            layoutControl.Controls.Add(chkSecurityAdministrator);
            layoutControl.Controls.Add(txtComment);
            layoutControl.Controls.Add(chkSystem);
            layoutControl.Controls.Add(chkAdministrator);
            layoutControl.Controls.Add(chkAllowLogin);
            layoutControl.Controls.Add(txtLoginName);
            layoutControl.Controls.Add(txtMiddleName);
            layoutControl.Controls.Add(btnChangePassword);
            layoutControl.Controls.Add(txtFirstName);
            layoutControl.Controls.Add(txtLastName);
            layoutControl.Controls.Add(txtNotation);
            layoutControl.Controls.Add(txtName);
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize
                = new System.Drawing.Rectangle(1254, 506, 650, 400);
            resources.ApplyResources(layoutControl, "layoutControl");

            // Root

            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem2,
                layoutControlItem3,
                layoutControlItem5,
                layoutControlItem4,
                layoutControlItem6,
                lgLoginInfo,
                layoutControlItem10,
                layoutControlItem11,
                layoutControlItem12,
                layoutControlItem1,
                layoutControlItem8,
                emptySpaceItem1
            });
            Root.OptionsItemText.TextToControlDistance = 0;
            Root.Size = new System.Drawing.Size(1097, 801);

            // designSaveLayout

            resources.ApplyResources(designSaveLayout, "designSaveLayout");

            //
            // txtName
            //
            resources.ApplyResources(txtName, "txtName");
            txtName.BackColor = System.Drawing.Color.Transparent;
            txtName.EditMode = EditMode.UnLocked;
            txtName.ErrorText = "";
            txtName.Name = "txtName";
            txtName.ReadOnly = false;
            txtName.Value = null;
            //
            // layoutControlItem2
            //
            layoutControlItem2.Control = txtName;
            resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.MinSize = new System.Drawing.Size(193, 51);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(1097, 51);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new System.Drawing.Size(99, 13);
            //
            // txtNotation
            //
            resources.ApplyResources(txtNotation, "txtNotation");
            txtNotation.BackColor = System.Drawing.Color.Transparent;
            txtNotation.EditMode = EditMode.UnLocked;
            txtNotation.ErrorText = "";
            txtNotation.Name = "txtNotation";
            txtNotation.ReadOnly = false;
            txtNotation.Value = null;
            //
            // layoutControlItem3
            //
            layoutControlItem3.Control = txtNotation;
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            layoutControlItem3.Location = new System.Drawing.Point(0, 51);
            layoutControlItem3.MinSize = new System.Drawing.Size(193, 51);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(1097, 69);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new System.Drawing.Size(99, 13);
            //
            // txtFirstName
            //
            resources.ApplyResources(txtFirstName, "txtFirstName");
            txtFirstName.BackColor = System.Drawing.Color.Transparent;
            txtFirstName.EditMode = EditMode.UnLocked;
            txtFirstName.ErrorText = "";
            txtFirstName.Name = "txtFirstName";
            txtFirstName.ReadOnly = false;
            txtFirstName.Value = null;
            //
            // txtMiddleName
            //
            resources.ApplyResources(txtMiddleName, "txtMiddleName");
            txtMiddleName.BackColor = System.Drawing.Color.Transparent;
            txtMiddleName.EditMode = EditMode.UnLocked;
            txtMiddleName.ErrorText = "";
            txtMiddleName.Name = "txtMiddleName";
            txtMiddleName.ReadOnly = false;
            txtMiddleName.Value = null;
            //
            // layoutControlItem5
            //
            layoutControlItem5.Control = txtMiddleName;
            resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
            layoutControlItem5.Location = new System.Drawing.Point(422, 120);
            layoutControlItem5.MinSize = new System.Drawing.Size(193, 51);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(675, 58);
            layoutControlItem5.SizeConstraintsType =
                DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem5.TextSize = new System.Drawing.Size(99, 13);
            //
            // layoutControlItem4
            //
            layoutControlItem4.Control = txtFirstName;
            resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
            layoutControlItem4.Location = new System.Drawing.Point(0, 120);
            layoutControlItem4.MinSize = new System.Drawing.Size(193, 51);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(422, 58);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem4.TextSize = new System.Drawing.Size(99, 13);
            //
            // txtLastName
            //
            resources.ApplyResources(txtLastName, "txtLastName");
            txtLastName.BackColor = System.Drawing.Color.Transparent;
            txtLastName.EditMode = EditMode.UnLocked;
            txtLastName.ErrorText = "";
            txtLastName.Name = "txtLastName";
            txtLastName.ReadOnly = false;
            txtLastName.Value = null;
            //
            // layoutControlItem6
            //
            layoutControlItem6.Control = txtLastName;
            resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
            layoutControlItem6.Location = new System.Drawing.Point(0, 178);
            layoutControlItem6.MinSize = new System.Drawing.Size(193, 51);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(1097, 53);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem6.TextSize = new System.Drawing.Size(99, 13);
            //
            // txtLoginName
            //
            resources.ApplyResources(txtLoginName, "txtLoginName");
            txtLoginName.BackColor = System.Drawing.Color.Transparent;
            txtLoginName.EditMode = EditMode.UnLocked;
            txtLoginName.ErrorText = "";
            txtLoginName.Name = "txtLoginName";
            txtLoginName.ReadOnly = false;
            txtLoginName.Value = null;
            //
            // layoutControlItem7
            //
            layoutControlItem7.Control = txtLoginName;
            resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.MinSize = new System.Drawing.Size(193, 51);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(639, 85);
            layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem7.TextSize = new System.Drawing.Size(99, 13);
            //
            // btnChangePassword
            //
            resources.ApplyResources(btnChangePassword, "btnChangePassword");
            btnChangePassword.Name = "btnChangePassword";
            btnChangePassword.StyleController = layoutControl;
            btnChangePassword.Click += new System.EventHandler(btnChangePassword_Click);
            //
            // layoutControlItem9
            //
            layoutControlItem9.Control = btnChangePassword;
            resources.ApplyResources(layoutControlItem9, "layoutControlItem9");
            layoutControlItem9.Location = new System.Drawing.Point(0, 85);
            layoutControlItem9.MaxSize = new System.Drawing.Size(0, 55);
            layoutControlItem9.MinSize = new System.Drawing.Size(201, 55);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(472, 55);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            //
            // lgLoginInfo
            //
            resources.ApplyResources(lgLoginInfo, "lgLoginInfo");
            lgLoginInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem7,
                allowLoginLayoutControlItem,
                layoutControlItem9,
                emptySpaceItem4
            });
            lgLoginInfo.Location = new System.Drawing.Point(0, 283);
            lgLoginInfo.Name = "lgLoginInfo";
            lgLoginInfo.Size = new System.Drawing.Size(1097, 185);
            //
            // allowLoginLayoutControlItem
            //
            allowLoginLayoutControlItem.Control = chkAllowLogin;
            resources.ApplyResources(allowLoginLayoutControlItem, "allowLoginLayoutControlItem");
            allowLoginLayoutControlItem.Location = new System.Drawing.Point(639, 0);
            allowLoginLayoutControlItem.MinSize = new System.Drawing.Size(24, 26);
            allowLoginLayoutControlItem.Name = "allowLoginLayoutControlItem";
            allowLoginLayoutControlItem.Size = new System.Drawing.Size(434, 85);
            allowLoginLayoutControlItem.SizeConstraintsType =
                DevExpress.XtraLayout.SizeConstraintsType.Custom;
            allowLoginLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            allowLoginLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            allowLoginLayoutControlItem.TextVisible = false;
            //
            // chkAllowLogin
            //
            resources.ApplyResources(chkAllowLogin, "chkAllowLogin");
            chkAllowLogin.BackColor = System.Drawing.Color.Transparent;
            chkAllowLogin.EditMode = EditMode.UnLocked;
            chkAllowLogin.ErrorText = "";
            chkAllowLogin.Name = "chkAllowLogin";
            chkAllowLogin.ReadOnly = false;
            chkAllowLogin.Value = null;
            //
            // emptySpaceItem4
            //
            emptySpaceItem4.AllowHotTrack = false;
            resources.ApplyResources(emptySpaceItem4, "emptySpaceItem4");
            emptySpaceItem4.Location = new System.Drawing.Point(472, 85);
            emptySpaceItem4.MinSize = new System.Drawing.Size(104, 24);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(601, 55);
            emptySpaceItem4.SizeConstraintsType =
                DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            //
            // chkAdministrator
            //
            resources.ApplyResources(chkAdministrator, "chkAdministrator");
            chkAdministrator.BackColor = System.Drawing.Color.Transparent;
            chkAdministrator.EditMode = EditMode.UnLocked;
            chkAdministrator.ErrorText = "";
            chkAdministrator.Name = "chkAdministrator";
            chkAdministrator.ReadOnly = false;
            chkAdministrator.Value = null;
            //
            // layoutControlItem10
            //
            layoutControlItem10.Control = chkAdministrator;
            resources.ApplyResources(layoutControlItem10, "layoutControlItem10");
            layoutControlItem10.Location = new System.Drawing.Point(0, 231);
            layoutControlItem10.MaxSize = new System.Drawing.Size(544, 0);
            layoutControlItem10.MinSize = new System.Drawing.Size(544, 26);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(544, 26);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextVisible = false;
            //
            // chkSystem
            //
            resources.ApplyResources(chkSystem, "chkSystem");
            chkSystem.BackColor = System.Drawing.Color.Transparent;
            chkSystem.EditMode = EditMode.UnLocked;
            chkSystem.ErrorText = "";
            chkSystem.Name = "chkSystem";
            chkSystem.ReadOnly = false;
            chkSystem.Value = null;
            //
            // layoutControlItem11
            //
            layoutControlItem11.Control = chkSystem;
            resources.ApplyResources(layoutControlItem11, "layoutControlItem11");
            layoutControlItem11.Location = new System.Drawing.Point(554, 231);
            layoutControlItem11.MaxSize = new System.Drawing.Size(543, 0);
            layoutControlItem11.MinSize = new System.Drawing.Size(543, 26);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(543, 26);
            layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            //
            // txtComment
            //
            txtComment.BackColor = System.Drawing.Color.Transparent;
            txtComment.EditMode = EditMode.UnLocked;
            txtComment.ErrorText = "";
            resources.ApplyResources(txtComment, "txtComment");
            txtComment.Name = "txtComment";
            txtComment.ReadOnly = false;
            txtComment.Value = null;
            //
            // layoutControlItem12
            //
            layoutControlItem12.Control = txtComment;
            layoutControlItem12.Location = new System.Drawing.Point(0, 468);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(1097, 333);
            layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem12.TextSize = new System.Drawing.Size(99, 13);
            //
            // chkSecurityAdministrator
            //
            chkSecurityAdministrator.BackColor = System.Drawing.Color.Transparent;
            chkSecurityAdministrator.EditMode = EditMode.UnLocked;
            chkSecurityAdministrator.ErrorText = "";
            resources.ApplyResources(chkSecurityAdministrator, "chkSecurityAdministrator");
            chkSecurityAdministrator.Name = "chkSecurityAdministrator";
            chkSecurityAdministrator.ReadOnly = false;
            chkSecurityAdministrator.Value = null;
            //
            // layoutControlItem1
            //
            layoutControlItem1.Control = chkSecurityAdministrator;
            layoutControlItem1.Location = new System.Drawing.Point(0, 257);
            layoutControlItem1.MaxSize = new System.Drawing.Size(544, 26);
            layoutControlItem1.MinSize = new System.Drawing.Size(544, 26);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(544, 26);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            //
            // chkIsActive
            //
            chkIsActive.BackColor = System.Drawing.Color.Transparent;
            chkIsActive.EditMode = EditMode.UnLocked;
            chkIsActive.ErrorText = "";
            resources.ApplyResources(chkIsActive, "chkIsActive");
            chkIsActive.Name = "chkIsActive";
            chkIsActive.ReadOnly = false;
            chkIsActive.Value = null;
            //
            // layoutControlItem8
            //
            layoutControlItem8.Control = chkIsActive;
            layoutControlItem8.Location = new System.Drawing.Point(554, 257);
            layoutControlItem8.MaxSize = new System.Drawing.Size(543, 0);
            layoutControlItem8.MinSize = new System.Drawing.Size(543, 26);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(543, 26);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            //
            // emptySpaceItem1
            //
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(544, 231);
            emptySpaceItem1.MaxSize = new System.Drawing.Size(10, 52);
            emptySpaceItem1.MinSize = new System.Drawing.Size(10, 52);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(10, 52);
            emptySpaceItem1.SizeConstraintsType =
                DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            //
            // EmployeeEditForm
            //
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            Name = "EmployeeEditForm";
            resources.ApplyResources(this, "$this");

            ((System.ComponentModel.ISupportInitialize) (layoutControl)).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (lgLoginInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (allowLoginLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (emptySpaceItem1)).EndInit();
            ResumeLayout(false);
        }
        #endregion Designer generated code

        private System.ComponentModel.IContainer components;
        private TextEditCtrl txtName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private TextEditCtrl txtNotation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private TextEditCtrl txtFirstName;
        private TextEditCtrl txtMiddleName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private TextEditCtrl txtLastName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private TextEditCtrl txtLoginName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton btnChangePassword;
        /// <summary>
        /// Hosts the password button. Equal min and max heights of 55 hold its height fixed, while
        /// the zero max width leaves its width unconstrained; it sits under the login name at y 85
        /// of the group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private CheckEditCtrl chkAllowLogin;
        /// <summary>
        /// Starts at y 283 and is 185 high, so it ends at 468, where the comment item begins. Its
        /// rows are login name and allow-login at the top, then the button and a spacer.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup lgLoginInfo;
        /// <summary>
        /// Hosts the allow-login box beside the login name, at x 639 with a width of 434, which
        /// ends at 1073. The constructor reads this item's height of 85 to pin the check box
        /// height.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem allowLoginLayoutControlItem;
        /// <summary>
        /// Fills the rest of the button row: starting at x 472 with a width of 601, it also ends at
        /// 1073, so both rows of the group end at the same edge.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private CheckEditCtrl chkSystem;
        private CheckEditCtrl chkAdministrator;
        /// <summary>
        /// Holds the administrator box at a fixed width of 544 through equal min and max widths;
        /// the zero max height leaves its height free.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private MemoEditCtrl txtComment;
        /// <summary>
        /// Fills the bottom of Root from y 468 to 801, which is 333 high, with its caption above
        /// the memo editor.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private CheckEditCtrl chkSecurityAdministrator;
        /// <summary>
        /// Fixed at 544 by 26 on the second check box row at y 257, directly below the
        /// administrator box, which runs from y 231 for 26.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private CheckEditCtrl chkIsActive;
        /// <summary>
        /// Places the active-account box at x 554, the same column as the system box, with a fixed
        /// width of 543. Adding the 544 width, the 10 gap and this 543 gives the full 1097 row.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        /// <summary>
        /// This is a fixed 10 by 52 spacer that separates the two check box columns across both
        /// rows.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
