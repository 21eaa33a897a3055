/*
 * Dialog that edits a staff member's name, role and comment, each control placed in a layout item
 * and stacked in one column. The constructors run InitializeComponent to create the controls, and
 * BindControls later ties each control to its property of DataSource. The controls must exist
 * before binding runs.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
  /// <summary>
  /// Dialog for one staff record, built by InitializeComponent from a text box, a role lookup and a
  /// memo box, each held in a layout item of the inherited layout control. The items sit at y 0, 53
  /// and 107, so the fixed 53- and 54-pixel heights of the first two place the memo box directly
  /// below them, where it takes the remaining 136 pixels. Both constructors build the controls
  /// first, and BindControls depends on that.
  /// </summary>
  [DetailForm]
  [FixHiDpiLayout]
  [CaptionAttribute("Fenvolin_Main_Security_WorkerProperties")]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Worker"),
    LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Worker32")]
  public class StaffEditForm : BaseEditForm
  {
    private System.ComponentModel.IContainer components = null;
    private TextEditCtrl txtName;
    private DevExpress.XtraLayout.LayoutControlItem lcName;
    private RoleLookupCtrl lookupRole;
    private DevExpress.XtraLayout.LayoutControlItem lcRole;
    private MemoEditCtrl txtComment;
    private DevExpress.XtraLayout.LayoutControlItem lcComment;

    /// <summary>
    /// Builds the controls without passing an application to the base form.
    /// </summary>
    public StaffEditForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The base form receives app before InitializeComponent creates the controls.
    /// </summary>
    public StaffEditForm(IExtensibleApplication app)
      : base(app)
    {
      InitializeComponent();
    }

    protected override void BindControls()
    {
      // The base binding runs first, then each control is bound to its own property. Note that the
      // comment box binds to Comments, not Comment.
      base.BindControls();
      this.txtName.Bind(DataSource[OP.General.UserName]);
      this.lookupRole.Bind(DataSource[OP.Security.StaffRole]);
      this.txtComment.Bind(DataSource[OP.General.Comments]);
    }

    /// <summary>
    /// The designer container is disposed only when managed resources are being released, then the
    /// base class disposes the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The null check covers the case where no designer component was ever created.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffEditForm));
      this.txtName = new TextEditCtrl();
      this.lcName = new DevExpress.XtraLayout.LayoutControlItem();
      this.lookupRole = new RoleLookupCtrl();
      this.lcRole = new DevExpress.XtraLayout.LayoutControlItem();
      this.txtComment = new MemoEditCtrl();
      this.lcComment = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcRole)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcComment)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl
      // 
      this.layoutControl.Controls.Add(this.txtComment);
      this.layoutControl.Controls.Add(this.lookupRole);
      this.layoutControl.Controls.Add(this.txtName);
      // 
      // Root
      // 
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                this.lcName,
                this.lcRole,
                this.lcComment});
      this.Root.OptionsItemText.TextToControlDistance = 0;
      resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
      // 
      // txtName
      // 
      this.txtName.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.txtName, "txtName");
      this.txtName.MinimumSize = new System.Drawing.Size(0, 22);
      this.txtName.Name = "txtName";
      this.txtName.ReadOnly = false;
      // 
      // lcName
      // 
      this.lcName.Control = this.txtName;
      resources.ApplyResources(this.lcName, "lcName");
      this.lcName.Location = new System.Drawing.Point(0, 0);
      this.lcName.MaxSize = new System.Drawing.Size(0, 53);
      this.lcName.MinSize = new System.Drawing.Size(31, 53);
      this.lcName.Name = "lcName";
      this.lcName.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      this.lcName.Size = new System.Drawing.Size(429, 53);
      this.lcName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcName.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcName.TextLocation = DevExpress.Utils.Locations.Left;
      this.lcName.TextSize = new System.Drawing.Size(52, 20);
      this.lcName.TextToControlDistance = 0;
      // 
      // lookupRole
      // 
      this.lookupRole.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.lookupRole, "lookupRole");
      this.lookupRole.MinimumSize = new System.Drawing.Size(0, 23);
      this.lookupRole.Name = "lookupRole";
      this.lookupRole.ReadOnly = false;
      // 
      // lcRole
      // 
      this.lcRole.Control = this.lookupRole;
      resources.ApplyResources(this.lcRole, "lcRole");
      this.lcRole.Location = new System.Drawing.Point(0, 53);
      this.lcRole.MaxSize = new System.Drawing.Size(0, 54);
      this.lcRole.MinSize = new System.Drawing.Size(31, 54);
      this.lcRole.Name = "lcRole";
      this.lcRole.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      this.lcRole.Size = new System.Drawing.Size(429, 54);
      this.lcRole.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcRole.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcRole.TextLocation = DevExpress.Utils.Locations.Left;
      this.lcRole.TextSize = new System.Drawing.Size(52, 20);
      this.lcRole.TextToControlDistance = 0;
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
      this.lcComment.Location = new System.Drawing.Point(0, 107);
      this.lcComment.Name = "lcComment";
      this.lcComment.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      this.lcComment.Size = new System.Drawing.Size(429, 136);
      this.lcComment.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcComment.TextLocation = DevExpress.Utils.Locations.Left;
      this.lcComment.TextSize = new System.Drawing.Size(52, 20);
      this.lcComment.TextToControlDistance = 0;
      // 
      // StaffForm
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this, "$this");
      this.Name = "StaffForm";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcRole)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcComment)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
