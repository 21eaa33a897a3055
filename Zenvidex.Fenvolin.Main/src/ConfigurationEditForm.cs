/*
 * A user control that edits one Configuration record, with three editors in a layout control for
 * its notation, comment and personal flag. The base edit form supplies DataSource and calls
 * BindControls, which ties each editor to the matching property. InitializeComponent runs in both
 * constructors, so the editors exist before any binding takes place.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_ConfigurationEditForm_Configuration")]
	[FixHiDpiLayout]
	[LargeIconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Configuration32")]
	[IconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Configuration")]
	public class ConfigurationEditForm : BaseEditForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConfigurationEditForm()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConfigurationEditForm(IExtensibleApplication app) : base(app)
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BindControls()
		{
			base.BindControls();

			// DataSource must hold a Configuration; any other object makes this cast throw
			// InvalidCastException.
			Configuration configuration = (Configuration)DataSource;
			
			notationTextEditCtrl.Bind(configuration.Notation);
			// Each editor is bound to exactly one property, and the memo editor carries Comment.
			nameMemoEditCtrl.Bind(configuration.Comment);
			checkEditCtrl.Bind(configuration.IsPersonalConfiguration);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only when disposing is true, because
			// finalizer-time cleanup must not touch other managed objects. base.Dispose runs in
			// both cases so the base form can release its own resources.
			if (disposing && components != null)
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
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent() 
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationEditForm));
            this.notationTextEditCtrl = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameMemoEditCtrl = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditCtrl = new Zenvidex.Fenvolin.Forms.CheckEditCtrl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.nameMemoEditCtrl);
            this.layoutControl.Controls.Add(this.notationTextEditCtrl);
            this.layoutControl.Controls.Add(this.checkEditCtrl);
            this.layoutControl.Size = new System.Drawing.Size(599, 107);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(599, 107);
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // notationTextEditCtrl
            // 
            this.notationTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.notationTextEditCtrl.Location = new System.Drawing.Point(6, 26);
            this.notationTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.notationTextEditCtrl.Name = "notationTextEditCtrl";
            this.notationTextEditCtrl.ReadOnly = false;
            this.notationTextEditCtrl.Size = new System.Drawing.Size(337, 22);
            this.notationTextEditCtrl.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.notationTextEditCtrl;
            this.layoutControlItem1.CustomizationFormText = "Primer";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(31, 53);
            this.layoutControlItem1.Name = "Primer";
            this.layoutControlItem1.Size = new System.Drawing.Size(348, 53);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Primer";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            // 
            // nameMemoEditCtrl
            // 
            this.nameMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.nameMemoEditCtrl.Location = new System.Drawing.Point(6, 79);
            this.nameMemoEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.nameMemoEditCtrl.Name = "nameMemoEditCtrl";
            this.nameMemoEditCtrl.ReadOnly = false;
            this.nameMemoEditCtrl.Size = new System.Drawing.Size(588, 23);
            this.nameMemoEditCtrl.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.nameMemoEditCtrl;
            this.layoutControlItem2.CustomizationFormText = "ітяс";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 53);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(31, 53);
            this.layoutControlItem2.Name = "ітяс";
            this.layoutControlItem2.Size = new System.Drawing.Size(599, 54);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "ітяс";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem2.TextToControlDistance = 0;
            // 
            // checkEditCtrl
            // 
            this.checkEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.checkEditCtrl.Location = new System.Drawing.Point(354, 26);
            this.checkEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.checkEditCtrl.Name = "checkEditCtrl";
            this.checkEditCtrl.ReadOnly = false;
            this.checkEditCtrl.Size = new System.Drawing.Size(240, 22);
            this.checkEditCtrl.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEditCtrl;
            this.layoutControlItem3.CustomizationFormText = "CheckEdit";
            this.layoutControlItem3.Location = new System.Drawing.Point(348, 20);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 33);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(31, 33);
            this.layoutControlItem3.Name = "CheckEdit";
            this.layoutControlItem3.Size = new System.Drawing.Size(251, 33);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "CheckEdit";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(348, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 20);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(251, 20);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ConfigurationEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "configurationEditForm";
            this.Size = new System.Drawing.Size(599, 107);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		private IContainer components;
		
		private TextEditCtrl notationTextEditCtrl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private MemoEditCtrl nameMemoEditCtrl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private CheckEditCtrl checkEditCtrl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
	}
}
