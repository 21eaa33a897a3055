namespace Zenvidex.Fenvolin.Main
{
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Zenvidex.Fenvolin.Data;
  using Zenvidex.Fenvolin.Base;
  using Zenvidex.Fenvolin.Forms;
  using DevExpress.XtraLayout;
  using DevExpress.Utils;
  using System.ComponentModel;
  using System.Drawing;
  using System.IO;

  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LabourResource32")]
  [Caption("Fenvolin_Main_LabourResourceEditForm_LabourResourceProperties")]
  [DetailForm]
  [FixHiDpiLayout]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LabourResource")]
  public class LabourResourceEditForm : BaseEditForm
  {
    private IContainer components;
    private LinkTypeLookupCtrl linkTypeLookupCtrl;
    private LayoutControlItem layoutControlItem1;
    private NumberEditCtrl standardHoursNumberEditCtrl;
    private EmployeeLookupCtrl employeeLookupCtrl;
    private LayoutControlItem layoutControlItem3;
    private LayoutControlItem layoutControlItem4;
    private DateEditCtrl startDateEditCtrl;
    private LayoutControlItem layoutControlItem6;
    private DateEditCtrl finishDateEditCtrl;
    private LayoutControlItem layoutControlItem7;
    private MemoEditCtrl commentMemoEditCtrl1;
    private LayoutControlItem layoutControlItem2;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public LabourResourceEditForm()
    {
      this.InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public LabourResourceEditForm(IExtensibleApplication app)
      : base(app)
    {
      this.InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void BindControls()
    {
      BaseLabourResource dataSource = (BaseLabourResource) this.DataSource;
      this.linkTypeLookupCtrl.Bind((Property) dataSource.LinkTypeID);
      this.employeeLookupCtrl.Bind((Property) dataSource.EmployeeID);
      this.standardHoursNumberEditCtrl.Bind((Property) dataSource.StandardHours);
      this.startDateEditCtrl.Bind((Property) dataSource.StartDate);
      this.startDateEditCtrl.Mask.EditMask = "yyyy-MM-dd";
      this.startDateEditCtrl.Mask.UseMaskAsDisplayFormat = true;
      this.finishDateEditCtrl.Bind((Property) dataSource.FinishDate);
      this.finishDateEditCtrl.Mask.EditMask = "yyyy-MM-dd";
      this.finishDateEditCtrl.Mask.UseMaskAsDisplayFormat = true;
      this.commentMemoEditCtrl1.Bind((Property) dataSource.Comment);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (LabourResourceEditForm));
      this.standardHoursNumberEditCtrl = new NumberEditCtrl();
      this.startDateEditCtrl = new DateEditCtrl();
      this.finishDateEditCtrl = new DateEditCtrl();
      this.employeeLookupCtrl = new EmployeeLookupCtrl();
      this.linkTypeLookupCtrl = new LinkTypeLookupCtrl();
      this.layoutControlItem1 = new LayoutControlItem();
      this.layoutControlItem3 = new LayoutControlItem();
      this.layoutControlItem4 = new LayoutControlItem();
      this.layoutControlItem7 = new LayoutControlItem();
      this.layoutControlItem6 = new LayoutControlItem();
      this.commentMemoEditCtrl1 = new MemoEditCtrl();
      this.layoutControlItem2 = new LayoutControlItem();
      ((ISupportInitialize) this.layoutControl).BeginInit();
      ((Control) this.layoutControl).SuspendLayout();
      ((ISupportInitialize) this.Root).BeginInit();
      ((ISupportInitialize) this.layoutControlItem1).BeginInit();
      ((ISupportInitialize) this.layoutControlItem3).BeginInit();
      ((ISupportInitialize) this.layoutControlItem4).BeginInit();
      ((ISupportInitialize) this.layoutControlItem7).BeginInit();
      ((ISupportInitialize) this.layoutControlItem6).BeginInit();
      ((ISupportInitialize) this.layoutControlItem2).BeginInit();
      ((Control) this).SuspendLayout();
      ((Control) this.layoutControl).Controls.Add((Control) this.commentMemoEditCtrl1);
      ((Control) this.layoutControl).Controls.Add((Control) this.finishDateEditCtrl);
      ((Control) this.layoutControl).Controls.Add((Control) this.startDateEditCtrl);
      ((Control) this.layoutControl).Controls.Add((Control) this.standardHoursNumberEditCtrl);
      ((Control) this.layoutControl).Controls.Add((Control) this.employeeLookupCtrl);
      ((Control) this.layoutControl).Controls.Add((Control) this.linkTypeLookupCtrl);
      ((Control) this.layoutControl).Size = new Size(482, 256);
      this.Root.Items.AddRange(new BaseLayoutItem[6]{ this.layoutControlItem1, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem6, this.layoutControlItem2, this.layoutControlItem7});
      this.Root.OptionsItemText.TextToControlDistance = 0;
      this.Root.Size = new Size(482, 256);
      this.designSaveLayout.Stream = (Stream) componentResourceManager.GetObject("design.Layout");
      ((Control) this.standardHoursNumberEditCtrl).BackColor = Color.Transparent;
      ((Control) this.standardHoursNumberEditCtrl).Location = new Point(6, 126);
      ((Control) this.standardHoursNumberEditCtrl).MinimumSize = new Size(0, 22);
      ((Control) this.standardHoursNumberEditCtrl).Name = "standardHoursNumberEditCtrl";
      this.standardHoursNumberEditCtrl.ReadOnly = false;
      ((Control) this.standardHoursNumberEditCtrl).Size = new Size(471, 22);
      ((Control) this.standardHoursNumberEditCtrl).TabIndex = 7;
      ((Control) this.startDateEditCtrl).BackColor = Color.Transparent;
      ((Control) this.startDateEditCtrl).Location = new Point(6, 176);
      ((Control) this.startDateEditCtrl).MinimumSize = new Size(0, 22);
      ((Control) this.startDateEditCtrl).Name = "startDateEditCtrl";
      this.startDateEditCtrl.ReadOnly = false;
      ((Control) this.startDateEditCtrl).Size = new Size(230, 22);
      ((Control) this.startDateEditCtrl).TabIndex = 9;
      ((Control) this.finishDateEditCtrl).BackColor = Color.Transparent;
      ((Control) this.finishDateEditCtrl).Location = new Point(247, 176);
      ((Control) this.finishDateEditCtrl).MinimumSize = new Size(0, 22);
      ((Control) this.finishDateEditCtrl).Name = "finishDateEditCtrl";
      this.finishDateEditCtrl.ReadOnly = false;
      ((Control) this.finishDateEditCtrl).Size = new Size(230, 22);
      ((Control) this.finishDateEditCtrl).TabIndex = 10;
      ((Control) this.employeeLookupCtrl).BackColor = Color.Transparent;
      ((Control) this.employeeLookupCtrl).Location = new Point(6, 76);
      ((Control) this.employeeLookupCtrl).MinimumSize = new Size(0, 23);
      ((Control) this.employeeLookupCtrl).Name = "employeeLookupCtrl";
      this.employeeLookupCtrl.ReadOnly = true;
      ((Control) this.employeeLookupCtrl).Size = new Size(471, 23);
      ((Control) this.employeeLookupCtrl).TabIndex = 6;
      ((Control) this.linkTypeLookupCtrl).BackColor = Color.Transparent;
      ((Control) this.linkTypeLookupCtrl).Location = new Point(6, 26);
      ((Control) this.linkTypeLookupCtrl).MinimumSize = new Size(0, 23);
      ((Control) this.linkTypeLookupCtrl).Name = "linkTypeLookupCtrl";
      this.linkTypeLookupCtrl.ReadOnly = true;
      ((Control) this.linkTypeLookupCtrl).Size = new Size(471, 23);
      ((Control) this.linkTypeLookupCtrl).TabIndex = 4;
      this.layoutControlItem1.Control = (Control) this.linkTypeLookupCtrl;
      this.layoutControlItem1.CustomizationFormText = "linkTypeLookupCtrlItem";
      this.layoutControlItem1.Location = new Point(0, 0);
      this.layoutControlItem1.MaxSize = new Size(0, 50);
      this.layoutControlItem1.MinSize = new Size(124, 50);
      this.layoutControlItem1.Name = "linkTypeLookupCtrlItem";
      this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      this.layoutControlItem1.Size = new Size(482, 50);
      this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
      this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem1.Text = "linkTypeLookupCtrlItem";
      this.layoutControlItem1.TextLocation = Locations.Top;
      this.layoutControlItem1.TextSize = new Size(93, 20);
      this.layoutControlItem1.TextToControlDistance = 0;
      this.layoutControlItem3.Control = (Control) this.employeeLookupCtrl;
      this.layoutControlItem3.CustomizationFormText = "EmployeeLookupCtrlItem";
      this.layoutControlItem3.Location = new Point(0, 50);
      this.layoutControlItem3.MaxSize = new Size(0, 50);
      this.layoutControlItem3.MinSize = new Size(124, 50);
      this.layoutControlItem3.Name = "EmployeeLookupCtrlItem";
      this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      this.layoutControlItem3.Size = new Size(482, 50);
      this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
      this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem3.Text = "EmployeeLookupCtrlItem";
      this.layoutControlItem3.TextLocation = Locations.Top;
      this.layoutControlItem3.TextSize = new Size(93, 20);
      this.layoutControlItem3.TextToControlDistance = 0;
      this.layoutControlItem4.Control = (Control) this.standardHoursNumberEditCtrl;
      this.layoutControlItem4.CustomizationFormText = "StandardHoursNumberEditCtrlItem";
      this.layoutControlItem4.Location = new Point(0, 100);
      this.layoutControlItem4.MaxSize = new Size(0, 50);
      this.layoutControlItem4.MinSize = new Size(124, 50);
      this.layoutControlItem4.Name = "StandardHoursNumberEditCtrlItem";
      this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      this.layoutControlItem4.Size = new Size(482, 50);
      this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
      this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem4.Text = "StandardHoursNumberEditCtrlItem";
      this.layoutControlItem4.TextLocation = Locations.Top;
      this.layoutControlItem4.TextSize = new Size(93, 20);
      this.layoutControlItem4.TextToControlDistance = 0;
      this.layoutControlItem7.Control = (Control) this.finishDateEditCtrl;
      this.layoutControlItem7.CustomizationFormText = "FinishDateEditCtrlItem";
      this.layoutControlItem7.Location = new Point(241, 150);
      this.layoutControlItem7.MaxSize = new Size(0, 53);
      this.layoutControlItem7.MinSize = new Size(31, 53);
      this.layoutControlItem7.Name = "FinishDateEditCtrlItem";
      this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      this.layoutControlItem7.Size = new Size(241, 53);
      this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
      this.layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem7.Text = "FinishDateEditCtrlItem";
      this.layoutControlItem7.TextLocation = Locations.Top;
      this.layoutControlItem7.TextSize = new Size(93, 20);
      this.layoutControlItem7.TextToControlDistance = 0;
      this.layoutControlItem6.Control = (Control) this.startDateEditCtrl;
      this.layoutControlItem6.CustomizationFormText = "StartDateEditCtrlItem";
      this.layoutControlItem6.Location = new Point(0, 150);
      this.layoutControlItem6.MaxSize = new Size(0, 53);
      this.layoutControlItem6.MinSize = new Size(31, 53);
      this.layoutControlItem6.Name = "StartDateEditCtrlItem";
      this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      this.layoutControlItem6.Size = new Size(241, 53);
      this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
      this.layoutControlItem6.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem6.Text = "StartDateEditCtrlItem";
      this.layoutControlItem6.TextLocation = Locations.Top;
      this.layoutControlItem6.TextSize = new Size(93, 20);
      this.layoutControlItem6.TextToControlDistance = 0;
      ((Control) this.commentMemoEditCtrl1).BackColor = Color.Transparent;
      ((Control) this.commentMemoEditCtrl1).Location = new Point(6, 229);
      ((Control) this.commentMemoEditCtrl1).MinimumSize = new Size(0, 22);
      ((Control) this.commentMemoEditCtrl1).Name = "commentMemoEditCtrl1";
      this.commentMemoEditCtrl1.ReadOnly = false;
      ((Control) this.commentMemoEditCtrl1).Size = new Size(471, 22);
      ((Control) this.commentMemoEditCtrl1).TabIndex = 11;
      this.layoutControlItem2.Control = (Control) this.commentMemoEditCtrl1;
      this.layoutControlItem2.CustomizationFormText = "CommentMemoEditCtrlItem";
      this.layoutControlItem2.Location = new Point(0, 203);
      this.layoutControlItem2.MinSize = new Size(31, 53);
      this.layoutControlItem2.Name = "CommentMemoEditCtrlItem";
      this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      this.layoutControlItem2.Size = new Size(482, 53);
      this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
      this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlItem2.Text = "CommentMemoEditCtrlItem";
      this.layoutControlItem2.TextLocation = Locations.Top;
      this.layoutControlItem2.TextSize = new Size(93, 20);
      this.layoutControlItem2.TextToControlDistance = 0;
      this.Appearance.BackColor = Color.Transparent;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      ((Control) this).Name = "LabourResourceEditForm";
      ((Control) this).Size = new Size(482, 256);
      ((ISupportInitialize) this.layoutControl).EndInit();
      ((Control) this.layoutControl).ResumeLayout(false);
      ((ISupportInitialize) this.Root).EndInit();
      ((ISupportInitialize) this.layoutControlItem1).EndInit();
      ((ISupportInitialize) this.layoutControlItem3).EndInit();
      ((ISupportInitialize) this.layoutControlItem4).EndInit();
      ((ISupportInitialize) this.layoutControlItem7).EndInit();
      ((ISupportInitialize) this.layoutControlItem6).EndInit();
      ((ISupportInitialize) this.layoutControlItem2).EndInit();
      ((Control) this).ResumeLayout(false);
    }
  }
}
