/*
 * Provides an edit panel with one text box bound to the edited item's Name entry. The box
 * sits at the top of a DevExpress layout with empty space below it. Unlike the table source panel,
 * neither constructor hooks any events.
 */
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraLayout.Utils;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
namespace Zenvidex.Fenvolin.QueryDesigner.Edit
{
	/// <summary>
	/// Supplies an edit form for one item's Name. Both constructors only build the layout through
	/// InitializeComponent. BindControls then attaches the text box to the data source's Name
	/// entry, and Dispose tears things down.
	/// </summary>
	[FixHiDpiLayout]
	[Caption("Fenvolin_QueryDesigner_TempTableEditForm_TempTableProperties")]
	public class TempTableEditForm : BaseQEditForm
	{
		private global::System.ComponentModel.IContainer components;

		private global::Zenvidex.Fenvolin.Forms.TextEditCtrl textEditCtrl1;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		/// <summary>
		/// Builds the same layout as the other constructor but calls the parameterless base
		/// constructor.
		/// </summary>
		public TempTableEditForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The base constructor receives the application before the layout is built.
		/// </summary>
		public TempTableEditForm(global::Zenvidex.Fenvolin.Base.IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
		}

		protected override void BindControls()
		{
			base.BindControls();
			// Runs after base.BindControls, so the base binding is done before Name is bound.
			textEditCtrl1.Bind(base.DataSource["Name"]);
		}

		protected override void Dispose(bool disposing)
		{
			// Held components are released only on an explicit dispose, never from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Base disposal runs last, after this form's own components are released.
			base.Dispose(disposing);
		}

		/// <summary>
		/// The single item spans y 0 to 53, and the empty space fills 53 to 243.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Zenvidex.Fenvolin.QueryDesigner.Edit.TempTableEditForm));
			this.textEditCtrl1 = new global::Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new global::DevExpress.XtraLayout.EmptySpaceItem();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControl).BeginInit();
			this.layoutControl.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).BeginInit();
			base.SuspendLayout();
			this.layoutControl.Controls.Add(this.textEditCtrl1);
			this.Root.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem1,
				this.emptySpaceItem1
			});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			base.designSaveLayout.Stream = (global::System.IO.Stream)componentResourceManager.GetObject("designSaveLayout.Stream");
			this.textEditCtrl1.BackColor = global::System.Drawing.Color.Transparent;
			this.textEditCtrl1.Location = new global::System.Drawing.Point(6, 26);
			this.textEditCtrl1.MinimumSize = new global::System.Drawing.Size(0, 22);
			this.textEditCtrl1.Name = "textEditCtrl1";
			this.textEditCtrl1.ReadOnly = false;
			this.textEditCtrl1.Size = new global::System.Drawing.Size(418, 22);
			this.textEditCtrl1.TabIndex = 4;
			this.textEditCtrl1.Value = null;
			this.layoutControlItem1.Control = this.textEditCtrl1;
			this.layoutControlItem1.CustomizationFormText = "TableName:";
			this.layoutControlItem1.Location = new global::System.Drawing.Point(0, 0);
			this.layoutControlItem1.MaxSize = new global::System.Drawing.Size(0, 53);
			this.layoutControlItem1.MinSize = new global::System.Drawing.Size(104, 53);
			this.layoutControlItem1.Name = "TableName:";
			this.layoutControlItem1.Size = new global::System.Drawing.Size(429, 53);
			this.layoutControlItem1.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "TableName:";
			this.layoutControlItem1.TextLocation = global::DevExpress.Utils.Locations.Top;
			this.layoutControlItem1.TextSize = new global::System.Drawing.Size(93, 20);
			this.layoutControlItem1.TextToControlDistance = 0;
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new global::System.Drawing.Point(0, 53);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new global::System.Drawing.Size(429, 190);
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new global::System.Drawing.Size(0, 0);
			this.Appearance.BackColor = global::System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.Name = "TempTableEditForm";
			((global::System.ComponentModel.ISupportInitialize)this.layoutControl).EndInit();
			this.layoutControl.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.Root).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
