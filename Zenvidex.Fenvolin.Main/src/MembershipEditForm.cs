/*
 * Shows one membership in a layout form, with the employee on top and a group below holding the
 * worker, the role beside the division, and the comment. Only the comment memo is editable.
 * BindControls ties each control to its DataSource property.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// Edit form for one membership record. Both constructors build the same layout through
	/// InitializeComponent, and BindControls then connects each lookup and the memo to a field of
	/// DataSource. The worker lookup starts with a DivisionId of -1.
	/// </summary>
	[Caption("Fenvolin_Main_Security_EmployeeMembershipProperties")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Worker")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Worker32")]
	[FixHiDpiLayout()]
	[DetailForm()]
	public class MembershipEditForm : BaseEditForm
	{
		/// <summary>
		/// InitializeComponent never assigns this, so Dispose skips it unless other code sets it.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Builds the same controls as the other constructor but passes no application to the base.
		/// </summary>
		public MembershipEditForm()
		{
			InitializeComponent();
		}

		public MembershipEditForm(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
		}

		/// <summary>
		/// components is disposed only on an explicit dispose, but the base is disposed in every
		/// case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The role item sits at x 0 and is 220 wide, and the division item sits at x 220 and is
		/// 231 wide. Together they fill the 451-wide row the worker uses, so the two sit side by
		/// side.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MembershipEditForm));
            this.lookupWorker = new WorkerLookupCtrl();
            this.lcWorker = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupRole = new RoleLookupCtrl();
            this.lcRole = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtWorkerComment = new MemoEditCtrl();
            this.lcWorkerComment = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupEmployee = new EmployeeLookupCtrl();
            this.lcEmployee = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupWorker = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lookupDivision = new DivisionLookupCtrl();
            this.lcDivision = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcWorker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcWorkerComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupWorker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDivision)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.lookupDivision);
            this.layoutControl.Controls.Add(this.lookupEmployee);
            this.layoutControl.Controls.Add(this.txtWorkerComment);
            this.layoutControl.Controls.Add(this.lookupRole);
            this.layoutControl.Controls.Add(this.lookupWorker);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcEmployee,
            this.groupWorker});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(457, 311);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
            // 
            // lookupWorker
            // 
            this.lookupWorker.BackColor = System.Drawing.Color.Transparent;
            this.lookupWorker.DivisionId = ((long)(-1));
            resources.ApplyResources(this.lookupWorker, "lookupWorker");
            this.lookupWorker.MinimumSize = new System.Drawing.Size(0, 23);
            this.lookupWorker.Name = "lookupWorker";
            this.lookupWorker.ReadOnly = true;
            // 
            // lcWorker
            // 
            this.lcWorker.Control = this.lookupWorker;
            resources.ApplyResources(this.lcWorker, "lcWorker");
            this.lcWorker.Location = new System.Drawing.Point(0, 0);
            this.lcWorker.MaxSize = new System.Drawing.Size(0, 54);
            this.lcWorker.MinSize = new System.Drawing.Size(31, 54);
            this.lcWorker.Name = "lcWorker";
            this.lcWorker.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lcWorker.Size = new System.Drawing.Size(451, 54);
            this.lcWorker.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcWorker.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcWorker.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcWorker.TextSize = new System.Drawing.Size(87, 20);
            this.lcWorker.TextToControlDistance = 0;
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
            this.lcRole.Location = new System.Drawing.Point(0, 54);
            this.lcRole.MaxSize = new System.Drawing.Size(0, 54);
            this.lcRole.MinSize = new System.Drawing.Size(31, 54);
            this.lcRole.Name = "lcRole";
            this.lcRole.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lcRole.Size = new System.Drawing.Size(220, 54);
            this.lcRole.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcRole.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcRole.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcRole.TextSize = new System.Drawing.Size(87, 20);
            this.lcRole.TextToControlDistance = 0;
            // 
            // txtWorkerComment
            // 
            this.txtWorkerComment.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.txtWorkerComment, "txtWorkerComment");
            this.txtWorkerComment.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtWorkerComment.Name = "txtWorkerComment";
            this.txtWorkerComment.ReadOnly = false;
            // 
            // lcWorkerComment
            // 
            this.lcWorkerComment.Control = this.txtWorkerComment;
            resources.ApplyResources(this.lcWorkerComment, "lcWorkerComment");
            this.lcWorkerComment.Location = new System.Drawing.Point(0, 108);
            this.lcWorkerComment.Name = "lcWorkerComment";
            this.lcWorkerComment.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lcWorkerComment.Size = new System.Drawing.Size(451, 125);
            this.lcWorkerComment.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcWorkerComment.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcWorkerComment.TextSize = new System.Drawing.Size(87, 20);
            this.lcWorkerComment.TextToControlDistance = 0;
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
            this.lcEmployee.Size = new System.Drawing.Size(457, 54);
            this.lcEmployee.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcEmployee.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcEmployee.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcEmployee.TextSize = new System.Drawing.Size(87, 20);
            this.lcEmployee.TextToControlDistance = 0;
            // 
            // groupWorker
            // 
            resources.ApplyResources(this.groupWorker, "groupWorker");
            this.groupWorker.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcWorker,
            this.lcRole,
            this.lcWorkerComment,
            this.lcDivision});
            this.groupWorker.Location = new System.Drawing.Point(0, 54);
            this.groupWorker.Name = "groupWorker";
            this.groupWorker.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.groupWorker.Size = new System.Drawing.Size(457, 257);
            this.groupWorker.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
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
            this.lcDivision.Location = new System.Drawing.Point(220, 54);
            this.lcDivision.MaxSize = new System.Drawing.Size(0, 54);
            this.lcDivision.MinSize = new System.Drawing.Size(31, 54);
            this.lcDivision.Name = "lcDivision";
            this.lcDivision.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lcDivision.Size = new System.Drawing.Size(231, 54);
            this.lcDivision.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcDivision.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcDivision.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcDivision.TextSize = new System.Drawing.Size(87, 20);
            this.lcDivision.TextToControlDistance = 0;
            // 
            // MembershipEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Name = "MembershipEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcWorker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcWorkerComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupWorker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDivision)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// The five bound names match the five columns MembersGridForm adds, so the edit form and
		/// the grid show the same fields of a membership.
		/// </summary>
		protected override void BindControls()
		{
			// The base binding runs before the five controls are bound to their properties.
			base.BindControls();
			lookupEmployee.Bind(DataSource["EmployeeID"]);
			lookupWorker.Bind(DataSource["WorkerID"]);
			lookupRole.Bind(DataSource["RoleID"]);
			lookupDivision.Bind(DataSource["DivisionID"]);
			txtWorkerComment.Bind(DataSource["WorkerComment"]);
		}

		/// <summary>
		/// This is the only control field that is protected, so a derived form can reach the worker
		/// lookup.
		/// </summary>
		protected WorkerLookupCtrl lookupWorker;
		private LayoutControlItem lcWorker;
		private MemoEditCtrl txtWorkerComment;
		private RoleLookupCtrl lookupRole;
		private LayoutControlItem lcRole;
		private LayoutControlItem lcWorkerComment;
		private EmployeeLookupCtrl lookupEmployee;
		private LayoutControlItem lcEmployee;
		private LayoutControlGroup groupWorker;
		private DivisionLookupCtrl lookupDivision;
		private LayoutControlItem lcDivision;
	}
}
