/*
 * Edits the properties of one linked file record, using a layout of editors built by
 * InitializeComponent. Both constructors build that layout first and then register the action
 * list. BindControls, which the base form calls, ties each editor to the same-named property of
 * the record in DataSource. The layout makes the file and link type lookups read-only, so only the
 * file type, size, date and active flag can be edited here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;


namespace Zenvidex.Fenvolin.Main;

/// <summary>
/// Detail form whose editors InitializeComponent places in the inherited layoutControl and its Root
/// group, in rows within Root's 409 by 201 area: file lookup at y 0 (51 high), file type and active
/// flag at y 51, size (211 wide) and date (198 wide) side by side at y 95, and link type at y 139,
/// where 139 + 62 = 201.
/// </summary>
[DetailForm]
[Caption("Fenvolin_Main_LinkedFileEditForm_LinkedFileProperties")]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedFile")]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedFile32")]
[FixHiDpiLayout]
public class LinkedFileEditForm : BaseEditForm
{
    /// <summary>
    /// Calls the base's parameterless constructor, so no application is passed on, but the layout
    /// is built the same way.
    /// </summary>
    public LinkedFileEditForm()
    {
        // Must come before components.Add, because InitializeComponent creates both the components
        // container and actionList, and each is null until then.
        InitializeComponent();
        // Registering the action list in components makes Dispose release it together with the
        // form's other components.
        components.Add(actionList);
    }

    public LinkedFileEditForm(IExtensibleApplication app) : base(app)
    {
        InitializeComponent();
        components.Add(actionList);
    }
	
	protected override void BindControls()
	{
		// The base bindings are set up before the editors below are attached to the record's
		// properties.
		base.BindControls();
		// This lookup is bound although it is read-only, so the linked file is shown but cannot be
		// changed in this dialog.
		lookupFile.Bind(DataSource[nameof(LinkedFile.FileID)]);
		// These four editors are created with ReadOnly false, so they are the ones whose edits
		// reach the record through their bindings.
		txtFileType.Bind(DataSource[nameof(LinkedFile.FileType)]);
		txtFileSize.Bind(DataSource[nameof(LinkedFile.FileSize)]);
		txtFileDate.Bind(DataSource[nameof(LinkedFile.FileDate)]);
		chkActive.Bind(DataSource[nameof(LinkedFile.IsActive)]);
		// Keys come from nameof on LinkedFile, so renaming a record property changes or breaks
		// these keys at compile time instead of leaving stale strings.
		lookupLinkType.Bind(DataSource[nameof(LinkedFile.LinkTypeID)]);
	}

	#region Component Designer generated code
	
	///<summary>
	///Required method for Designer support - do not modify
	///the contents of this method with the code editor.
	///</summary>
	private void InitializeComponent() {
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkedFileEditForm));
		txtFileSize = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
		lcFileSize = new DevExpress.XtraLayout.LayoutControlItem();
		txtFileDate = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
		layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
		actionList = new Zenvidex.Fenvolin.Forms.ActionList();
		actionLoadFromFile = new Zenvidex.Fenvolin.Forms.Action();
		actionSaveToFile = new Zenvidex.Fenvolin.Forms.Action();
		chkActive = new Zenvidex.Fenvolin.Forms.CheckEditCtrl();
		layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
		txtFileType = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
		layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
		emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
		emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
		lookupFile = new Zenvidex.Fenvolin.Main.FileLookupCtrl();
		layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
		lookupLinkType = new Zenvidex.Fenvolin.Main.LinkTypeLookupCtrl();
		layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
		((System.ComponentModel.ISupportInitialize)(layoutControl)).BeginInit();
		layoutControl.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(lcFileSize)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
		SuspendLayout();
		// 
		// layoutControl
		// 
		layoutControl.Controls.Add(lookupLinkType);
		layoutControl.Controls.Add(lookupFile);
		layoutControl.Controls.Add(txtFileType);
		layoutControl.Controls.Add(chkActive);
		layoutControl.Controls.Add(txtFileDate);
		layoutControl.Controls.Add(txtFileSize);
		layoutControl.Cursor = System.Windows.Forms.Cursors.Arrow;
		resources.ApplyResources(layoutControl, "layoutControl");
		// 
		// Root
		// 
		Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lcFileSize, layoutControlItem4, layoutControlItem6, layoutControlItem7, emptySpaceItem2, emptySpaceItem4, layoutControlItem1, layoutControlItem2 });
		Root.OptionsItemText.TextToControlDistance = 0;
		Root.Size = new System.Drawing.Size(409, 201);
		// 
		// designSaveLayout
		// 
		resources.ApplyResources(designSaveLayout, "designSaveLayout");
		// 
		// txtFileSize
		// 
		txtFileSize.BackColor = System.Drawing.Color.Transparent;
		resources.ApplyResources(txtFileSize, "txtFileSize");
		txtFileSize.MinimumSize = new System.Drawing.Size(0, 22);
		txtFileSize.Name = "txtFileSize";
		txtFileSize.ReadOnly = false;
		// 
		// lcFileSize
		// 
		lcFileSize.Control = txtFileSize;
		resources.ApplyResources(lcFileSize, "lcFileSize");
		lcFileSize.Location = new System.Drawing.Point(0, 95);
		lcFileSize.MaxSize = new System.Drawing.Size(0, 44);
		lcFileSize.MinSize = new System.Drawing.Size(110, 44);
		lcFileSize.Name = "lcFileSize";
		lcFileSize.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
		lcFileSize.Size = new System.Drawing.Size(211, 44);
		lcFileSize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		lcFileSize.TextLocation = DevExpress.Utils.Locations.Top;
		lcFileSize.TextSize = new System.Drawing.Size(50, 20);
		lcFileSize.TextToControlDistance = 0;
		// 
		// txtFileDate
		// 
		txtFileDate.BackColor = System.Drawing.Color.Transparent;
		resources.ApplyResources(txtFileDate, "txtFileDate");
		txtFileDate.MinimumSize = new System.Drawing.Size(0, 22);
		txtFileDate.Name = "txtFileDate";
		txtFileDate.ReadOnly = false;
		// 
		// layoutControlItem4
		// 
		layoutControlItem4.Control = txtFileDate;
		resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
		layoutControlItem4.Location = new System.Drawing.Point(211, 95);
		layoutControlItem4.MaxSize = new System.Drawing.Size(0, 44);
		layoutControlItem4.MinSize = new System.Drawing.Size(110, 44);
		layoutControlItem4.Name = "layoutControlItem4";
		layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
		layoutControlItem4.Size = new System.Drawing.Size(198, 44);
		layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
		layoutControlItem4.TextSize = new System.Drawing.Size(50, 20);
		layoutControlItem4.TextToControlDistance = 0;
		// 
		// actionList
		// 
		actionList.ImageList = null;
		actionList.Items.AddRange(new object[] { actionLoadFromFile, actionSaveToFile });
		actionList.Parent = this;
		// 
		// actionLoadFromFile
		// 
		resources.ApplyResources(actionLoadFromFile, "actionLoadFromFile");
		// 
		// actionSaveToFile
		// 
		resources.ApplyResources(actionSaveToFile, "actionSaveToFile");
		// 
		// chkActive
		// 
		chkActive.BackColor = System.Drawing.Color.Transparent;
		resources.ApplyResources(chkActive, "chkActive");
		chkActive.MinimumSize = new System.Drawing.Size(0, 22);
		chkActive.Name = "chkActive";
		chkActive.ReadOnly = false;
		// 
		// layoutControlItem6
		// 
		layoutControlItem6.Control = chkActive;
		resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
		layoutControlItem6.Location = new System.Drawing.Point(305, 71);
		layoutControlItem6.MaxSize = new System.Drawing.Size(0, 24);
		layoutControlItem6.MinSize = new System.Drawing.Size(104, 24);
		layoutControlItem6.Name = "layoutControlItem6";
		layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
		layoutControlItem6.Size = new System.Drawing.Size(104, 24);
		layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
		layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
		layoutControlItem6.TextToControlDistance = 0;
		layoutControlItem6.TextVisible = false;
		// 
		// txtFileType
		// 
		txtFileType.BackColor = System.Drawing.Color.Transparent;
		resources.ApplyResources(txtFileType, "txtFileType");
		txtFileType.MinimumSize = new System.Drawing.Size(0, 22);
		txtFileType.Name = "txtFileType";
		txtFileType.ReadOnly = false;
		// 
		// layoutControlItem7
		// 
		layoutControlItem7.Control = txtFileType;
		resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
		layoutControlItem7.Location = new System.Drawing.Point(0, 51);
		layoutControlItem7.MaxSize = new System.Drawing.Size(0, 44);
		layoutControlItem7.MinSize = new System.Drawing.Size(110, 44);
		layoutControlItem7.Name = "layoutControlItem7";
		layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
		layoutControlItem7.Size = new System.Drawing.Size(295, 44);
		layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
		layoutControlItem7.TextSize = new System.Drawing.Size(50, 20);
		layoutControlItem7.TextToControlDistance = 0;
		// 
		// emptySpaceItem2
		// 
		resources.ApplyResources(emptySpaceItem2, "emptySpaceItem2");
		emptySpaceItem2.Location = new System.Drawing.Point(295, 51);
		emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 20);
		emptySpaceItem2.MinSize = new System.Drawing.Size(10, 20);
		emptySpaceItem2.Name = "emptySpaceItem2";
		emptySpaceItem2.Size = new System.Drawing.Size(114, 20);
		emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
		// 
		// emptySpaceItem4
		// 
		resources.ApplyResources(emptySpaceItem4, "emptySpaceItem4");
		emptySpaceItem4.Location = new System.Drawing.Point(295, 71);
		emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 24);
		emptySpaceItem4.MinSize = new System.Drawing.Size(10, 24);
		emptySpaceItem4.Name = "emptySpaceItem4";
		emptySpaceItem4.Size = new System.Drawing.Size(10, 24);
		emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
		// 
		// lookupFile
		// 
		lookupFile.BackColor = System.Drawing.Color.Transparent;
		resources.ApplyResources(lookupFile, "lookupFile");
		lookupFile.MinimumSize = new System.Drawing.Size(0, 23);
		lookupFile.Name = "lookupFile";
		lookupFile.ReadOnly = true;
		// 
		// layoutControlItem1
		// 
		layoutControlItem1.Control = lookupFile;
		resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
		layoutControlItem1.Location = new System.Drawing.Point(0, 0);
		layoutControlItem1.MaxSize = new System.Drawing.Size(0, 51);
		layoutControlItem1.MinSize = new System.Drawing.Size(111, 51);
		layoutControlItem1.Name = "layoutControlItem1";
		layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
		layoutControlItem1.Size = new System.Drawing.Size(409, 51);
		layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
		layoutControlItem1.TextSize = new System.Drawing.Size(50, 20);
		layoutControlItem1.TextToControlDistance = 0;
		// 
		// lookupLinkType
		// 
		lookupLinkType.BackColor = System.Drawing.Color.Transparent;
		resources.ApplyResources(lookupLinkType, "lookupLinkType");
		lookupLinkType.MinimumSize = new System.Drawing.Size(0, 23);
		lookupLinkType.Name = "lookupLinkType";
		lookupLinkType.ReadOnly = true;
		// 
		// layoutControlItem2
		// 
		layoutControlItem2.Control = lookupLinkType;
		resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
		layoutControlItem2.Location = new System.Drawing.Point(0, 139);
		layoutControlItem2.MaxSize = new System.Drawing.Size(0, 62);
		layoutControlItem2.MinSize = new System.Drawing.Size(111, 62);
		layoutControlItem2.Name = "layoutControlItem2";
		layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
		layoutControlItem2.Size = new System.Drawing.Size(409, 62);
		layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
		layoutControlItem2.TextSize = new System.Drawing.Size(50, 20);
		layoutControlItem2.TextToControlDistance = 0;
		// 
		// LinkedFileEditForm
		// 
		Appearance.BackColor = System.Drawing.Color.Transparent;
		Appearance.Options.UseBackColor = true;
		resources.ApplyResources(this, "$this");
		Name = "LinkedFileEditForm";
		((System.ComponentModel.ISupportInitialize)(layoutControl)).EndInit();
		layoutControl.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
		((System.ComponentModel.ISupportInitialize)(lcFileSize)).EndInit();
		((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
		((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
		((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
		ResumeLayout(false);
	}
	
	///<summary>
	///Clean up any resources being used.
	///</summary>
	protected override void Dispose( bool disposing )
	{
		// Components are released only when disposing is true; otherwise the call goes straight to
		// the base.
		if( disposing )
		{
			// The ?. skips disposal when InitializeComponent never assigned components; disposing
			// the container also disposes the actionList added to it in the constructors.
			components?.Dispose();
		}
		// The base call runs whether or not disposing is true.
		base.Dispose( disposing );
	}
	
	/// <summary>
	/// Created by InitializeComponent; in the code shown, only actionList is added to it.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private Zenvidex.Fenvolin.Forms.TextEditCtrl txtFileDate;
	private Zenvidex.Fenvolin.Forms.TextEditCtrl txtFileSize;
	private DevExpress.XtraLayout.LayoutControlItem lcFileSize;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
	/// <summary>
	/// Holds actionLoadFromFile and actionSaveToFile, whose text comes from resources, and has this
	/// form as its Parent.
	/// </summary>
	private Zenvidex.Fenvolin.Forms.ActionList actionList;
	private Zenvidex.Fenvolin.Forms.Action actionSaveToFile;
	private Zenvidex.Fenvolin.Forms.Action actionLoadFromFile;
	private Zenvidex.Fenvolin.Forms.CheckEditCtrl chkActive;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
	private Zenvidex.Fenvolin.Forms.TextEditCtrl txtFileType;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
	private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
	private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
	private FileLookupCtrl lookupFile;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
	private LinkTypeLookupCtrl lookupLinkType;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
	#endregion
	
}
