/*
 * Provides the dialog that edits one workflow status. The constructors build the layout with three
 * editors: notation at the top, UID below it, then a multi-line name and trailing empty space.
 * BindControls then ties each editor to the matching property of the Status object held in
 * DataSource.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

#endregion

namespace Zenvidex.Fenvolin.Main
{
  [DetailForm, Caption("Fenvolin_Main_DocflowStateEditForm_WorkflowStateProperties"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Status"), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Status32")]
  public class StatusEditForm : BaseEditForm
  {
    private IContainer components;
    private MemoEditCtrl txtName;
    private TextEditCtrl txtNotation;
    private DevExpress.XtraLayout.LayoutControlItem lcNotation;
    private DevExpress.XtraLayout.LayoutControlItem lcName;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private TextEditCtrl txtUID;
    private DevExpress.XtraLayout.LayoutControlItem lcUID;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatusEditForm()
    {
      this.InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatusEditForm(IExtensibleApplication app) : base(app)
    {
      this.InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void BindControls()
    {
      base.BindControls();
      // The cast throws InvalidCastException when DataSource holds anything but a Status, so this
      // dialog must only be opened for status objects.
      Status dataSource = (Status) this.DataSource;
      this.txtNotation.Bind(dataSource.Notation);
      this.txtName.Bind(dataSource.Name);
      this.txtUID.Bind(dataSource.UID);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The BeginInit and EndInit calls, together with SuspendLayout and ResumeLayout, defer layout
    /// work. Sizes and positions are applied once at the end rather than after each property set.
    /// The layoutControl, Root and designSaveLayout members are inherited from the base form.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(StatusEditForm));
      this.txtNotation = new TextEditCtrl();
      this.lcNotation = new DevExpress.XtraLayout.LayoutControlItem();
      this.txtName = new MemoEditCtrl();
      this.lcName = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.txtUID = new TextEditCtrl();
      this.lcUID = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControl.BeginInit();
      this.layoutControl.SuspendLayout();
      ((ISupportInitialize) this.Root).BeginInit();
      ((ISupportInitialize) this.lcNotation).BeginInit();
      ((ISupportInitialize) this.lcName).BeginInit();
      ((ISupportInitialize) this.emptySpaceItem1).BeginInit();
      ((ISupportInitialize) this.lcUID).BeginInit();
      base.SuspendLayout();
      this.layoutControl.Controls.Add(this.txtUID);
      this.layoutControl.Controls.Add(this.txtName);
      this.layoutControl.Controls.Add(this.txtNotation);
      resources.ApplyResources(this.layoutControl, "layoutControl");
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lcNotation, this.lcName, this.emptySpaceItem1, this.lcUID });
      ((DevExpress.XtraLayout.LayoutGroup) this.Root).OptionsItemText.TextToControlDistance = 0;
      this.Root.Size = new Size(0x192, 220);
      resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
      resources.ApplyResources(this.txtNotation, "txtNotation");
      this.txtNotation.BackColor = Color.Transparent;
      this.txtNotation.ErrorText = "";
      this.txtNotation.MinimumSize = new Size(0, 0x16);
      this.txtNotation.Name = "txtNotation";
      this.txtNotation.ReadOnly = false;
      this.txtNotation.Value = null;
      this.lcNotation.Control = this.txtNotation;
      resources.ApplyResources(this.lcNotation, "lcNotation");
      this.lcNotation.Location = new Point(0, 0);
      this.lcNotation.MaxSize = new Size(0, 0x2c);
      this.lcNotation.MinSize = new Size(110, 0x2c);
      this.lcNotation.Name = "lcNotation";
      this.lcNotation.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.lcNotation.Size = new Size(0x192, 0x2c);
      this.lcNotation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcNotation.TextLocation = DevExpress.Utils.Locations.Left;
      this.lcNotation.TextSize = new Size(0x30, 20);
      this.lcNotation.TextToControlDistance = 0;
      resources.ApplyResources(this.txtName, "txtName");
      this.txtName.BackColor = Color.Transparent;
      this.txtName.ErrorText = "";
      this.txtName.MinimumSize = new Size(0, 0x16);
      this.txtName.Name = "txtName";
      this.txtName.ReadOnly = false;
      this.txtName.Value = null;
      this.lcName.Control = this.txtName;
      resources.ApplyResources(this.lcName, "lcName");
      this.lcName.Location = new Point(0, 0x61);
      this.lcName.MinSize = new Size(110, 0x2c);
      this.lcName.Name = "lcName";
      this.lcName.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.lcName.Size = new Size(0x192, 110);
      this.lcName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcName.TextLocation = DevExpress.Utils.Locations.Left;
      this.lcName.TextSize = new Size(0x30, 20);
      this.lcName.TextToControlDistance = 0;
      resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
      this.emptySpaceItem1.Location = new Point(0, 0xcf);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new Size(0x192, 13);
      this.emptySpaceItem1.TextSize = new Size(0, 0);
      this.txtUID.BackColor = Color.Transparent;
      this.txtUID.ErrorText = "";
      resources.ApplyResources(this.txtUID, "txtUID");
      this.txtUID.MinimumSize = new Size(0, 0x16);
      this.txtUID.Name = "txtUID";
      this.txtUID.ReadOnly = false;
      this.txtUID.Value = null;
      this.lcUID.Control = this.txtUID;
      resources.ApplyResources(this.lcUID, "lcUID");
      this.lcUID.Location = new Point(0, 0x2c);
      this.lcUID.MaxSize = new Size(0, 0x35);
      this.lcUID.MinSize = new Size(0x3b, 0x35);
      this.lcUID.Name = "lcUID";
      this.lcUID.Size = new Size(0x192, 0x35);
      this.lcUID.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcUID.TextLocation = DevExpress.Utils.Locations.Left;
      this.lcUID.TextSize = new Size(0x30, 20);
      this.lcUID.TextToControlDistance = 0;
      base.Appearance.BackColor = Color.Transparent;
      base.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this, "$this");
      base.Name = "StatusEditForm";
      this.layoutControl.EndInit();
      this.layoutControl.ResumeLayout(false);
      ((ISupportInitialize) this.Root).EndInit();
      ((ISupportInitialize) this.lcNotation).EndInit();
      ((ISupportInitialize) this.lcName).EndInit();
      ((ISupportInitialize) this.emptySpaceItem1).EndInit();
      ((ISupportInitialize) this.lcUID).EndInit();
      base.ResumeLayout(false);
    }
  }
}
