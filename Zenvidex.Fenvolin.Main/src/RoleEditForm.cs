/*
 * Edits a role's name, identifier and comment on a single detail form. The designer stacks the
 * three editors from top to bottom inside the inherited layout control: the name at height 77, the
 * identifier at 75, and the comment taking the remaining 343. BindControls connects each editor to
 * the matching Role property once the base binding has run.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
  /// <summary>
  /// Detail form for a single role; both constructors build the same editors, which hold no data
  /// until BindControls ties them to the current Role.
  /// </summary>
  [DetailForm]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Role")]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Role32")]
  [Caption("Vogbit_Main_RoleEditForm_RoleProperties")]
  public class RoleEditForm : BaseEditForm
  {
    
    /// <summary>
    /// Parameterless constructor, which creates the controls without an application.
    /// </summary>
    public RoleEditForm()
    {
      InitializeComponent();
    }
    
    /// <summary>
    /// Passes the application to the base constructor before the controls are created, so base
    /// setup finishes first.
    /// </summary>
    public RoleEditForm(IExtensibleApplication app)
      : base(app)
    {
      InitializeComponent();
    }
    
    protected override void Dispose(bool disposing)
    {
      // Releases the component container only on an explicit Dispose call, not from a finalizer,
      // and only when one exists; the base disposal always runs afterwards.
      if ((disposing && (components != null)))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    #region Component Designer generated code
    
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleEditForm));
      this.nameEdit = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
      this.lcName = new DevExpress.XtraLayout.LayoutControlItem();
      this.txtComment = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
      this.lcComment = new DevExpress.XtraLayout.LayoutControlItem();
      this.txtUID = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
      this.lcUID = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcComment)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcUID)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl
      // 
      this.layoutControl.Controls.Add(this.txtComment);
      this.layoutControl.Controls.Add(this.nameEdit);
      this.layoutControl.Controls.Add(this.txtUID);
      // 
      // Root
      // 
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcName,
            this.lcComment,
            this.lcUID});
      this.Root.OptionsItemText.TextToControlDistance = 0;
      // 
      // designSaveLayout
      // 
      resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
      // 
      // nameEdit
      // 
      resources.ApplyResources(this.nameEdit, "nameEdit");
      this.nameEdit.BackColor = System.Drawing.Color.Transparent;
      this.nameEdit.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
      this.nameEdit.ErrorText = "";
      this.nameEdit.Name = "nameEdit";
      this.nameEdit.ReadOnly = false;
      this.nameEdit.Value = null;
      // 
      // lcName
      // 
      this.lcName.Control = this.nameEdit;
      resources.ApplyResources(this.lcName, "lcName");
      this.lcName.Location = new System.Drawing.Point(0, 0);
      this.lcName.MaxSize = new System.Drawing.Size(0, 77);
      this.lcName.MinSize = new System.Drawing.Size(94, 77);
      this.lcName.Name = "lcName";
      this.lcName.Size = new System.Drawing.Size(885, 77);
      this.lcName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcName.TextLocation = DevExpress.Utils.Locations.Top;
      this.lcName.TextSize = new System.Drawing.Size(90, 25);
      // 
      // txtComment
      // 
      resources.ApplyResources(this.txtComment, "txtComment");
      this.txtComment.BackColor = System.Drawing.Color.Transparent;
      this.txtComment.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
      this.txtComment.ErrorText = "";
      this.txtComment.Name = "txtComment";
      this.txtComment.ReadOnly = false;
      this.txtComment.Value = null;
      // 
      // lcComment
      // 
      this.lcComment.Control = this.txtComment;
      resources.ApplyResources(this.lcComment, "lcComment");
      this.lcComment.Location = new System.Drawing.Point(0, 152);
      this.lcComment.MinSize = new System.Drawing.Size(110, 44);
      this.lcComment.Name = "lcComment";
      this.lcComment.Size = new System.Drawing.Size(885, 343);
      this.lcComment.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcComment.TextLocation = DevExpress.Utils.Locations.Top;
      this.lcComment.TextSize = new System.Drawing.Size(90, 25);
      // 
      // txtUID
      // 
      this.txtUID.BackColor = System.Drawing.Color.Transparent;
      this.txtUID.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
      this.txtUID.ErrorText = "";
      resources.ApplyResources(this.txtUID, "txtUID");
      this.txtUID.Name = "txtUID";
      this.txtUID.ReadOnly = false;
      this.txtUID.Value = null;
      // 
      // lcUID
      // 
      this.lcUID.Control = this.txtUID;
      resources.ApplyResources(this.lcUID, "lcUID");
      this.lcUID.Location = new System.Drawing.Point(0, 77);
      this.lcUID.MaxSize = new System.Drawing.Size(0, 75);
      this.lcUID.MinSize = new System.Drawing.Size(94, 75);
      this.lcUID.Name = "lcUID";
      this.lcUID.Size = new System.Drawing.Size(885, 75);
      this.lcUID.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcUID.TextLocation = DevExpress.Utils.Locations.Top;
      this.lcUID.TextSize = new System.Drawing.Size(90, 25);
      // 
      // Appearance
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Options.UseBackColor = true;
      // 
      // RoleEditForm
      // 
      this.Name = "RoleEditForm";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcComment)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcUID)).EndInit();
      this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    private Zenvidex.Fenvolin.Forms.MemoEditCtrl txtComment;
    private Zenvidex.Fenvolin.Forms.TextEditCtrl nameEdit;
    /// <summary>
    /// Each layout item hosts one editor and fixes its position and size inside Root.
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem lcName;
    private DevExpress.XtraLayout.LayoutControlItem lcComment;
    private Zenvidex.Fenvolin.Forms.TextEditCtrl txtUID;
    private DevExpress.XtraLayout.LayoutControlItem lcUID;

    #endregion

    
    /// <summary>
    /// Runs the base binding first and then binds the three editors.
    /// </summary>
    protected override void BindControls()
    {
      // The base binding runs before the cast below reads DataSource.
      base.BindControls();
      // The data source must be a Role; any other type throws InvalidCastException here.
      Role item = ((Role)(this.DataSource));
      // A null DataSource leaves item null, so reading item.Name here throws
      // NullReferenceException before any editor is bound.
      this.nameEdit.Bind(item.Name);
      this.txtComment.Bind(item.Comment);
      this.txtUID.Bind(item.UID);
    }
  }
}
