/*
 * Dialog body with four stacked checkboxes, one per pivot-grid total option. BindControls ties
 * each checkbox to the setting whose name it uses as its key.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	[FixHiDpiLayout]
	public class PivotGridSettingsForm : BaseSettingsForm
	{
		#region 控件

		private IContainer components;
		private CheckEditCtrl chkShowRowGrandTotals;
		private LayoutControlItem layoutControlItem1;
		private CheckEditCtrl chkShowColumnTotals;
		private CheckEditCtrl chkShowRowTotals;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlItem layoutControlItem3;
		private EmptySpaceItem emptySpaceItem1;
		private EmptySpaceItem emptySpaceItem2;
		private EmptySpaceItem emptySpaceItem3;
		private CheckEditCtrl chkShowColumnGrandTotals;
		private LayoutControlItem layoutControlItem4;

		#endregion

		#region 构造函数和方法

		public PivotGridSettingsForm()
		{
			InitializeComponent();
		}

		public PivotGridSettingsForm(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
		}

		protected override void BindControls()
		{
			base.BindControls();

			// The keys are matched by name, not by order, against the settings bound in
			// PivotGridControlSettings.BindProperties.
			this.chkShowRowGrandTotals.Bind(DataSource["ShowRowGrandTotals"]);
			this.chkShowColumnTotals.Bind(DataSource["ShowColumnTotals"]);
			this.chkShowRowTotals.Bind(DataSource["ShowRowTotals"]);
			this.chkShowColumnGrandTotals.Bind(DataSource["ShowColumnGrandTotals"]);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region 组件设计器生成的代码

		/// <summary>
		/// In the 429 by 131 area, a 10-pixel empty column sits on the left. To its right, heights
		/// stack as follows: 12 (top gap) + 27 (row totals) + 28 (row grand totals) + 27 (column
		/// totals) + 27 (column grand totals) + 10 (bottom gap) = 131.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PivotGridSettingsForm));
			this.chkShowRowGrandTotals = new CheckEditCtrl();
			this.layoutControlItem1 = new LayoutControlItem();
			this.chkShowRowTotals = new CheckEditCtrl();
			this.layoutControlItem2 = new LayoutControlItem();
			this.chkShowColumnTotals = new CheckEditCtrl();
			this.layoutControlItem3 = new LayoutControlItem();
			this.emptySpaceItem1 = new EmptySpaceItem();
			this.emptySpaceItem2 = new EmptySpaceItem();
			this.emptySpaceItem3 = new EmptySpaceItem();
			this.chkShowColumnGrandTotals = new CheckEditCtrl();
			this.layoutControlItem4 = new LayoutControlItem();
			((ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((ISupportInitialize)(this.Root)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.chkShowColumnGrandTotals);
			this.layoutControl.Controls.Add(this.chkShowColumnTotals);
			this.layoutControl.Controls.Add(this.chkShowRowTotals);
			this.layoutControl.Controls.Add(this.chkShowRowGrandTotals);
			this.layoutControl.Size = new Size(429, 131);
			// 
			// Root
			// 
			this.Root.Items.AddRange(new BaseLayoutItem[] {
				this.layoutControlItem2,
				this.layoutControlItem1,
				this.layoutControlItem3,
				this.emptySpaceItem1,
				this.emptySpaceItem3,
				this.layoutControlItem4,
				this.emptySpaceItem2});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			this.Root.Size = new Size(429, 131);
			// 
			// designSaveLayout
			// 
			this.designSaveLayout.Stream = (System.IO.Stream)resources.GetObject("designSaveLayout.Stream");
			// 
			// chkShowRowGrandTotals
			// 
			this.chkShowRowGrandTotals.BackColor = Color.Transparent;
			this.chkShowRowGrandTotals.Location = new Point(13, 42);
			this.chkShowRowGrandTotals.MinimumSize = new Size(0, 22);
			this.chkShowRowGrandTotals.Name = "chkShowRowGrandTotals";
			this.chkShowRowGrandTotals.ReadOnly = false;
			this.chkShowRowGrandTotals.Size = new Size(414, 23);
			this.chkShowRowGrandTotals.TabIndex = 4;
			this.chkShowRowGrandTotals.Value = null;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.chkShowRowGrandTotals;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new Point(10, 39);
			this.layoutControlItem1.MaxSize = new Size(0, 28);
			this.layoutControlItem1.MinSize = new Size(25, 28);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutControlItem1.Size = new Size(419, 28);
			this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "layoutControlItem1";
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem1.TextSize = new Size(0, 0);
			this.layoutControlItem1.TextToControlDistance = 0;
			this.layoutControlItem1.TextVisible = false;
			// 
			// chkShowRowTotals
			// 
			this.chkShowRowTotals.BackColor = Color.Transparent;
			this.chkShowRowTotals.Location = new Point(13, 15);
			this.chkShowRowTotals.MinimumSize = new Size(0, 22);
			this.chkShowRowTotals.Name = "chkShowRowTotals";
			this.chkShowRowTotals.ReadOnly = false;
			this.chkShowRowTotals.Size = new Size(414, 22);
			this.chkShowRowTotals.TabIndex = 5;
			this.chkShowRowTotals.Value = null;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.chkShowRowTotals;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new Point(10, 12);
			this.layoutControlItem2.MaxSize = new Size(0, 27);
			this.layoutControlItem2.MinSize = new Size(25, 27);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutControlItem2.Size = new Size(419, 27);
			this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutControlItem2.Text = "layoutControlItem2";
			this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem2.TextSize = new Size(0, 0);
			this.layoutControlItem2.TextToControlDistance = 0;
			this.layoutControlItem2.TextVisible = false;
			// 
			// chkShowColumnTotals
			// 
			this.chkShowColumnTotals.BackColor = Color.Transparent;
			this.chkShowColumnTotals.Location = new Point(13, 70);
			this.chkShowColumnTotals.MinimumSize = new Size(0, 22);
			this.chkShowColumnTotals.Name = "chkShowColumnTotals";
			this.chkShowColumnTotals.ReadOnly = false;
			this.chkShowColumnTotals.Size = new Size(414, 22);
			this.chkShowColumnTotals.TabIndex = 6;
			this.chkShowColumnTotals.Value = null;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.chkShowColumnTotals;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItem3.Location = new Point(10, 67);
			this.layoutControlItem3.MaxSize = new Size(0, 27);
			this.layoutControlItem3.MinSize = new Size(25, 27);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutControlItem3.Size = new Size(419, 27);
			this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutControlItem3.Text = "layoutControlItem3";
			this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem3.TextSize = new Size(0, 0);
			this.layoutControlItem3.TextToControlDistance = 0;
			this.layoutControlItem3.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new Point(10, 0);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new Size(419, 12);
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new Size(0, 0);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
			this.emptySpaceItem2.Location = new Point(0, 0);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new Size(10, 131);
			this.emptySpaceItem2.Text = "emptySpaceItem2";
			this.emptySpaceItem2.TextSize = new Size(0, 0);
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
			this.emptySpaceItem3.Location = new Point(10, 121);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new Size(419, 10);
			this.emptySpaceItem3.Text = "emptySpaceItem3";
			this.emptySpaceItem3.TextSize = new Size(0, 0);
			// 
			// chkShowColumnGrandTotals
			// 
			this.chkShowColumnGrandTotals.BackColor = Color.Transparent;
			this.chkShowColumnGrandTotals.Location = new Point(13, 97);
			this.chkShowColumnGrandTotals.MinimumSize = new Size(0, 22);
			this.chkShowColumnGrandTotals.Name = "chkShowColumnGrandTotals";
			this.chkShowColumnGrandTotals.ReadOnly = false;
			this.chkShowColumnGrandTotals.Size = new Size(414, 22);
			this.chkShowColumnGrandTotals.TabIndex = 7;
			this.chkShowColumnGrandTotals.Value = null;
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.chkShowColumnGrandTotals;
			this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
			this.layoutControlItem4.Location = new Point(10, 94);
			this.layoutControlItem4.MaxSize = new Size(0, 27);
			this.layoutControlItem4.MinSize = new Size(25, 27);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutControlItem4.Size = new Size(419, 27);
			this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutControlItem4.Text = "layoutControlItem4";
			this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem4.TextSize = new Size(0, 0);
			this.layoutControlItem4.TextToControlDistance = 0;
			this.layoutControlItem4.TextVisible = false;
			// 
			// PivotGridSettingsForm
			// 
			this.Appearance.BackColor = Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Name = "PivotGridSettingsForm";
			this.Size = new Size(429, 131);
			((ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((ISupportInitialize)(this.Root)).EndInit();
			((ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((ISupportInitialize)(this.layoutControlItem4)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
