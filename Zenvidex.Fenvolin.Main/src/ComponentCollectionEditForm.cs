/*
 * A detail form lays out text and lookup editors inside the inherited layout control and binds
 * each one to a property of the record in DataSource. InitializeComponent builds the controls and
 * the layout groups. The constructor that takes the application then overwrites the two group
 * captions. BindControls runs the base binding first and then attaches every editor to its
 * matching property of the cast record.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// Summary description for ComponentCollectionEditForm.
	/// </summary>
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ComponentCollections")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ComponentCollections32")]
	[DetailForm()]
	[Caption("Fenvolin_Main_ComponentCollectionEditForm_CollectionProperties")]
	public class ComponentCollectionEditForm : BaseEditForm
	{
		/// <summary>
		/// Dispose disposes this container, but InitializeComponent never assigns it, so it stays
		/// null and the null check there is what keeps disposal from failing.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Status shares the third layout row with the link type: nomenclature fills row one at
		/// height 78, and notation and name take row two at 79, so link type and status start at y
		/// 157 and the comment editor starts at y 238.
		/// </summary>
		private StatusLookupCtrl lookupStatus;
		private TextEditCtrl txtName;
		private TextEditCtrl txtNotation;
		private LayoutControlItem layoutControlItem1;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlItem layoutControlItem4;
		private TextEditCtrl txtLockDate;
		private EmployeeLookupCtrl lookupLocker;
		private MemoEditCtrl txtComment;
		private LayoutControlItem layoutControlItem8;
		private LayoutControlItem layoutControlItem5;
		/// <summary>
		/// Holds the locker lookup at y 0 and the lock date at y 79 inside a 231-pixel-high group
		/// starting at y 605, and the second constructor replaces the caption that resources gave
		/// it.
		/// </summary>
		private LayoutControlGroup lockerLayoutControlGroup;
		private LayoutControlItem layoutControlItem6;
		private LayoutControlItem layoutControlItem7;
		private LinkTypeLookupCtrl lookupLinkType;
		private LayoutControlItem layoutControlItem9;
		private NomenclatureLookupCtrl lookupNomenclature;
		private LayoutControlItem layoutControlItem10;
		/// <summary>
		/// Starts at x 441, right of the 431-wide locker group and the 10-wide spacer, so 441 plus
		/// its 490 width matches the 931-pixel root width.
		/// </summary>
		private LayoutControlGroup creatorLayoutControlGroup;
		private SimpleSeparator simpleSeparator1;
		private EmptySpaceItem emptySpaceItem1;
		private TextEditCtrl createDateTextEditCtrl;
		private EmployeeLookupCtrl creatorLookupCtrl;
		private LayoutControlItem layoutControlItem3;
		private LayoutControlItem layoutControlItem11;

		public ComponentCollectionEditForm()
		{
			// This constructor only builds the layout, so the two group captions keep the text
			// applied from resources.
			InitializeComponent();
		}


		/// <summary>
		/// The application goes to the base constructor, which runs before InitializeComponent
		/// creates any editor or group.
		/// </summary>
		public ComponentCollectionEditForm(IExtensibleApplication app) : base (app)
		{
			InitializeComponent();

			// The groups are created inside InitializeComponent, so these assignments must follow
			// that call or they would throw NullReferenceException.
			lockerLayoutControlGroup.Text = (string)(Translate)"Locker";
			creatorLayoutControlGroup.Text = (string)(Translate)"Creator";

		}
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call frees the component container; a call with disposing
			// false goes straight to the base.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentCollectionEditForm));
			this.txtNotation = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtName = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtComment = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtLockDate = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.lockerLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lookupLocker = new EmployeeLookupCtrl();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lookupStatus = new StatusLookupCtrl();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lookupLinkType = new LinkTypeLookupCtrl();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lookupNomenclature = new NomenclatureLookupCtrl();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.creatorLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.creatorLookupCtrl = new EmployeeLookupCtrl();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			this.createDateTextEditCtrl = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lockerLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.creatorLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.createDateTextEditCtrl);
			this.layoutControl.Controls.Add(this.creatorLookupCtrl);
			this.layoutControl.Controls.Add(this.lookupNomenclature);
			this.layoutControl.Controls.Add(this.txtLockDate);
			this.layoutControl.Controls.Add(this.lookupLocker);
			this.layoutControl.Controls.Add(this.txtComment);
			this.layoutControl.Controls.Add(this.lookupStatus);
			this.layoutControl.Controls.Add(this.txtName);
			this.layoutControl.Controls.Add(this.txtNotation);
			this.layoutControl.Controls.Add(this.lookupLinkType);
			this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1938, 672, 800, 1159);
			resources.ApplyResources(this.layoutControl, "layoutControl");
			// 
			// Root
			// 
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.lockerLayoutControlGroup,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.creatorLayoutControlGroup,
            this.emptySpaceItem1,
            this.layoutControlItem8});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			this.Root.Size = new System.Drawing.Size(931, 836);
			// 
			// designSaveLayout
			// 
			resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
			// 
			// txtNotation
			// 
			this.txtNotation.BackColor = System.Drawing.Color.Transparent;
			this.txtNotation.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.txtNotation.ErrorText = "";
			resources.ApplyResources(this.txtNotation, "txtNotation");
			this.txtNotation.Name = "txtNotation";
			this.txtNotation.ReadOnly = false;
			this.txtNotation.Value = null;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.txtNotation;
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 78);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 79);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(195, 79);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(449, 79);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(191, 25);
			// 
			// txtName
			// 
			this.txtName.BackColor = System.Drawing.Color.Transparent;
			this.txtName.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.txtName.ErrorText = "";
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			this.txtName.ReadOnly = false;
			this.txtName.Value = null;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.txtName;
			resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
			this.layoutControlItem2.Location = new System.Drawing.Point(449, 78);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 79);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(195, 79);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(482, 79);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(191, 25);
			// 
			// txtComment
			// 
			this.txtComment.BackColor = System.Drawing.Color.Transparent;
			this.txtComment.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.txtComment.ErrorText = "";
			resources.ApplyResources(this.txtComment, "txtComment");
			this.txtComment.Name = "txtComment";
			this.txtComment.ReadOnly = false;
			this.txtComment.Value = null;
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.txtComment;
			resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
			this.layoutControlItem8.Location = new System.Drawing.Point(0, 238);
			this.layoutControlItem8.MinSize = new System.Drawing.Size(110, 44);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(931, 367);
			this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem8.TextSize = new System.Drawing.Size(191, 25);
			// 
			// layoutControlItem5
			// 
			resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(166, 51);
			this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// txtLockDate
			// 
			this.txtLockDate.BackColor = System.Drawing.Color.Transparent;
			this.txtLockDate.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.txtLockDate.ErrorText = "";
			resources.ApplyResources(this.txtLockDate, "txtLockDate");
			this.txtLockDate.Name = "txtLockDate";
			this.txtLockDate.ReadOnly = false;
			this.txtLockDate.Value = null;
			// 
			// lockerLayoutControlGroup
			// 
			resources.ApplyResources(this.lockerLayoutControlGroup, "lockerLayoutControlGroup");
			this.lockerLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem6});
			this.lockerLayoutControlGroup.Location = new System.Drawing.Point(0, 605);
			this.lockerLayoutControlGroup.Name = "lockerLayoutControlGroup";
			this.lockerLayoutControlGroup.Size = new System.Drawing.Size(431, 231);
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.lookupLocker;
			resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
			this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 79);
			this.layoutControlItem7.MinSize = new System.Drawing.Size(195, 79);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(405, 79);
			this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem7.TextSize = new System.Drawing.Size(191, 25);
			// 
			// lookupLocker
			// 
			this.lookupLocker.BackColor = System.Drawing.Color.Transparent;
			this.lookupLocker.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.lookupLocker.ErrorText = "";
			resources.ApplyResources(this.lookupLocker, "lookupLocker");
			this.lookupLocker.Name = "lookupLocker";
			this.lookupLocker.ReadOnly = true;
			this.lookupLocker.Value = ((long)(0));
			this.lookupLocker.VirtualMappingName = "";
			this.lookupLocker.VirtualMode = false;
			this.lookupLocker.VirtualModeCaption = "";
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.txtLockDate;
			resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 79);
			this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 84);
			this.layoutControlItem6.MinSize = new System.Drawing.Size(195, 84);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(405, 84);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem6.TextSize = new System.Drawing.Size(191, 25);
			// 
			// lookupStatus
			// 
			this.lookupStatus.BackColor = System.Drawing.Color.Transparent;
			this.lookupStatus.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.lookupStatus.ErrorText = "";
			resources.ApplyResources(this.lookupStatus, "lookupStatus");
			this.lookupStatus.Name = "lookupStatus";
			this.lookupStatus.ReadOnly = true;
			this.lookupStatus.Value = ((long)(0));
			this.lookupStatus.VirtualMappingName = "";
			this.lookupStatus.VirtualMode = false;
			this.lookupStatus.VirtualModeCaption = "";
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.lookupStatus;
			resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
			this.layoutControlItem4.Location = new System.Drawing.Point(449, 157);
			this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 81);
			this.layoutControlItem4.MinSize = new System.Drawing.Size(195, 81);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(482, 81);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem4.TextSize = new System.Drawing.Size(191, 25);
			// 
			// lookupLinkType
			// 
			this.lookupLinkType.BackColor = System.Drawing.Color.Transparent;
			this.lookupLinkType.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.lookupLinkType.ErrorText = "";
			resources.ApplyResources(this.lookupLinkType, "lookupLinkType");
			this.lookupLinkType.Name = "lookupLinkType";
			this.lookupLinkType.ReadOnly = true;
			this.lookupLinkType.Value = ((long)(0));
			this.lookupLinkType.VirtualMappingName = "";
			this.lookupLinkType.VirtualMode = false;
			this.lookupLinkType.VirtualModeCaption = "";
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.lookupLinkType;
			resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
			this.layoutControlItem9.Location = new System.Drawing.Point(0, 157);
			this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 81);
			this.layoutControlItem9.MinSize = new System.Drawing.Size(195, 81);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(449, 81);
			this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem9.TextSize = new System.Drawing.Size(191, 25);
			// 
			// lookupNomenclature
			// 
			this.lookupNomenclature.BackColor = System.Drawing.Color.Transparent;
			this.lookupNomenclature.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.lookupNomenclature.ErrorText = "";
			resources.ApplyResources(this.lookupNomenclature, "lookupNomenclature");
			this.lookupNomenclature.Name = "lookupNomenclature";
			this.lookupNomenclature.ReadOnly = true;
			this.lookupNomenclature.Value = ((long)(0));
			this.lookupNomenclature.VirtualMappingName = "";
			this.lookupNomenclature.VirtualMode = false;
			this.lookupNomenclature.VirtualModeCaption = "";
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.lookupNomenclature;
			resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
			this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 78);
			this.layoutControlItem10.MinSize = new System.Drawing.Size(195, 78);
			this.layoutControlItem10.Name = "lookupNomenclature";
			this.layoutControlItem10.Size = new System.Drawing.Size(931, 78);
			this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem10.TextSize = new System.Drawing.Size(191, 25);
			// 
			// creatorLayoutControlGroup
			// 
			this.creatorLayoutControlGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
			this.creatorLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleSeparator1,
            this.layoutControlItem3,
            this.layoutControlItem11});
			this.creatorLayoutControlGroup.Location = new System.Drawing.Point(441, 605);
			this.creatorLayoutControlGroup.Name = "creatorLayoutControlGroup";
			this.creatorLayoutControlGroup.Size = new System.Drawing.Size(490, 231);
			resources.ApplyResources(this.creatorLayoutControlGroup, "creatorLayoutControlGroup");
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.AllowHotTrack = false;
			this.simpleSeparator1.Location = new System.Drawing.Point(0, 161);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new System.Drawing.Size(464, 2);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.creatorLookupCtrl;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 80);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(195, 80);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(464, 80);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(191, 25);
			// 
			// creatorLookupCtrl
			// 
			this.creatorLookupCtrl.BackColor = System.Drawing.Color.Transparent;
			this.creatorLookupCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.creatorLookupCtrl.ErrorText = "";
			resources.ApplyResources(this.creatorLookupCtrl, "creatorLookupCtrl");
			this.creatorLookupCtrl.Name = "creatorLookupCtrl";
			this.creatorLookupCtrl.ReadOnly = true;
			this.creatorLookupCtrl.Value = ((long)(0));
			this.creatorLookupCtrl.VirtualMappingName = "";
			this.creatorLookupCtrl.VirtualMode = false;
			this.creatorLookupCtrl.VirtualModeCaption = "";
			// 
			// layoutControlItem11
			// 
			this.layoutControlItem11.Control = this.createDateTextEditCtrl;
			this.layoutControlItem11.Location = new System.Drawing.Point(0, 80);
			this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 81);
			this.layoutControlItem11.MinSize = new System.Drawing.Size(195, 81);
			this.layoutControlItem11.Name = "layoutControlItem11";
			this.layoutControlItem11.Size = new System.Drawing.Size(464, 81);
			this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem11.TextSize = new System.Drawing.Size(191, 25);
			// 
			// createDateTextEditCtrl
			// 
			this.createDateTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
			this.createDateTextEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
			this.createDateTextEditCtrl.ErrorText = "";
			resources.ApplyResources(this.createDateTextEditCtrl, "createDateTextEditCtrl");
			this.createDateTextEditCtrl.Name = "createDateTextEditCtrl";
			this.createDateTextEditCtrl.ReadOnly = false;
			this.createDateTextEditCtrl.Value = null;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(431, 605);
			this.emptySpaceItem1.MaxSize = new System.Drawing.Size(10, 0);
			this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(10, 231);
			this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// ComponentCollectionEditForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.Name = "ComponentCollectionEditForm";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lockerLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.creatorLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void BindControls()
		{
			// The base binding runs before the cast, so for a null or wrong-typed DataSource the
			// base has already run when this method fails.
			base.BindControls();
			// The cast throws InvalidCastException for any other record type, while a null
			// DataSource passes the cast and fails at the first Bind call.
			BaseComponentCollection currentBC = (BaseComponentCollection)DataSource;
			
			// Binding controls

			txtNotation.Bind(currentBC.Notation);
			txtName.Bind(currentBC.Name);
			txtComment.Bind(currentBC.Comment);

			// The designer sets all lookups to read-only with a starting Value of 0, so binding
			// supplies the shown IDs.
			lookupStatus.Bind(currentBC.StatusID);

			lookupLocker.Bind(currentBC.LockerID);
			// The lock date and the locker lookup are bound together because they are the two
			// items of the locker group.
			txtLockDate.Bind(currentBC.LockDate);

			lookupLinkType.Bind(currentBC.LinkTypeID);
			lookupNomenclature.Bind(currentBC.NomenclatureID);

			// These two editors fill the creator group, placed to the right of the locker group
			// past a 10-pixel spacer.
			creatorLookupCtrl.Bind(currentBC.CreatorID);
			// Unlike the creator lookup, the creation date editor is built with ReadOnly false and
			// a null starting Value, so binding is what fills it.
			createDateTextEditCtrl.Bind(currentBC.CreateDate);
		}
	}
}
