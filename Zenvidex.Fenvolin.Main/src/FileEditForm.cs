/*
 * Shows a File record's fields in view-mode editors and lets the user load its content from a disk
 * file or save the stored content to one. BindControls ties each editor to a named field of
 * DataSource. Only the constructor that takes an application wires the two actions that run the
 * dialogs to the buttons. Each update handler enables its button only when DataSource is a File,
 * and saving also needs non-null FileData. After a load, the name, date, size and type editors
 * re-read their values, and UpdateFormView resizes the button row for the display DPI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Forms.Controls;
using Action = Zenvidex.Fenvolin.Forms.Action;

namespace Zenvidex.Fenvolin.Main
{
  /// <summary>
  /// Displays a File record in editors set to EditMode.Locked, arranged by a DevExpress layout
  /// control, and moves content between the record's FileData and disk through standard file
  /// dialogs. Every handler reads the record from DataSource at the moment it runs. The constructor
  /// that takes an application adds two actions that carry handlers to actionList, next to the
  /// designer's two, so each button is linked to one action of each kind. InitializeComponent and
  /// the resources set the layout, and UpdateFormView later overrides the button row's sizes after
  /// the base view update.
  /// </summary>
  [DetailForm]
  [FixHiDpiLayout]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "File")]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "File32")]
  [Caption("Fenvolin_Main_FileEditForm_FileProperties")]
	public class FileEditForm : BaseEditForm
	{
		/// <summary>
		/// Created at the start of InitializeComponent, so nothing can be added to it before that
		/// call.
		/// </summary>
		private System.ComponentModel.IContainer components;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private TextEditCtrl txtFileDate;
    private TextEditCtrl txtFileSize;
    private DevExpress.XtraLayout.LayoutControlItem lcFileSize;
    private LinkTypeLookupCtrl lookupLinkType;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private TextEditCtrl txtName;
    private DevExpress.XtraEditors.SimpleButton btnLoadFromFile;
    private DevExpress.XtraEditors.SimpleButton btnSaveToFile;
    private DevExpress.XtraLayout.LayoutControlItem lcLoadFromFile;
    private DevExpress.XtraLayout.EmptySpaceItem LayoutItem3;
    private DevExpress.XtraLayout.LayoutControlItem lcSaveToFile;
    /// <summary>
    /// Holds the designer's two actions and, with the application constructor, two more.
    /// InitializeComponent sets its Parent to this form.
    /// </summary>
    private ActionList actionList;
    /// <summary>
    /// This and actionLoadFromFile are designer actions that get their button link and resource
    /// text in InitializeComponent. The execute and update handlers below are attached only to the
    /// separate actions built in the application constructor.
    /// </summary>
    private Action actionSaveToFile;
    private Action actionLoadFromFile;
    private CheckEditCtrl chkActive;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    private TextEditCtrl txtFileType;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
    private TextEditCtrl txtFilePath;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

    /// <summary>
    /// Builds the layout only and attaches no handlers, so with this constructor the buttons run
    /// nothing from this class.
    /// </summary>
    public FileEditForm()
			: base()
		{
			InitializeComponent();
			// Registering actionList in components makes Dispose release it along with the
			// designer-created components.
			this.components.Add(this.actionList);
		}

    /// <summary>
    /// app goes to the base form. Up to the creation of the two actions, this matches the
    /// parameterless constructor.
    /// </summary>
    public FileEditForm(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
			this.components.Add(this.actionList);

			// These actions carry the execute and update handlers. Their text is copied from the
			// buttons, which receive it from resources in InitializeComponent, so this must run
			// after that call.
			Action loadAction = new Action();
			loadAction.Text = this.btnLoadFromFile.Text;
			loadAction.LinkedControls.Add(this.btnLoadFromFile);
			loadAction.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.actionLoadFromFile_ActionExecute);
			loadAction.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.actionLoadFromFile_ActionUpdate);
			this.actionList.Items.Add(loadAction);

			Action saveAction = new Action();
			saveAction.Text = this.btnSaveToFile.Text;
			saveAction.LinkedControls.Add(this.btnSaveToFile);
			saveAction.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.actionSaveToFile_ActionExecute);
			saveAction.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.actionSaveToFile_ActionUpdate);
			this.actionList.Items.Add(saveAction);
		}

    /// <summary>
    /// Each editor takes its field object from DataSource's indexer and binds to it. Every editor
    /// here was given EditMode.Locked in InitializeComponent.
    /// </summary>
    protected override void BindControls()
    {
      base.BindControls();
      // Binding is by field name. The size, date and type fields shown here are the ones the load
      // action later re-reads.
      this.txtName.Bind(this.DataSource["Name"]);
      this.txtFileType.Bind(this.DataSource["FileType"]);
      this.txtFileSize.Bind(this.DataSource["FileSize"]);
      this.txtFileDate.Bind(this.DataSource["FileDate"]);
      this.chkActive.Bind(this.DataSource["Active"]);
      this.lookupLinkType.Bind(this.DataSource["LinkType"]);
      this.txtFilePath.Bind(this.DataSource["FilePath"]);
    }

    /// <summary>
    /// Replaces the record's stored content through FileData.LoadFromFile with the file chosen in
    /// the dialog, then refreshes four editors from the record.
    /// </summary>
    private void actionLoadFromFile_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			// DataSource can be another record type or null, and the action then does nothing.
			File file = this.DataSource as File;
			if (file == null)
			{
				return;
			}
			// The using block disposes the dialog whether the load succeeds or throws.
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
			// Cancelling the dialog leaves both the record and the editors unchanged.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
        // If LoadFromFile throws, control leaves before the ReadValue calls, so the editors keep
        // showing the old values.
        file.FileData.LoadFromFile(openFileDialog.FileName);
        
        // Only these four editors re-read their values. The active flag, link kind and path keep
        // what they showed before the load.
        this.txtName.ReadValue();
        this.txtFileDate.ReadValue();
        this.txtFileSize.ReadValue();
        this.txtFileType.ReadValue();
      }
			}
		}

		/// <summary>
		/// Load is offered for any File, including one whose FileData holds no content, unlike
		/// save.
		/// </summary>
		private void actionLoadFromFile_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = (this.DataSource is File);
		}

		/// <summary>
		/// Writes the record's stored content to a path chosen in a save dialog. A DataSource that
		/// is not a File makes it return at once.
		/// </summary>
		private void actionSaveToFile_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			File file = this.DataSource as File;
			if (file == null)
			{
				return;
			}
			// The dialog opens with the record's Name as the suggested file name.
			using (SaveFileDialog saveFileDialog = new SaveFileDialog
			{
        FileName = file.Name.AsString
			})
			{
			// Only an OK result writes anything, and no editor is re-read on either path.
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
        // The dialog gets the full chosen path. Because OverwritePrompt keeps its default of true,
        // the dialog asks before an existing file is replaced.
        file.FileData.SaveToFile(saveFileDialog.FileName);
      }
			}
		}

		private void actionSaveToFile_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			IAction action = e.Action;
			File file = this.DataSource as File;
			// The button is disabled when no File is bound or it holds no content, so it cannot
			// start a save of empty FileData.
			action.Enabled = (file != null && !file.FileData.IsNull);
		}

		protected override void UpdateFormView()
		{
			base.UpdateFormView();
			// 26 is the button row height in the designer layout, scaled for the current DPI. A
			// max width of 0 leaves the width free, while the min, max and current heights are all
			// pinned to the scaled value.
			int buttonRowHeight = Display.ScaleToDpi(26);
			this.lcLoadFromFile.MaxSize = new Size(0, buttonRowHeight);
			// MinSize keeps its designer width, 92 here and 77 for the save item, so only the
			// minimum height follows the DPI.
			this.lcLoadFromFile.MinSize = new Size(this.lcLoadFromFile.MinSize.Width, buttonRowHeight);
			// Only the height changes here and the width stays. With the designer layout this
			// gives 138 wide by the scaled height, and the save item then drops from 141 to 138
			// because it copies this size.
			this.lcLoadFromFile.Size = new Size(this.lcLoadFromFile.Size.Width, buttonRowHeight);
			this.lcSaveToFile.MaxSize = new Size(0, buttonRowHeight);
			this.lcSaveToFile.MinSize = new Size(this.lcSaveToFile.MinSize.Width, buttonRowHeight);
			// The save item copies the load item's whole size, width included, so both buttons end
			// up the same size.
			this.lcSaveToFile.Size = this.lcLoadFromFile.Size;
		}

		/// <summary>
		/// base.Dispose runs on both paths. components is released only when disposing is true,
		/// meaning the call came from Dispose() and not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components also holds actionList, so its actions are disposed with the form.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout in rows: name and active flag at 0, type at 44, size and date
		/// side by side at 88, link kind at 132, path at 172, a 10-pixel spacer at 216, the buttons
		/// at 226, and filler from 252 to the 342-pixel bottom.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileEditForm));
      this.txtName = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.txtFileSize = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
      this.lcFileSize = new DevExpress.XtraLayout.LayoutControlItem();
      this.txtFileDate = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.btnLoadFromFile = new DevExpress.XtraEditors.SimpleButton();
      this.btnSaveToFile = new DevExpress.XtraEditors.SimpleButton();
      this.lcLoadFromFile = new DevExpress.XtraLayout.LayoutControlItem();
      this.LayoutItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.lcSaveToFile = new DevExpress.XtraLayout.LayoutControlItem();
      this.actionList = new Zenvidex.Fenvolin.Forms.ActionList();
      this.actionLoadFromFile = new Zenvidex.Fenvolin.Forms.Action();
      this.actionSaveToFile = new Zenvidex.Fenvolin.Forms.Action();
      this.chkActive = new Zenvidex.Fenvolin.Forms.CheckEditCtrl();
      this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.txtFileType = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
      this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.lookupLinkType = new Zenvidex.Fenvolin.Main.LinkTypeLookupCtrl();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.txtFilePath = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
      this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcFileSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLoadFromFile)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.LayoutItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSaveToFile)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl
      // 
      this.layoutControl.Controls.Add(this.txtFilePath);
      this.layoutControl.Controls.Add(this.lookupLinkType);
      this.layoutControl.Controls.Add(this.txtFileType);
      this.layoutControl.Controls.Add(this.chkActive);
      this.layoutControl.Controls.Add(this.btnLoadFromFile);
      this.layoutControl.Controls.Add(this.btnSaveToFile);
      this.layoutControl.Controls.Add(this.txtFileDate);
      this.layoutControl.Controls.Add(this.txtFileSize);
      this.layoutControl.Controls.Add(this.txtName);
      this.layoutControl.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(639, 365, 650, 400);
      resources.ApplyResources(this.layoutControl, "layoutControl");
      // 
      // Root
      // 
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.lcLoadFromFile,
            this.LayoutItem3,
            this.lcSaveToFile,
            this.emptySpaceItem3,
            this.layoutControlItem7,
            this.emptySpaceItem6,
            this.emptySpaceItem5,
            this.layoutControlItem8,
            this.layoutControlItem6,
            this.lcFileSize,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem1});
      this.Root.OptionsItemText.TextToControlDistance = 0;
      this.Root.Size = new System.Drawing.Size(409, 342);
      resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
      // 
      // txtName
      // 
      this.txtName.BackColor = System.Drawing.Color.Transparent;
      this.txtName.EditMode = Zenvidex.Fenvolin.Base.EditMode.Locked;
      this.txtName.ErrorText = "";
      resources.ApplyResources(this.txtName, "txtName");
      this.txtName.Name = "txtName";
      this.txtName.ReadOnly = false;
      this.txtName.Value = null;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.txtName;
      resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 44);
      this.layoutControlItem1.MinSize = new System.Drawing.Size(110, 44);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(305, 44);
      this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 13);
      // 
      // txtFileSize
      // 
      this.txtFileSize.BackColor = System.Drawing.Color.Transparent;
      this.txtFileSize.EditMode = Zenvidex.Fenvolin.Base.EditMode.Locked;
      this.txtFileSize.ErrorText = "";
      resources.ApplyResources(this.txtFileSize, "txtFileSize");
      this.txtFileSize.Name = "txtFileSize";
      this.txtFileSize.ReadOnly = false;
      this.txtFileSize.Value = null;
      // 
      // lcFileSize
      // 
      this.lcFileSize.Control = this.txtFileSize;
      resources.ApplyResources(this.lcFileSize, "lcFileSize");
      this.lcFileSize.Location = new System.Drawing.Point(0, 88);
      this.lcFileSize.MaxSize = new System.Drawing.Size(0, 44);
      this.lcFileSize.MinSize = new System.Drawing.Size(110, 44);
      this.lcFileSize.Name = "lcFileSize";
      this.lcFileSize.Size = new System.Drawing.Size(204, 44);
      this.lcFileSize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcFileSize.TextLocation = DevExpress.Utils.Locations.Top;
      this.lcFileSize.TextSize = new System.Drawing.Size(93, 13);
      // 
      // txtFileDate
      // 
      this.txtFileDate.BackColor = System.Drawing.Color.Transparent;
      this.txtFileDate.EditMode = Zenvidex.Fenvolin.Base.EditMode.Locked;
      this.txtFileDate.ErrorText = "";
      resources.ApplyResources(this.txtFileDate, "txtFileDate");
      this.txtFileDate.Name = "txtFileDate";
      this.txtFileDate.ReadOnly = false;
      this.txtFileDate.Value = null;
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.txtFileDate;
      resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
      this.layoutControlItem4.Location = new System.Drawing.Point(204, 88);
      this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 44);
      this.layoutControlItem4.MinSize = new System.Drawing.Size(110, 44);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(205, 44);
      this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem4.TextSize = new System.Drawing.Size(93, 13);
      // 
      // btnLoadFromFile
      // 
      resources.ApplyResources(this.btnLoadFromFile, "btnLoadFromFile");
      this.btnLoadFromFile.Name = "btnLoadFromFile";
      this.btnLoadFromFile.StyleController = this.layoutControl;
      // 
      // btnSaveToFile
      // 
      resources.ApplyResources(this.btnSaveToFile, "btnSaveToFile");
      this.btnSaveToFile.Name = "btnSaveToFile";
      this.btnSaveToFile.StyleController = this.layoutControl;
      // 
      // lcLoadFromFile
      // 
      this.lcLoadFromFile.Control = this.btnLoadFromFile;
      resources.ApplyResources(this.lcLoadFromFile, "lcLoadFromFile");
      this.lcLoadFromFile.Location = new System.Drawing.Point(104, 226);
      this.lcLoadFromFile.MaxSize = new System.Drawing.Size(0, 26);
      this.lcLoadFromFile.MinSize = new System.Drawing.Size(92, 26);
      this.lcLoadFromFile.Name = "lcLoadFromFile";
      this.lcLoadFromFile.Size = new System.Drawing.Size(138, 26);
      this.lcLoadFromFile.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcLoadFromFile.TextLocation = DevExpress.Utils.Locations.Left;
      this.lcLoadFromFile.TextSize = new System.Drawing.Size(0, 0);
      this.lcLoadFromFile.TextVisible = false;
      // 
      // LayoutItem3
      // 
      this.LayoutItem3.AllowHotTrack = false;
      resources.ApplyResources(this.LayoutItem3, "LayoutItem3");
      this.LayoutItem3.Location = new System.Drawing.Point(0, 226);
      this.LayoutItem3.MinSize = new System.Drawing.Size(104, 24);
      this.LayoutItem3.Name = "LayoutItem3";
      this.LayoutItem3.Size = new System.Drawing.Size(104, 26);
      this.LayoutItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.LayoutItem3.TextSize = new System.Drawing.Size(0, 0);
      // 
      // lcSaveToFile
      // 
      this.lcSaveToFile.Control = this.btnSaveToFile;
      resources.ApplyResources(this.lcSaveToFile, "lcSaveToFile");
      this.lcSaveToFile.Location = new System.Drawing.Point(242, 226);
      this.lcSaveToFile.MaxSize = new System.Drawing.Size(0, 26);
      this.lcSaveToFile.MinSize = new System.Drawing.Size(77, 26);
      this.lcSaveToFile.Name = "lcSaveToFile";
      this.lcSaveToFile.Size = new System.Drawing.Size(141, 26);
      this.lcSaveToFile.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcSaveToFile.TextLocation = DevExpress.Utils.Locations.Left;
      this.lcSaveToFile.TextSize = new System.Drawing.Size(0, 0);
      this.lcSaveToFile.TextVisible = false;
      // 
      // actionList
      // 
      this.actionList.Items.AddRange(new object[] {
            this.actionLoadFromFile,
            this.actionSaveToFile});
      this.actionList.Parent = this;
      // 
      // actionLoadFromFile
      // 
      this.actionLoadFromFile.LinkedControls.Add(this.btnLoadFromFile);
      resources.ApplyResources(this.actionLoadFromFile, "actionLoadFromFile");
      // 
      // actionSaveToFile
      // 
      this.actionSaveToFile.LinkedControls.Add(this.btnSaveToFile);
      resources.ApplyResources(this.actionSaveToFile, "actionSaveToFile");
      // 
      // chkActive
      // 
      this.chkActive.BackColor = System.Drawing.Color.Transparent;
      this.chkActive.EditMode = Zenvidex.Fenvolin.Base.EditMode.Locked;
      this.chkActive.ErrorText = "";
      resources.ApplyResources(this.chkActive, "chkActive");
      this.chkActive.Name = "chkActive";
      this.chkActive.ReadOnly = false;
      this.chkActive.Value = null;
      // 
      // layoutControlItem6
      // 
      this.layoutControlItem6.Control = this.chkActive;
      resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
      this.layoutControlItem6.Location = new System.Drawing.Point(305, 20);
      this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 24);
      this.layoutControlItem6.MinSize = new System.Drawing.Size(104, 24);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new System.Drawing.Size(104, 24);
      this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
      this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem6.TextVisible = false;
      // 
      // emptySpaceItem3
      // 
      this.emptySpaceItem3.AllowHotTrack = false;
      resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
      this.emptySpaceItem3.Location = new System.Drawing.Point(383, 226);
      this.emptySpaceItem3.MaxSize = new System.Drawing.Size(26, 0);
      this.emptySpaceItem3.MinSize = new System.Drawing.Size(26, 24);
      this.emptySpaceItem3.Name = "emptySpaceItem3";
      this.emptySpaceItem3.Size = new System.Drawing.Size(26, 26);
      this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
      // 
      // txtFileType
      // 
      this.txtFileType.BackColor = System.Drawing.Color.Transparent;
      this.txtFileType.EditMode = Zenvidex.Fenvolin.Base.EditMode.Locked;
      this.txtFileType.ErrorText = "";
      resources.ApplyResources(this.txtFileType, "txtFileType");
      this.txtFileType.Name = "txtFileType";
      this.txtFileType.ReadOnly = false;
      this.txtFileType.Value = null;
      // 
      // layoutControlItem7
      // 
      this.layoutControlItem7.Control = this.txtFileType;
      resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
      this.layoutControlItem7.Location = new System.Drawing.Point(0, 44);
      this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 44);
      this.layoutControlItem7.MinSize = new System.Drawing.Size(110, 44);
      this.layoutControlItem7.Name = "layoutControlItem7";
      this.layoutControlItem7.Size = new System.Drawing.Size(409, 44);
      this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem7.TextSize = new System.Drawing.Size(93, 13);
      // 
      // emptySpaceItem6
      // 
      this.emptySpaceItem6.AllowHotTrack = false;
      resources.ApplyResources(this.emptySpaceItem6, "emptySpaceItem6");
      this.emptySpaceItem6.Location = new System.Drawing.Point(0, 252);
      this.emptySpaceItem6.MinSize = new System.Drawing.Size(104, 24);
      this.emptySpaceItem6.Name = "emptySpaceItem6";
      this.emptySpaceItem6.Size = new System.Drawing.Size(409, 90);
      this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
      // 
      // lookupLinkType
      // 
      this.lookupLinkType.BackColor = System.Drawing.Color.Transparent;
      this.lookupLinkType.EditMode = Zenvidex.Fenvolin.Base.EditMode.Locked;
      this.lookupLinkType.ErrorText = "";
      resources.ApplyResources(this.lookupLinkType, "lookupLinkType");
      this.lookupLinkType.Name = "lookupLinkType";
      this.lookupLinkType.ReadOnly = true;
      this.lookupLinkType.Value = ((long)(0));
      this.lookupLinkType.VirtualMappingName = "Key";
      this.lookupLinkType.VirtualMode = false;
      this.lookupLinkType.VirtualModeCaption = "";
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.lookupLinkType;
      resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 132);
      this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 40);
      this.layoutControlItem3.MinSize = new System.Drawing.Size(97, 40);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(409, 40);
      this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem3.TextSize = new System.Drawing.Size(93, 13);
      // 
      // emptySpaceItem5
      // 
      this.emptySpaceItem5.AllowHotTrack = false;
      resources.ApplyResources(this.emptySpaceItem5, "emptySpaceItem5");
      this.emptySpaceItem5.Location = new System.Drawing.Point(0, 216);
      this.emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 10);
      this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 10);
      this.emptySpaceItem5.Name = "emptySpaceItem5";
      this.emptySpaceItem5.Size = new System.Drawing.Size(409, 10);
      this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
      // 
      // txtFilePath
      // 
      this.txtFilePath.BackColor = System.Drawing.Color.Transparent;
      this.txtFilePath.EditMode = Zenvidex.Fenvolin.Base.EditMode.Locked;
      this.txtFilePath.ErrorText = "";
      resources.ApplyResources(this.txtFilePath, "txtFilePath");
      this.txtFilePath.Name = "txtFilePath";
      this.txtFilePath.ReadOnly = false;
      this.txtFilePath.Value = null;
      // 
      // layoutControlItem8
      // 
      this.layoutControlItem8.Control = this.txtFilePath;
      this.layoutControlItem8.Location = new System.Drawing.Point(0, 172);
      this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 44);
      this.layoutControlItem8.MinSize = new System.Drawing.Size(24, 44);
      this.layoutControlItem8.Name = "layoutControlItem8";
      this.layoutControlItem8.Size = new System.Drawing.Size(409, 44);
      this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem8.TextSize = new System.Drawing.Size(93, 13);
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(305, 0);
      this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 20);
      this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 20);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(104, 20);
      this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // FileEditForm
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Options.UseBackColor = true;
      this.Name = "FileEditForm";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcFileSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLoadFromFile)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.LayoutItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSaveToFile)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      this.ResumeLayout(false);

		}
	}
}
