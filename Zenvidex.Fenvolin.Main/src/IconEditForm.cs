/*
 * Edit form for an icon record. BindControls ties the number box and the image editor to the bound
 * icon's Number and Image. Two actions, each linked to a button, load the image from a chosen file
 * or save it to one. Their update handlers turn loading on only when the icon allows editing, and
 * saving only when it has an image. InitializeComponent must run before anything else, since it
 * creates both the component container the constructors hand the action list to and the dialogs
 * the actions open.
 */
namespace Zenvidex.Fenvolin.Main
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    [Caption("Fenvolin_Main_IconEditForm_IconProperties"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Icon"), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Icon32"), FixHiDpiLayout]
    public class IconEditForm : BaseEditForm
    {
        /// <summary>
        /// Both dialogs are created in InitializeComponent and default to the xei extension;
        /// openDlg also shows a read-only check box.
        /// </summary>
        private SaveFileDialog saveDlg;
        private OpenFileDialog openDlg;
        /// <summary>
        /// After BindControls has run, this editor is bound to the icon's Image, and both file
        /// actions read and write through it.
        /// </summary>
        private ImageEditCtrl imgEdit;
        private SimpleButton saveBtn;
        private SimpleButton loadBtn;
        private TextEditCtrl txtNumber;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Holds both actions and has this form as its Parent; each action drives one button
        /// through LinkedControls, and its update handler sets whether that button is enabled.
        /// </summary>
        private Zenvidex.Fenvolin.Forms.ActionList actionList1;
        private Zenvidex.Fenvolin.Forms.Action actionLoadFromFile;
        private Zenvidex.Fenvolin.Forms.Action actionSaveToFile;
        private EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// The constructors add actionList1 to this container, and Dispose(bool) releases the
        /// container only when disposing is true.
        /// </summary>
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IconEditForm()
        {
            this.InitializeComponent();
            // Adding the action list to components lets Dispose below release it with the other
            // components.
            if (this.components == null)
            {
                throw new NotSupportedException();
            }
            this.components.Add(this.actionList1);
        }

        /// <summary>
        /// Passes app to the base edit form, then does the same setup as the parameterless
        /// constructor and also sets the open filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IconEditForm(IExtensibleApplication app) : base(app)
        {
            this.InitializeComponent();
            if (this.components == null)
            {
                throw new NotSupportedException();
            }
            this.components.Add(this.actionList1);
            // Only this constructor sets the open filter, offering xei, icn and ico files; the
            // parameterless one keeps the dialog's default.
            this.openDlg.Filter = "xei (*.*)|*.xei|icn (*.*)|*.icn|ico (*.*)|*.ico";
        }

        /// <summary>
        /// Runs when the load action fires from loadBtn; the chosen file goes into imgEdit rather
        /// than straight into the icon.
        /// </summary>
        private void actionLoadFromFile_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            if (this.openDlg.ShowDialog() == DialogResult.OK)
            {
                // Cancelling the dialog leaves the current image untouched.
                this.imgEdit.LoadFromFile(this.openDlg.FileName);
            }
        }

        /// <summary>
        /// The state is worked out again from whatever data source is bound at the moment of the
        /// update, so it follows rebinding.
        /// </summary>
        private void actionLoadFromFile_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            // With no data source, or an icon whose AllowEdit is false, the load button stays
            // disabled.
            e.Action.Enabled = (base.DataSource != null) && ((Zenvidex.Fenvolin.Data.Icon) base.DataSource).AllowEdit;
        }

        private void actionSaveToFile_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            if (this.saveDlg.ShowDialog() == DialogResult.OK)
            {
                // Writes the editor's current image to the chosen path; because DefaultExt is xei,
                // a name typed without an extension is saved with .xei added.
                this.imgEdit.SaveToFile(this.saveDlg.FileName);
            }
        }

        private void actionSaveToFile_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            // Saving is offered only when an icon is bound and its Image is not null, so there is
            // always something to write.
            e.Action.Enabled = (base.DataSource != null) && !((Zenvidex.Fenvolin.Data.Icon) base.DataSource).Image.IsNull;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void BindControls()
        {
            // The base binding runs first, and then the two controls are bound to fields of the
            // icon.
            base.BindControls();
            // The cast assumes the data source is an Icon; any other type throws
            // InvalidCastException here.
            Zenvidex.Fenvolin.Data.Icon dataSource = (Zenvidex.Fenvolin.Data.Icon) base.DataSource;
            // Both controls are bound to the same icon instance: the image editor to Image and the
            // number box to Number.
            this.imgEdit.Bind(dataSource.Image);
            this.txtNumber.Bind(dataSource.Number);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // On finalizer calls, where disposing is false, the components are skipped and only
            // the base cleanup runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, layout item, dialog and action, places the items in Root, and
        /// links each action to its button and handlers. BeginInit and SuspendLayout come before
        /// the setup, and EndInit and ResumeLayout come after it, so the settings are applied
        /// together instead of one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(IconEditForm));
            this.saveDlg = new SaveFileDialog();
            this.openDlg = new OpenFileDialog();
            this.txtNumber = new TextEditCtrl();
            this.layoutControlItem1 = new LayoutControlItem();
            this.loadBtn = new SimpleButton();
            this.layoutControlItem2 = new LayoutControlItem();
            this.saveBtn = new SimpleButton();
            this.layoutControlItem3 = new LayoutControlItem();
            this.imgEdit = new ImageEditCtrl();
            this.layoutControlItem4 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.actionList1 = new Zenvidex.Fenvolin.Forms.ActionList();
            this.actionLoadFromFile = new Zenvidex.Fenvolin.Forms.Action();
            this.actionSaveToFile = new Zenvidex.Fenvolin.Forms.Action();
            this.emptySpaceItem4 = new EmptySpaceItem();
            this.layoutControl.BeginInit();
            this.layoutControl.SuspendLayout();
            this.Root.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.layoutControlItem4.BeginInit();
            this.emptySpaceItem1.BeginInit();
            this.emptySpaceItem3.BeginInit();
            this.emptySpaceItem2.BeginInit();
            this.emptySpaceItem4.BeginInit();
            base.SuspendLayout();
            this.layoutControl.Controls.Add(this.imgEdit);
            this.layoutControl.Controls.Add(this.saveBtn);
            this.layoutControl.Controls.Add(this.loadBtn);
            this.layoutControl.Controls.Add(this.txtNumber);
            manager.ApplyResources(this.layoutControl, "layoutControl");
            this.Root.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4, this.emptySpaceItem1, this.emptySpaceItem3, this.emptySpaceItem2, this.emptySpaceItem4 });
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new Size(0x2ef, 0x213);
            manager.ApplyResources(this.designSaveLayout, "designSaveLayout");
            this.saveDlg.DefaultExt = "xei";
            this.openDlg.DefaultExt = "xei";
            this.openDlg.ShowReadOnly = true;
            this.txtNumber.BackColor = Color.Transparent;
            this.txtNumber.EditMode = Zenvidex.Fenvolin.Base.EditMode.Undefined;
            this.txtNumber.ErrorText = "";
            manager.ApplyResources(this.txtNumber, "txtNumber");
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.ReadOnly = false;
            this.txtNumber.Value = null;
            this.layoutControlItem1.Control = this.txtNumber;
            this.layoutControlItem1.Location = new Point(0x1e, 0);
            this.layoutControlItem1.MaxSize = new Size(0x0, 0x56);
            this.layoutControlItem1.MinSize = new Size(0x4f, 0x56);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(0x1e9, 0x56);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            manager.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.TextLocation = Locations.Top;
            this.layoutControlItem1.TextSize = new Size(0x4b, 0x19);
            manager.ApplyResources(this.loadBtn, "loadBtn");
            this.loadBtn.Name = "loadBtn";
            this.loadBtn.StyleController = this.layoutControl;
            this.layoutControlItem2.Control = this.loadBtn;
            this.layoutControlItem2.Location = new Point(0x1e, 0x56);
            this.layoutControlItem2.MaxSize = new Size(0x0, 0x36);
            this.layoutControlItem2.MinSize = new Size(0xb3, 0x36);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem2.Size = new Size(0x1e9, 0x36);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            manager.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            manager.ApplyResources(this.saveBtn, "saveBtn");
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.StyleController = this.layoutControl;
            this.layoutControlItem3.Control = this.saveBtn;
            this.layoutControlItem3.Location = new Point(0x1e, 140);
            this.layoutControlItem3.MaxSize = new Size(0x0, 0x36);
            this.layoutControlItem3.MinSize = new Size(0x9a, 0x36);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem3.Size = new Size(0x1e9, 0x36);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            manager.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.imgEdit.BackColor = Color.Transparent;
            this.imgEdit.EditMode = Zenvidex.Fenvolin.Base.EditMode.Undefined;
            this.imgEdit.ErrorText = "";
            manager.ApplyResources(this.imgEdit, "imgEdit");
            this.imgEdit.Name = "imgEdit";
            this.imgEdit.ReadOnly = false;
            this.imgEdit.Value = null;
            this.layoutControlItem4.Control = this.imgEdit;
            this.layoutControlItem4.Location = new Point(0x225, 0);
            this.layoutControlItem4.MinSize = new Size(0x55, 0x39);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem4.Size = new Size(0xca, 0xcd);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            manager.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.TextLocation = Locations.Top;
            this.layoutControlItem4.TextSize = new Size(0x4b, 0x19);
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 0xc2);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem1.Size = new Size(0x225, 11);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new Point(0x207, 0);
            this.emptySpaceItem3.MaxSize = new Size(30, 0);
            this.emptySpaceItem3.MinSize = new Size(30, 30);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem3.Size = new Size(30, 0xc2);
            this.emptySpaceItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new Size(0, 0);
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(0, 0);
            this.emptySpaceItem2.MaxSize = new Size(30, 0);
            this.emptySpaceItem2.MinSize = new Size(30, 30);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem2.Size = new Size(30, 0xc2);
            this.emptySpaceItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            this.actionList1.Items.AddRange(new object[] { this.actionLoadFromFile, this.actionSaveToFile });
            this.actionList1.Parent = this;
            this.actionLoadFromFile.LinkedControls.Add(this.loadBtn);
            this.actionLoadFromFile.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.actionLoadFromFile_ActionUpdate);
            this.actionLoadFromFile.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.actionLoadFromFile_ActionExecute);
            manager.ApplyResources(this.actionLoadFromFile, "actionLoadFromFile");
            this.actionSaveToFile.LinkedControls.Add(this.saveBtn);
            this.actionSaveToFile.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.actionSaveToFile_ActionUpdate);
            this.actionSaveToFile.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.actionSaveToFile_ActionExecute);
            manager.ApplyResources(this.actionSaveToFile, "actionSaveToFile");
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new Point(0, 0xcd);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem4.Size = new Size(0x2ef, 0x146);
            this.emptySpaceItem4.TextSize = new Size(0, 0);
            base.Appearance.BackColor = Color.Transparent;
            base.Appearance.Options.UseBackColor = true;
            this.Name = "IconEditForm";
            manager.ApplyResources(this, "$this");
            this.layoutControl.EndInit();
            this.layoutControl.ResumeLayout(false);
            this.Root.EndInit();
            this.layoutControlItem1.EndInit();
            this.layoutControlItem2.EndInit();
            this.layoutControlItem3.EndInit();
            this.layoutControlItem4.EndInit();
            this.emptySpaceItem1.EndInit();
            this.emptySpaceItem3.EndInit();
            this.emptySpaceItem2.EndInit();
            this.emptySpaceItem4.EndInit();
            base.ResumeLayout(false);
        }
    }
}
