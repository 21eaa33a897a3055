/*
 * Edits one workflow signature record. BindControls ties the employee, division, role, signed
 * flag, date and comment editors to fields of the base form's DataSource. The choose-member action
 * runs two modal pickers in turn: first a division list, then that division's member list opened
 * with its id. It copies the picked row's employee, division and role ids into DataSource. The
 * action's update handler disables it once the Signed field is true. The three lookups are set
 * read-only, so in this form the signer fields change only through the picker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Zenvidex.Fenvolin.Main {
	[Caption("Fenvolin_Main_Workflow_SignatureProperties")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Signature")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Signature32")]
	[FixHiDpiLayout]
	[DetailForm]
	public class SignatureEditForm : BaseEditForm {
		/// <summary>
		/// Container created by InitializeComponent. Both constructors throw NotSupportedException
		/// if it is still null, because actionList1 must be added to it to be released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private EmployeeLookupCtrl lookupEmployee;
		private LayoutControlItem lcEmployee;
		private SimpleButton btnChooseMember;
		private LayoutControlItem layoutControlItem1;
		private DivisionLookupCtrl lookupDivision;
		private LayoutControlItem lcDivision;
		private RoleLookupCtrl lookupRole;
		private LayoutControlItem lcRole;
		private MemoEditCtrl txtComment;
		private DateEditCtrl txtDateSigned;
		private CheckEditCtrl checkSigned;
		private LayoutControlGroup groupSigned;
		private LayoutControlItem lcSigned;
		private LayoutControlItem lcDateSigned;
		private LayoutControlItem lcComment;
		private ActionList actionList1;
		private EmptySpaceItem lcE4;
		/// <summary>
		/// Linked to btnChooseMember in InitializeComponent, so the button is driven by this
		/// action's update and execute handlers.
		/// </summary>
		private Zenvidex.Fenvolin.Forms.Action actionChooseMember;
		private EmptySpaceItem emptySpaceItem1;
		/// <summary>
		/// Runs the same setup as the constructor that takes an application. EnsureCultureSet comes
		/// before InitializeComponent, whose ApplyResources calls read the current UI culture.
		/// </summary>
		public SignatureEditForm() {
			PlugInAssembly.EnsureCultureSet();
			InitializeComponent();
			if (components == null) {
				throw new NotSupportedException();
			}
			// actionList1 is created by InitializeComponent, so it can only be added to components
			// after that call; being in components lets Dispose(true) release it.
			components.Add(actionList1);
		}

		/// <summary>
		/// The application is passed to the base form; the rest matches the parameterless
		/// constructor.
		/// </summary>
		public SignatureEditForm(IExtensibleApplication app) : base(app) {
			PlugInAssembly.EnsureCultureSet();
			InitializeComponent();
			if (components == null) {
				throw new NotSupportedException();
			}
			components.Add(actionList1);
		}
		
		/// <summary>
		/// Each editor binds to exactly one DataSource field, so an edit in a control writes to
		/// that field of the signature record.
		/// </summary>
		protected override void BindControls() {
			// Base bindings come first, then each editor is tied to its own signature field.
			base.BindControls();
			lookupEmployee.Bind(DataSource[Fenvolin_Main_Workflow_SignatureFields.EmployeeId]);
			lookupDivision.Bind(DataSource[Fenvolin_Main_Workflow_SignatureFields.DivisionId]);
			lookupRole.Bind(DataSource[Fenvolin_Main_Workflow_SignatureFields.RoleId]);
			checkSigned.Bind(DataSource[Fenvolin_Main_Workflow_SignatureFields.Signed]);
			txtDateSigned.Bind(DataSource[Fenvolin_Main_Workflow_SignatureFields.DateSigned]);
			txtComment.Bind(DataSource[Fenvolin_Main_Workflow_SignatureFields.Comment]);
		}

		/// <summary>
		/// Returns the id of the division list's current row, or -1 when the dialog
		/// is not confirmed or has no current row. HideForm in finally runs on every path,
		/// including exceptions.
		/// </summary>
		private long GetDivisionId() {
			// The form is looked up by the full type name string of DivisionsForm.
			IPlugInForm frm = ExtensibleForms.GetForm(typeof(DivisionsForm).ToString(), true);
			try {
				// The division list opens with no parameters, unlike the member list, which gets a
				// division id.
				frm.OpenForm(null);
				if (frm.ShowDialog() == PlugInFormShowResult.Ok) {
					IPlugInDataForm dataForm = frm as IPlugInDataForm;
					if (dataForm != null && dataForm.CurrentItem != null) {
						// The division id is read through the row's ID role, not through a named
						// signature field.
						return dataForm.CurrentItem[PropertyRole.ID].AsLongInt;
					}
				}
			}
			finally {
				frm.HideForm();
			}
			return -1;
		}

		private void actionChooseMember_ActionExecute(object sender, ActionExecuteEventArgs e) {
			// A result of -1 means the division step was cancelled, so no member list opens and
			// DataSource stays unchanged.
			long divisionId = GetDivisionId();
			if (divisionId == -1)
				return;
			// The member list is fetched the same way as the division list and is also hidden in
			// finally, whether or not a row was picked.
			IPlugInForm frm = ExtensibleForms.GetForm(typeof(MembersForm).ToString(), true);
			try {
				IPlugInFormParams prms = new PlugInFormParams();
				// The chosen division id is handed to the member list under the same DivisionId
				// field key the signature uses.
				prms[Fenvolin_Main_Workflow_SignatureFields.DivisionId].Value = divisionId;
				// Parameters are passed at open time, before ShowDialog, so the list can use the
				// division id while it loads.
				frm.OpenForm(prms);
				if (frm.ShowDialog() == PlugInFormShowResult.Ok) {
					IPlugInDataForm dataForm = frm as IPlugInDataForm;
					if (dataForm != null && dataForm.CurrentItem != null) {
						// All three ids come from the same picked row, so employee, division and
						// role stay consistent with one another.
						DataSource[Fenvolin_Main_Workflow_SignatureFields.EmployeeId].AsLongInt = dataForm.CurrentItem[Fenvolin_Main_Workflow_SignatureFields.EmployeeId].AsLongInt;
						DataSource[Fenvolin_Main_Workflow_SignatureFields.DivisionId].AsLongInt = dataForm.CurrentItem[Fenvolin_Main_Workflow_SignatureFields.DivisionId].AsLongInt;
						DataSource[Fenvolin_Main_Workflow_SignatureFields.RoleId].AsLongInt = dataForm.CurrentItem[Fenvolin_Main_Workflow_SignatureFields.RoleId].AsLongInt;
					}
				}
			}
			finally {
				frm.HideForm();
			}
		}

		/// <summary>
		/// Enabled is recomputed from the current record each time, so checking Signed disables the
		/// picker without further code.
		/// </summary>
		private void actionChooseMember_ActionUpdate(object sender, ActionUpdateEventArgs e) {
			// The action is disabled while DataSource is null, and also whenever Signed is true,
			// so a signed signature keeps its signer.
			e.Action.Enabled = DataSource != null && !DataSource[Fenvolin_Main_Workflow_SignatureFields.Signed].AsBoolean;
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing) {
			// components holds actionList1 as well as the designer parts, so disposing it also
			// releases the action list and its handlers.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Root is 510 wide and 353 high. Row one is lcEmployee (379) next to the button column
		/// (131; lcE4 21 high above the button's 33). Row two is lcDivision (263) next to lcRole
		/// (247). Heights sum as 54 + 54 + 77 for groupSigned + 168 for lcComment = 353.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignatureEditForm));
			this.lookupEmployee = new Zenvidex.Fenvolin.Main.EmployeeLookupCtrl();
			this.lcEmployee = new DevExpress.XtraLayout.LayoutControlItem();
			this.btnChooseMember = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lookupDivision = new Zenvidex.Fenvolin.Main.DivisionLookupCtrl();
			this.lcDivision = new DevExpress.XtraLayout.LayoutControlItem();
			this.lookupRole = new Zenvidex.Fenvolin.Main.RoleLookupCtrl();
			this.lcRole = new DevExpress.XtraLayout.LayoutControlItem();
			this.checkSigned = new Zenvidex.Fenvolin.Forms.CheckEditCtrl();
			this.lcSigned = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtDateSigned = new Zenvidex.Fenvolin.Forms.DateEditCtrl();
			this.lcDateSigned = new DevExpress.XtraLayout.LayoutControlItem();
			this.groupSigned = new DevExpress.XtraLayout.LayoutControlGroup();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.txtComment = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
			this.lcComment = new DevExpress.XtraLayout.LayoutControlItem();
			this.actionList1 = new Zenvidex.Fenvolin.Forms.ActionList();
			this.actionChooseMember = new Zenvidex.Fenvolin.Forms.Action();
			this.lcE4 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcEmployee)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcDivision)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcRole)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcSigned)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcDateSigned)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupSigned)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcComment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcE4)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.txtComment);
			this.layoutControl.Controls.Add(this.txtDateSigned);
			this.layoutControl.Controls.Add(this.checkSigned);
			this.layoutControl.Controls.Add(this.lookupRole);
			this.layoutControl.Controls.Add(this.lookupDivision);
			this.layoutControl.Controls.Add(this.btnChooseMember);
			this.layoutControl.Controls.Add(this.lookupEmployee);
			resources.ApplyResources(this.layoutControl, "layoutControl");
			// 
			// Root
			// 
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcEmployee,
            this.layoutControlItem1,
            this.lcDivision,
            this.lcRole,
            this.groupSigned,
            this.lcComment,
            this.lcE4});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			this.Root.Size = new System.Drawing.Size(510, 353);
			resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
			// 
			// lookupEmployee
			// 
			this.lookupEmployee.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lookupEmployee, "lookupEmployee");
			this.lookupEmployee.MinimumSize = new System.Drawing.Size(0, 23);
			this.lookupEmployee.Name = "lookupEmployee";
			this.lookupEmployee.ReadOnly = true;
			// 
			// lcEmployee
			// 
			this.lcEmployee.Control = this.lookupEmployee;
			resources.ApplyResources(this.lcEmployee, "lcEmployee");
			this.lcEmployee.Location = new System.Drawing.Point(0, 0);
			this.lcEmployee.MaxSize = new System.Drawing.Size(0, 54);
			this.lcEmployee.MinSize = new System.Drawing.Size(31, 54);
			this.lcEmployee.Name = "lcEmployee";
			this.lcEmployee.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.lcEmployee.Size = new System.Drawing.Size(379, 54);
			this.lcEmployee.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lcEmployee.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lcEmployee.TextLocation = DevExpress.Utils.Locations.Left;
			this.lcEmployee.TextSize = new System.Drawing.Size(62, 20);
			this.lcEmployee.TextToControlDistance = 0;
			// 
			// btnChooseMember
			// 
			resources.ApplyResources(this.btnChooseMember, "btnChooseMember");
			this.btnChooseMember.Name = "btnChooseMember";
			this.btnChooseMember.StyleController = this.layoutControl;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.btnChooseMember;
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
			this.layoutControlItem1.Location = new System.Drawing.Point(379, 21);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlItem1.Size = new System.Drawing.Size(131, 33);
			this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextToControlDistance = 0;
			this.layoutControlItem1.TextVisible = false;
			// 
			// lookupDivision
			// 
			this.lookupDivision.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lookupDivision, "lookupDivision");
			this.lookupDivision.MinimumSize = new System.Drawing.Size(0, 23);
			this.lookupDivision.Name = "lookupDivision";
			this.lookupDivision.ReadOnly = true;
			// 
			// lcDivision
			// 
			this.lcDivision.Control = this.lookupDivision;
			resources.ApplyResources(this.lcDivision, "lcDivision");
			this.lcDivision.Location = new System.Drawing.Point(0, 54);
			this.lcDivision.MaxSize = new System.Drawing.Size(0, 54);
			this.lcDivision.MinSize = new System.Drawing.Size(31, 54);
			this.lcDivision.Name = "lcDivision";
			this.lcDivision.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.lcDivision.Size = new System.Drawing.Size(263, 54);
			this.lcDivision.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lcDivision.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lcDivision.TextLocation = DevExpress.Utils.Locations.Left;
			this.lcDivision.TextSize = new System.Drawing.Size(62, 20);
			this.lcDivision.TextToControlDistance = 0;
			// 
			// lookupRole
			// 
			this.lookupRole.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lookupRole, "lookupRole");
			this.lookupRole.MinimumSize = new System.Drawing.Size(0, 23);
			this.lookupRole.Name = "lookupRole";
			this.lookupRole.ReadOnly = true;
			// 
			// lcRole
			// 
			this.lcRole.Control = this.lookupRole;
			resources.ApplyResources(this.lcRole, "lcRole");
			this.lcRole.Location = new System.Drawing.Point(263, 54);
			this.lcRole.MaxSize = new System.Drawing.Size(0, 54);
			this.lcRole.MinSize = new System.Drawing.Size(31, 54);
			this.lcRole.Name = "lcRole";
			this.lcRole.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.lcRole.Size = new System.Drawing.Size(247, 54);
			this.lcRole.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lcRole.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lcRole.TextLocation = DevExpress.Utils.Locations.Left;
			this.lcRole.TextSize = new System.Drawing.Size(62, 20);
			this.lcRole.TextToControlDistance = 0;
			// 
			// checkSigned
			// 
			this.checkSigned.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.checkSigned, "checkSigned");
			this.checkSigned.MinimumSize = new System.Drawing.Size(0, 22);
			this.checkSigned.Name = "checkSigned";
			this.checkSigned.ReadOnly = false;
			// 
			// lcSigned
			// 
			this.lcSigned.Control = this.checkSigned;
			resources.ApplyResources(this.lcSigned, "lcSigned");
			this.lcSigned.Location = new System.Drawing.Point(0, 20);
			this.lcSigned.Name = "lcSigned";
			this.lcSigned.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.lcSigned.Size = new System.Drawing.Size(161, 33);
			this.lcSigned.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lcSigned.TextSize = new System.Drawing.Size(0, 0);
			this.lcSigned.TextToControlDistance = 0;
			this.lcSigned.TextVisible = false;
			// 
			// txtDateSigned
			// 
			this.txtDateSigned.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.txtDateSigned, "txtDateSigned");
			this.txtDateSigned.MinimumSize = new System.Drawing.Size(0, 22);
			this.txtDateSigned.Name = "txtDateSigned";
			this.txtDateSigned.ReadOnly = false;
			// 
			// lcDateSigned
			// 
			this.lcDateSigned.Control = this.txtDateSigned;
			resources.ApplyResources(this.lcDateSigned, "lcDateSigned");
			this.lcDateSigned.Location = new System.Drawing.Point(161, 0);
			this.lcDateSigned.MaxSize = new System.Drawing.Size(0, 53);
			this.lcDateSigned.MinSize = new System.Drawing.Size(31, 53);
			this.lcDateSigned.Name = "lcDateSigned";
			this.lcDateSigned.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.lcDateSigned.Size = new System.Drawing.Size(343, 53);
			this.lcDateSigned.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lcDateSigned.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lcDateSigned.TextLocation = DevExpress.Utils.Locations.Left;
			this.lcDateSigned.TextSize = new System.Drawing.Size(62, 20);
			this.lcDateSigned.TextToControlDistance = 0;
			// 
			// groupSigned
			// 
			resources.ApplyResources(this.groupSigned, "groupSigned");
			this.groupSigned.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcSigned,
            this.lcDateSigned,
            this.emptySpaceItem1});
			this.groupSigned.Location = new System.Drawing.Point(0, 108);
			this.groupSigned.Name = "groupSigned";
			this.groupSigned.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.groupSigned.Size = new System.Drawing.Size(510, 77);
			this.groupSigned.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			// 
			// emptySpaceItem1
			// 
			resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.emptySpaceItem1.Size = new System.Drawing.Size(161, 20);
			this.emptySpaceItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// txtComment
			// 
			this.txtComment.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.txtComment, "txtComment");
			this.txtComment.MinimumSize = new System.Drawing.Size(0, 22);
			this.txtComment.Name = "txtComment";
			this.txtComment.ReadOnly = false;
			// 
			// lcComment
			// 
			this.lcComment.Control = this.txtComment;
			resources.ApplyResources(this.lcComment, "lcComment");
			this.lcComment.Location = new System.Drawing.Point(0, 185);
			this.lcComment.Name = "lcComment";
			this.lcComment.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.lcComment.Size = new System.Drawing.Size(510, 168);
			this.lcComment.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lcComment.TextLocation = DevExpress.Utils.Locations.Left;
			this.lcComment.TextSize = new System.Drawing.Size(62, 20);
			this.lcComment.TextToControlDistance = 0;
			// 
			// actionList1
			// 
			this.actionList1.ImageList = null;
			this.actionList1.Items.AddRange(new object[] {
            this.actionChooseMember});
			this.actionList1.Parent = this;
			// 
			// actionChooseMember
			// 
			this.actionChooseMember.LinkedControls.Add(this.btnChooseMember);
			resources.ApplyResources(this.actionChooseMember, "actionChooseMember");
			this.actionChooseMember.ActionUpdate += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionUpdateEventArgs>(this.actionChooseMember_ActionUpdate);
			this.actionChooseMember.ActionExecute += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionExecuteEventArgs>(this.actionChooseMember_ActionExecute);
			// 
			// lcE4
			// 
			resources.ApplyResources(this.lcE4, "lcE4");
			this.lcE4.Location = new System.Drawing.Point(379, 0);
			this.lcE4.Name = "lcE4";
			this.lcE4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lcE4.Size = new System.Drawing.Size(131, 21);
			this.lcE4.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lcE4.TextSize = new System.Drawing.Size(0, 0);
			// 
			// SignatureEditForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.Name = "SignatureEditForm";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcEmployee)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcDivision)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcRole)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcSigned)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcDateSigned)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupSigned)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcComment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcE4)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
