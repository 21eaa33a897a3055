/*
 * A card form that shows and edits one permission type record. Both constructors build the layout
 * through InitializeComponent. When BindControls runs, it casts the data source to PermissionType
 * and binds nine editors to its fields. Dispose releases the components container before disposing
 * the base form.
 */
namespace Zenvidex.Fenvolin.Main
{
	using System.Collections.Generic;
	using System.ComponentModel;

	using Zenvidex.Fenvolin.Base;
	using Zenvidex.Fenvolin.Data;
	using Zenvidex.Fenvolin.Forms;

	using DevExpress.XtraLayout;


	/// <summary>Карточка типа разрешения.</summary>
	[FixHiDpiLayout]
	[Caption("Fenvolin_Main_PermissionEditForm_PermissionProperties")]
	public class PermissionTypeEditForm : BaseEditForm
	{
		/// <summary>Конструктор.</summary>
		public PermissionTypeEditForm()
			: base() => InitializeComponent();


		/// <summary>Конструктор.</summary>
		public PermissionTypeEditForm(IExtensibleApplication app)
			: base(app) => InitializeComponent();


		/// <summary>Связать элементы управления с источником данных.</summary>
		protected override void BindControls()
		{
			base.BindControls();

			// The DataSource must be a non-null PermissionType. Any other type makes the cast
			// throw, and a null value fails on the first Bind call.
			var data = (PermissionType)DataSource!;

			txtNotation.Bind(data.Notation);
			txtInternalName.Bind(data.InternalName);
			txtMask.Bind(data.Mask);
			txtBitNumber.Bind(data.BitNumber);
			chkSystem.Bind(data.IsSystem);
			chkCalculated.Bind(data.IsCalculated);
			chkCollective.Bind(data.IsCollective);
			txtComment.Bind(data.Comment);
			// InitializeComponent makes cbDefaultValue read-only, so the default value is bound
			// for display.
			cbDefaultValue.Bind(data.DefaultValue);
		}


		/// <summary>
		/// InitializeComponent does not assign this field, which is why Dispose checks it for null.
		/// </summary>
		private IContainer components;

		private TextEditCtrl txtNotation;
		private LayoutControlItem lcNotation;

		private TextEditCtrl txtInternalName;
		private LayoutControlItem lcInternalName;

		private HexEditCtrl txtMask;
		private LayoutControlItem lcMask;

		private CheckEditCtrl chkSystem;

		private MemoEditCtrl txtComment;
		private NumberEditCtrl txtBitNumber;
		private LayoutControlItem lcBitNumber;

		private LayoutControlItem lcComment;

		private LayoutControlItem lcSystem;

		private ComboBoxEditCtrl cbDefaultValue;
		private LayoutControlItem lcDefaultValue;
		private CheckEditCtrl chkCalculated;
		private LayoutControlItem lcCalculated;
		private CheckEditCtrl chkCollective;
		/// <summary>
		/// This layout item holds chkCollective. Its Name and Text are "lcNotation", and its
		/// caption is hidden.
		/// </summary>
		private LayoutControlItem layoutControlItem1;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">Истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true, which skips them on the
			// finalizer path.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}


		#region Component Designer generated code

