/*
 * Edits a TranslationCoefficient in which the source and target measures are shown read-only and
 * only the coefficient can be changed. The constructor builds the layout, and BindControls later
 * ties each control to its property on DataSource.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.ComponentModel;
using System.Drawing;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace Zenvidex.Fenvolin.Main;

[DetailForm]
[Caption("Fenvolin_Main_MeasureConvertingDlg_MeasureConverting")]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "TransitionCoefficient")]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "TransitionCoefficient32")]
[FixHiDpiLayout]
public class MeasureConvertingEditForm : BaseEditForm
{
	private IContainer components = null;

	private NumberEditCtrl coefficientNumberEditCtrl;

	private MeasureLookupCtrl measureToLookupCtrl;

	private MeasureLookupCtrl measureInLookupCtrl;

	private LayoutControlItem layoutControlItem1;

	private LayoutControlItem layoutControlItem2;

	private LayoutControlItem layoutControlItem3;

	private EmptySpaceItem emptySpaceItem1;

	private EmptySpaceItem emptySpaceItem2;

	public MeasureConvertingEditForm(IExtensibleApplication app)
		: base(app)
	{
		InitializeComponent();
	}

	protected override void BindControls()
	{
		// The cast throws if DataSource holds any other type.
		TranslationCoefficient coeffClassInst = (TranslationCoefficient)DataSource;
		((BaseEditCtrl)measureInLookupCtrl).Bind((Property)coeffClassInst.SourceMeasureID);
		((BaseLookupEditCtrl)measureInLookupCtrl).FormParams["WithMultiMeasureItem"].AsLongInt = -1L;
		((BaseEditCtrl)measureToLookupCtrl).Bind((Property)coeffClassInst.TargetMeasureID);
		((BaseEditCtrl)coefficientNumberEditCtrl).Bind((Property)coeffClassInst.Coefficient);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The form has three 44-pixel rows at y 0, 44 and 88. The coefficient row is 319 wide and sits
	/// beside a 110-wide empty item, which makes 429 in all. A 12-high filler at 132 brings the
	/// total height to 144, matching Root.Size.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MeasureConvertingEditForm));
		measureInLookupCtrl = new MeasureLookupCtrl();
		layoutControlItem1 = new LayoutControlItem();
		measureToLookupCtrl = new MeasureLookupCtrl();
		layoutControlItem2 = new LayoutControlItem();
		coefficientNumberEditCtrl = new NumberEditCtrl();
		layoutControlItem3 = new LayoutControlItem();
		emptySpaceItem1 = new EmptySpaceItem();
		emptySpaceItem2 = new EmptySpaceItem();
		((ISupportInitialize)layoutControl).BeginInit();
		layoutControl.SuspendLayout();
		((ISupportInitialize)Root).BeginInit();
		((ISupportInitialize)layoutControlItem1).BeginInit();
		((ISupportInitialize)layoutControlItem2).BeginInit();
		((ISupportInitialize)layoutControlItem3).BeginInit();
		((ISupportInitialize)emptySpaceItem1).BeginInit();
		((ISupportInitialize)emptySpaceItem2).BeginInit();
		SuspendLayout();
		layoutControl.Controls.Add(coefficientNumberEditCtrl);
		layoutControl.Controls.Add(measureToLookupCtrl);
		layoutControl.Controls.Add(measureInLookupCtrl);
		resources.ApplyResources(layoutControl, "layoutControl");
		Root.Items.AddRange(new BaseLayoutItem[5] { layoutControlItem1, layoutControlItem2, layoutControlItem3, emptySpaceItem1, emptySpaceItem2 });
		Root.OptionsItemText.TextToControlDistance = 0;
		Root.Size = new Size(429, 144);
		resources.ApplyResources(designSaveLayout, "designSaveLayout");
		resources.ApplyResources(measureInLookupCtrl, "measureInLookupCtrl");
		measureInLookupCtrl.BackColor = Color.Transparent;
		measureInLookupCtrl.Name = "measureInLookupCtrl";
		((BaseEditCtrl)measureInLookupCtrl).ReadOnly = true;
		layoutControlItem1.Control = measureInLookupCtrl;
		layoutControlItem1.Location = new Point(0, 0);
		layoutControlItem1.MaxSize = new Size(0, 44);
		layoutControlItem1.MinSize = new Size(110, 44);
		layoutControlItem1.Name = "layoutControlItem1";
		layoutControlItem1.Padding = new Padding(2);
		layoutControlItem1.Size = new Size(429, 44);
		layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
		layoutControlItem1.Spacing = new Padding(0);
		resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
		layoutControlItem1.TextLocation = Locations.Left;
		layoutControlItem1.TextSize = new Size(54, 20);
		layoutControlItem1.TextToControlDistance = 0;
		layoutControlItem1.TextVisible = true;
		resources.ApplyResources(measureToLookupCtrl, "measureToLookupCtrl");
		measureToLookupCtrl.BackColor = Color.Transparent;
		measureToLookupCtrl.Name = "measureToLookupCtrl";
		((BaseEditCtrl)measureToLookupCtrl).ReadOnly = true;
		layoutControlItem2.Control = measureToLookupCtrl;
		layoutControlItem2.Location = new Point(0, 44);
		layoutControlItem2.MaxSize = new Size(0, 44);
		layoutControlItem2.MinSize = new Size(110, 44);
		layoutControlItem2.Name = "layoutControlItem2";
		layoutControlItem2.Padding = new Padding(2);
		layoutControlItem2.Size = new Size(429, 44);
		layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
		layoutControlItem2.Spacing = new Padding(0);
		resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
		layoutControlItem2.TextLocation = Locations.Left;
		layoutControlItem2.TextSize = new Size(54, 20);
		layoutControlItem2.TextToControlDistance = 0;
		layoutControlItem2.TextVisible = true;
		resources.ApplyResources(coefficientNumberEditCtrl, "coefficientNumberEditCtrl");
		coefficientNumberEditCtrl.BackColor = Color.Transparent;
		coefficientNumberEditCtrl.Name = "coefficientNumberEditCtrl";
		((BaseEditCtrl)coefficientNumberEditCtrl).ReadOnly = false;
		layoutControlItem3.Control = coefficientNumberEditCtrl;
		layoutControlItem3.Location = new Point(0, 88);
		layoutControlItem3.MaxSize = new Size(0, 44);
		layoutControlItem3.MinSize = new Size(110, 44);
		layoutControlItem3.Name = "layoutControlItem3";
		layoutControlItem3.Padding = new Padding(2);
		layoutControlItem3.Size = new Size(319, 44);
		layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
		layoutControlItem3.Spacing = new Padding(0);
		resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
		layoutControlItem3.TextLocation = Locations.Left;
		layoutControlItem3.TextSize = new Size(54, 20);
		layoutControlItem3.TextToControlDistance = 0;
		layoutControlItem3.TextVisible = true;
		emptySpaceItem1.Location = new Point(319, 88);
		emptySpaceItem1.MinSize = new Size(110, 30);
		emptySpaceItem1.Name = "emptySpaceItem1";
		emptySpaceItem1.Padding = new Padding(2);
		emptySpaceItem1.Size = new Size(110, 44);
		emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
		emptySpaceItem1.Spacing = new Padding(0);
		resources.ApplyResources(emptySpaceItem1, "emptySpaceItem1");
		emptySpaceItem1.TextSize = new Size(0, 0);
		emptySpaceItem2.Location = new Point(0, 132);
		emptySpaceItem2.Name = "emptySpaceItem2";
		emptySpaceItem2.Padding = new Padding(5);
		emptySpaceItem2.Size = new Size(429, 12);
		emptySpaceItem2.Spacing = new Padding(0);
		resources.ApplyResources(emptySpaceItem2, "emptySpaceItem2");
		emptySpaceItem2.TextSize = new Size(0, 0);
		Appearance.BackColor = Color.Transparent;
		Appearance.Options.UseBackColor = true;
		resources.ApplyResources(this, "$this");
		Name = "MeasureConvertingEditForm";
		((ISupportInitialize)layoutControl).EndInit();
		layoutControl.ResumeLayout(false);
		((ISupportInitialize)Root).EndInit();
		((ISupportInitialize)layoutControlItem1).EndInit();
		((ISupportInitialize)layoutControlItem2).EndInit();
		((ISupportInitialize)layoutControlItem3).EndInit();
		((ISupportInitialize)emptySpaceItem1).EndInit();
		((ISupportInitialize)emptySpaceItem2).EndInit();
		ResumeLayout(false);
	}
}