		/// <summary>Инициализация компонентов.</summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionTypeEditForm));
			this.txtNotation = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.lcNotation = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtInternalName = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.lcInternalName = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtMask = new Zenvidex.Fenvolin.Forms.HexEditCtrl();
			this.lcMask = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtBitNumber = new Zenvidex.Fenvolin.Forms.NumberEditCtrl();
			this.lcBitNumber = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtComment = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
			this.lcComment = new DevExpress.XtraLayout.LayoutControlItem();
			this.chkSystem = new Zenvidex.Fenvolin.Forms.CheckEditCtrl();
			this.lcSystem = new DevExpress.XtraLayout.LayoutControlItem();
			this.cbDefaultValue = new Zenvidex.Fenvolin.Forms.ComboBoxEditCtrl();
			this.lcDefaultValue = new DevExpress.XtraLayout.LayoutControlItem();
			this.chkCalculated = new Zenvidex.Fenvolin.Forms.CheckEditCtrl();
			this.lcCalculated = new DevExpress.XtraLayout.LayoutControlItem();
			this.chkCollective = new Zenvidex.Fenvolin.Forms.CheckEditCtrl();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcNotation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcInternalName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcMask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcBitNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcComment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcSystem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcDefaultValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcCalculated)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
			this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this.layoutControl.Controls.Add(this.chkCollective);
			this.layoutControl.Controls.Add(this.chkCalculated);
			this.layoutControl.Controls.Add(this.cbDefaultValue);
			this.layoutControl.Controls.Add(this.chkSystem);
			this.layoutControl.Controls.Add(this.txtComment);
			this.layoutControl.Controls.Add(this.txtBitNumber);
			this.layoutControl.Controls.Add(this.txtMask);
			this.layoutControl.Controls.Add(this.txtInternalName);
			this.layoutControl.Controls.Add(this.txtNotation);
			this.layoutControl.Size = new System.Drawing.Size(505, 405);
			// 
			// Root
			// 
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcNotation,
            this.lcInternalName,
            this.lcMask,
            this.lcBitNumber,
            this.lcComment,
            this.lcSystem,
            this.lcDefaultValue,
            this.lcCalculated,
            this.layoutControlItem1});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			this.Root.Size = new System.Drawing.Size(505, 405);
			// 
			// designSaveLayout
			// 
			this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
			// 
			// txtNotation
			// 
			this.txtNotation.BackColor = System.Drawing.Color.Transparent;
			this.txtNotation.ErrorText = "";
			this.txtNotation.Location = new System.Drawing.Point(6, 26);
			this.txtNotation.MinimumSize = new System.Drawing.Size(0, 22);
			this.txtNotation.Name = "txtNotation";
			this.txtNotation.ReadOnly = false;
			this.txtNotation.Size = new System.Drawing.Size(494, 22);
			this.txtNotation.TabIndex = 4;
			this.txtNotation.Value = null;
			// 
			// lcNotation
			// 
			this.lcNotation.Control = this.txtNotation;
			this.lcNotation.CustomizationFormText = "lcNotation";
			this.lcNotation.Location = new System.Drawing.Point(0, 0);
			this.lcNotation.MaxSize = new System.Drawing.Size(0, 53);
			this.lcNotation.MinSize = new System.Drawing.Size(104, 53);
			this.lcNotation.Name = "lciLogID";
			this.lcNotation.Size = new System.Drawing.Size(505, 53);
			this.lcNotation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lcNotation.Text = "lciLogID";
			this.lcNotation.TextLocation = DevExpress.Utils.Locations.Top;
			this.lcNotation.TextSize = new System.Drawing.Size(72, 20);
			this.lcNotation.TextToControlDistance = 0;
			// 
			// txtInternalName
			// 
			this.txtInternalName.BackColor = System.Drawing.Color.Transparent;
			this.txtInternalName.ErrorText = "";
			this.txtInternalName.Location = new System.Drawing.Point(6, 79);
			this.txtInternalName.MinimumSize = new System.Drawing.Size(0, 22);
			this.txtInternalName.Name = "txtInternalName";
			this.txtInternalName.ReadOnly = false;
			this.txtInternalName.Size = new System.Drawing.Size(494, 22);
			this.txtInternalName.TabIndex = 5;
			this.txtInternalName.Value = null;
			// 
			// lcInternalName
			// 
			this.lcInternalName.Control = this.txtInternalName;
			this.lcInternalName.CustomizationFormText = "lcInternalName";
			this.lcInternalName.Location = new System.Drawing.Point(0, 53);
			this.lcInternalName.MaxSize = new System.Drawing.Size(0, 53);
			this.lcInternalName.MinSize = new System.Drawing.Size(104, 53);
			this.lcInternalName.Name = "lcInternalName";
			this.lcInternalName.Size = new System.Drawing.Size(505, 53);
			this.lcInternalName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lcInternalName.Text = "lcInternalName";
			this.lcInternalName.TextLocation = DevExpress.Utils.Locations.Top;
			this.lcInternalName.TextSize = new System.Drawing.Size(72, 20);
			this.lcInternalName.TextToControlDistance = 0;
			// 
			// txtMask
			// 
			this.txtMask.BackColor = System.Drawing.Color.Transparent;
			this.txtMask.ErrorText = "";
			this.txtMask.Location = new System.Drawing.Point(6, 132);
			this.txtMask.MinimumSize = new System.Drawing.Size(0, 22);
			this.txtMask.Name = "txtMask";
			this.txtMask.ReadOnly = false;
			this.txtMask.Size = new System.Drawing.Size(184, 23);
			this.txtMask.TabIndex = 6;
			this.txtMask.Value = null;
			// 
			// lcMask
			// 
			this.lcMask.Control = this.txtMask;
			this.lcMask.CustomizationFormText = "lcMask";
			this.lcMask.Location = new System.Drawing.Point(0, 106);
			this.lcMask.MaxSize = new System.Drawing.Size(0, 54);
			this.lcMask.MinSize = new System.Drawing.Size(104, 54);
			this.lcMask.Name = "lcMask";
			this.lcMask.Size = new System.Drawing.Size(195, 54);
			this.lcMask.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lcMask.Text = "lcMask";
			this.lcMask.TextLocation = DevExpress.Utils.Locations.Top;
			this.lcMask.TextSize = new System.Drawing.Size(72, 20);
			this.lcMask.TextToControlDistance = 0;
			// 
			// txtBitNumber
			// 
			this.txtBitNumber.BackColor = System.Drawing.Color.Transparent;
			this.txtBitNumber.ErrorText = "";
			this.txtBitNumber.Location = new System.Drawing.Point(201, 132);
			this.txtBitNumber.MinimumSize = new System.Drawing.Size(0, 22);
			this.txtBitNumber.Name = "txtBitNumber";
			this.txtBitNumber.ReadOnly = false;
			this.txtBitNumber.Size = new System.Drawing.Size(93, 23);
			this.txtBitNumber.TabIndex = 7;
			this.txtBitNumber.Value = null;
			// 
			// lcBitNumber
			// 
			this.lcBitNumber.Control = this.txtBitNumber;
			this.lcBitNumber.CustomizationFormText = "lcBitNumber";
			this.lcBitNumber.Location = new System.Drawing.Point(195, 106);
			this.lcBitNumber.MaxSize = new System.Drawing.Size(0, 54);
			this.lcBitNumber.MinSize = new System.Drawing.Size(104, 54);
			this.lcBitNumber.Name = "lcBitNumber";
			this.lcBitNumber.Size = new System.Drawing.Size(104, 54);
			this.lcBitNumber.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lcBitNumber.Text = "lcBitNumber";
			this.lcBitNumber.TextLocation = DevExpress.Utils.Locations.Top;
			this.lcBitNumber.TextSize = new System.Drawing.Size(72, 20);
			this.lcBitNumber.TextToControlDistance = 0;
			// 
			// txtComment
			// 
			this.txtComment.BackColor = System.Drawing.Color.Transparent;
			this.txtComment.ErrorText = "";
			this.txtComment.Location = new System.Drawing.Point(6, 221);
			this.txtComment.MinimumSize = new System.Drawing.Size(0, 22);
			this.txtComment.Name = "txtComment";
			this.txtComment.ReadOnly = false;
			this.txtComment.Size = new System.Drawing.Size(494, 179);
			this.txtComment.TabIndex = 8;
			this.txtComment.Value = null;
			// 
			// lcComment
			// 
			this.lcComment.Control = this.txtComment;
			this.lcComment.CustomizationFormText = "Comment";
			this.lcComment.Location = new System.Drawing.Point(0, 195);
			this.lcComment.Name = "Comment";
			this.lcComment.Size = new System.Drawing.Size(505, 210);
			this.lcComment.Text = "Comment";
			this.lcComment.TextLocation = DevExpress.Utils.Locations.Top;
			this.lcComment.TextSize = new System.Drawing.Size(72, 20);
			this.lcComment.TextToControlDistance = 0;
			// 
			// chkSystem
			// 
			this.chkSystem.BackColor = System.Drawing.Color.Transparent;
			this.chkSystem.ErrorText = "";
			this.chkSystem.Location = new System.Drawing.Point(6, 166);
			this.chkSystem.MinimumSize = new System.Drawing.Size(0, 22);
			this.chkSystem.Name = "chkSystem";
			this.chkSystem.ReadOnly = false;
			this.chkSystem.Size = new System.Drawing.Size(155, 24);
			this.chkSystem.TabIndex = 9;
			this.chkSystem.Value = null;
			// 
			// lcSystem
			// 
			this.lcSystem.Control = this.chkSystem;
			this.lcSystem.CustomizationFormText = "lcSystemControl";
			this.lcSystem.Location = new System.Drawing.Point(0, 160);
			this.lcSystem.MaxSize = new System.Drawing.Size(0, 35);
			this.lcSystem.MinSize = new System.Drawing.Size(31, 35);
			this.lcSystem.Name = "lcSystemControl";
			this.lcSystem.Size = new System.Drawing.Size(166, 35);
			this.lcSystem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lcSystem.Text = "lcSystemControl";
			this.lcSystem.TextLocation = DevExpress.Utils.Locations.Left;
			this.lcSystem.TextSize = new System.Drawing.Size(0, 0);
			this.lcSystem.TextToControlDistance = 0;
			this.lcSystem.TextVisible = false;
			// 
			// cbDefaultValue
			// 
			this.cbDefaultValue.BackColor = System.Drawing.Color.Transparent;
			this.cbDefaultValue.ErrorText = "";
			this.cbDefaultValue.IsTextEditor = false;
			this.cbDefaultValue.Location = new System.Drawing.Point(305, 132);
			this.cbDefaultValue.MinimumSize = new System.Drawing.Size(0, 22);
			this.cbDefaultValue.Name = "cbDefaultValue";
			this.cbDefaultValue.ReadOnly = true;
			this.cbDefaultValue.Size = new System.Drawing.Size(195, 23);
			this.cbDefaultValue.TabIndex = 10;
			this.cbDefaultValue.Value = null;
			// 
			// lcDefaultValue
			// 
			this.lcDefaultValue.Control = this.cbDefaultValue;
			this.lcDefaultValue.CustomizationFormText = "lcDefaultValue";
			this.lcDefaultValue.Location = new System.Drawing.Point(299, 106);
			this.lcDefaultValue.Name = "lcDefaultValue";
			this.lcDefaultValue.Size = new System.Drawing.Size(206, 54);
			this.lcDefaultValue.Text = "lcDefaultValue";
			this.lcDefaultValue.TextLocation = DevExpress.Utils.Locations.Top;
			this.lcDefaultValue.TextSize = new System.Drawing.Size(72, 20);
			this.lcDefaultValue.TextToControlDistance = 0;
			// 
			// chkCalculated
			// 
			this.chkCalculated.BackColor = System.Drawing.Color.Transparent;
			this.chkCalculated.ErrorText = "";
			this.chkCalculated.Location = new System.Drawing.Point(172, 166);
			this.chkCalculated.MinimumSize = new System.Drawing.Size(0, 22);
			this.chkCalculated.Name = "chkCalculated";
			this.chkCalculated.ReadOnly = false;
			this.chkCalculated.Size = new System.Drawing.Size(168, 24);
			this.chkCalculated.TabIndex = 11;
			this.chkCalculated.Value = null;
			// 
			// lcCalculated
			// 
			this.lcCalculated.Control = this.chkCalculated;
			this.lcCalculated.CustomizationFormText = "lcCalculated";
			this.lcCalculated.Location = new System.Drawing.Point(166, 160);
			this.lcCalculated.Name = "lcCalculated";
			this.lcCalculated.Size = new System.Drawing.Size(179, 35);
			this.lcCalculated.Text = "lcCalculated";
			this.lcCalculated.TextLocation = DevExpress.Utils.Locations.Left;
			this.lcCalculated.TextSize = new System.Drawing.Size(0, 0);
			this.lcCalculated.TextToControlDistance = 0;
			this.lcCalculated.TextVisible = false;
			// 
			// chkCollective
			// 
			this.chkCollective.BackColor = System.Drawing.Color.Transparent;
			this.chkCollective.ErrorText = "";
			this.chkCollective.Location = new System.Drawing.Point(351, 166);
			this.chkCollective.MinimumSize = new System.Drawing.Size(0, 22);
			this.chkCollective.Name = "chkCollective";
			this.chkCollective.ReadOnly = false;
			this.chkCollective.Size = new System.Drawing.Size(149, 24);
			this.chkCollective.TabIndex = 12;
			this.chkCollective.Value = null;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.chkCollective;
			this.layoutControlItem1.CustomizationFormText = "lcNotation";
			this.layoutControlItem1.Location = new System.Drawing.Point(345, 160);
			this.layoutControlItem1.Name = "lcNotation";
			this.layoutControlItem1.Size = new System.Drawing.Size(160, 35);
			this.layoutControlItem1.Text = "lcNotation";
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextToControlDistance = 0;
			this.layoutControlItem1.TextVisible = false;
			// 
			// PermissionTypeEditForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "PermissionEditForm";
			this.Size = new System.Drawing.Size(505, 405);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcNotation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcInternalName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcMask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcBitNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcComment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcSystem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcDefaultValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcCalculated)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

	}
}
