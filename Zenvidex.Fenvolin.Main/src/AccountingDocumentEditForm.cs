/*
 * Binds an accounting document's fields to editors on a DevExpress layout and gives the two
 * counterparty pickers their captions. BindControls casts DataSource, binds each editor and
 * subscribes EditCtrl_EventHandler to the supplier and consumer lookups. Both constructors call
 * InitializeComponent, which creates the controls BindControls needs.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraLayout;
using System.ComponentModel;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_LangId_AccountingDocumentProperties")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument32")]
	[DetailForm]
	public class AccountingDocumentEditForm : BaseEditForm
	{
		/// <summary>
		/// Without an application argument the base form is built by its parameterless constructor;
		/// either way the same controls are created.
		/// </summary>
		public AccountingDocumentEditForm()
		{
			InitializeComponent();
		}

		public AccountingDocumentEditForm(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
		}		

		protected override void BindControls()
		{
			// A direct cast, so a DataSource of another type throws InvalidCastException.
			var e = (AccountingDocumentBase)base.DataSource;

			// InitializeComponent sets the link type lookup, both counterparty lookups and both
			// type combos ReadOnly, while number, date and comment stay editable.
			linkTypeLookupCtrl.Bind(e.LinkTypeID);
			numberTextEditCtrl.Bind(e.Number);
			dateEditCtrl.Bind(e.Date);
			supplierTypeComboBoxEditCtrl.Bind(e.SupplierType);
			// The lookup gets both the counterparty ID and its party type, the same field the
			// combo box above shows.
			supplierLookupEditCtrl.Bind(e.SupplierID, e.SupplierType);
			// The handler is added with +=, so calling BindControls again on the same instance
			// adds another subscription.
			supplierLookupEditCtrl.EventHandler += EditCtrl_EventHandler;
			consumerTypeComboBoxEditCtrl.Bind(e.ConsumerType);
			consumerLookupEditCtrl.Bind(e.ConsumerID, e.ConsumerType);
			consumerLookupEditCtrl.EventHandler += EditCtrl_EventHandler;
			commentMemoEditCtrl.Bind(e.Comment);
		}

		/// <summary>
		/// Only QueryCaption is handled; every other event type is left alone, and senders other
		/// than the two lookups get no caption.
		/// </summary>
		private void EditCtrl_EventHandler(object sender, EditCtrlEventArgs e)
		{	
			// The caption is fixed per control and never reads the bound party type, so it does
			// not change when the combo's value changes.
			if (e.EventType == EditCtrlEventType.Caption)
			{
				// Each lookup is captioned with its party type's language text, consumer or
				// supplier.
				if (sender == consumerLookupEditCtrl)
					e.Caption = (string)(Translate)"Fenvolin_Main_LangId_ConsumerType";
				else if (sender == supplierLookupEditCtrl)
					e.Caption = (string)(Translate)"Fenvolin_Main_LangId_SupplierType";
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components starts null and InitializeComponent never assigns it, so this branch runs
			// only if something else has set it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base form disposes its own controls, including the layout, whether or not the
			// branch above ran.
			base.Dispose(disposing);
		}			

		/// <summary>
		/// Link type fills the top row; number (264 wide) and date share row two; the type combos
		/// sit in a 135-wide column left of their lookups; the comment spans the bottom from y 194.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(AccountingDocumentEditForm));
			linkTypeLookupCtrl = new LinkTypeLookupCtrl();
			layoutControlItem1 = new LayoutControlItem();
			numberTextEditCtrl = new TextEditCtrl();
			dateEditCtrl = new DateEditCtrl();
			layoutControlItem3 = new LayoutControlItem();
			layoutControlItem2 = new LayoutControlItem();
			supplierLookupEditCtrl = new CounteragentLookupEditCtrl();
			layoutControlItem4 = new LayoutControlItem();
			consumerLookupEditCtrl = new CounteragentLookupEditCtrl();
			layoutControlItem5 = new LayoutControlItem();
			commentMemoEditCtrl = new MemoEditCtrl();
			layoutControlItem6 = new LayoutControlItem();
			supplierTypeComboBoxEditCtrl = new ComboBoxEditCtrl();
			layoutControlItem7 = new LayoutControlItem();
			consumerTypeComboBoxEditCtrl = new ComboBoxEditCtrl();
			layoutControlItem8 = new LayoutControlItem();
			((ISupportInitialize)layoutControl).BeginInit();
			layoutControl.SuspendLayout();
			((ISupportInitialize)Root).BeginInit();
			((ISupportInitialize)layoutControlItem1).BeginInit();
			((ISupportInitialize)layoutControlItem3).BeginInit();
			((ISupportInitialize)layoutControlItem2).BeginInit();
			((ISupportInitialize)layoutControlItem4).BeginInit();
			((ISupportInitialize)layoutControlItem5).BeginInit();
			((ISupportInitialize)layoutControlItem6).BeginInit();
			((ISupportInitialize)layoutControlItem7).BeginInit();
			((ISupportInitialize)layoutControlItem8).BeginInit();
			SuspendLayout();
			// 
			// layoutControl
			// 
			layoutControl.Controls.Add(consumerTypeComboBoxEditCtrl);
			layoutControl.Controls.Add(supplierTypeComboBoxEditCtrl);
			layoutControl.Controls.Add(commentMemoEditCtrl);
			layoutControl.Controls.Add(consumerLookupEditCtrl);
			layoutControl.Controls.Add(supplierLookupEditCtrl);
			layoutControl.Controls.Add(dateEditCtrl);
			layoutControl.Controls.Add(numberTextEditCtrl);
			layoutControl.Controls.Add(linkTypeLookupCtrl);
			resources.ApplyResources(layoutControl, "layoutControl");
			// 
			// Root
			// 
			Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem3, layoutControlItem2, layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutControlItem7, layoutControlItem8 });
			Root.OptionsItemText.TextToControlDistance = 0;
			Root.Size = new System.Drawing.Size(429, 247);
			// 
			// designSaveLayout
			// 
			resources.ApplyResources(designSaveLayout, "designSaveLayout");
			// 
			// linkTypeLookupCtrl
			// 
			linkTypeLookupCtrl.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(linkTypeLookupCtrl, "linkTypeLookupCtrl");
			linkTypeLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
			linkTypeLookupCtrl.Name = "linkTypeLookupCtrl";
			linkTypeLookupCtrl.ReadOnly = true;
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Control = linkTypeLookupCtrl;
			resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
			layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			layoutControlItem1.MaxSize = new System.Drawing.Size(0, 44);
			layoutControlItem1.MinSize = new System.Drawing.Size(110, 44);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			layoutControlItem1.Size = new System.Drawing.Size(429, 44);
			layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItem1.TextSize = new System.Drawing.Size(131, 20);
			layoutControlItem1.TextToControlDistance = 0;
			// 
			// numberTextEditCtrl
			// 
			numberTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(numberTextEditCtrl, "numberTextEditCtrl");
			numberTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			numberTextEditCtrl.Name = "numberTextEditCtrl";
			numberTextEditCtrl.ReadOnly = false;
			// 
			// dateEditCtrl
			// 
			dateEditCtrl.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(dateEditCtrl, "dateEditCtrl");
			dateEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			dateEditCtrl.Name = "dateEditCtrl";
			dateEditCtrl.ReadOnly = false;
			// 
			// layoutControlItem3
			// 
			layoutControlItem3.Control = dateEditCtrl;
			resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
			layoutControlItem3.Location = new System.Drawing.Point(264, 44);
			layoutControlItem3.MaxSize = new System.Drawing.Size(0, 44);
			layoutControlItem3.MinSize = new System.Drawing.Size(110, 44);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			layoutControlItem3.Size = new System.Drawing.Size(165, 44);
			layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItem3.TextSize = new System.Drawing.Size(131, 20);
			layoutControlItem3.TextToControlDistance = 0;
			// 
			// layoutControlItem2
			// 
			layoutControlItem2.Control = numberTextEditCtrl;
			resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
			layoutControlItem2.Location = new System.Drawing.Point(0, 44);
			layoutControlItem2.MaxSize = new System.Drawing.Size(0, 44);
			layoutControlItem2.MinSize = new System.Drawing.Size(110, 44);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			layoutControlItem2.Size = new System.Drawing.Size(264, 44);
			layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItem2.TextSize = new System.Drawing.Size(131, 20);
			layoutControlItem2.TextToControlDistance = 0;
			// 
			// supplierLookupEditCtrl
			// 
			resources.ApplyResources(supplierLookupEditCtrl, "supplierLookupEditCtrl");
			supplierLookupEditCtrl.BackColor = System.Drawing.Color.Transparent;
			supplierLookupEditCtrl.MinimumSize = new System.Drawing.Size(0, 23);
			supplierLookupEditCtrl.Name = "supplierLookupEditCtrl";
			supplierLookupEditCtrl.ReadOnly = true;
			// 
			// layoutControlItem4
			// 
			layoutControlItem4.Control = supplierLookupEditCtrl;
			resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
			layoutControlItem4.Location = new System.Drawing.Point(135, 88);
			layoutControlItem4.MaxSize = new System.Drawing.Size(0, 44);
			layoutControlItem4.MinSize = new System.Drawing.Size(110, 44);
			layoutControlItem4.Name = "layoutControlItem4";
			layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			layoutControlItem4.Size = new System.Drawing.Size(294, 53);
			layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItem4.TextSize = new System.Drawing.Size(131, 20);
			layoutControlItem4.TextToControlDistance = 0;
			// 
			// consumerLookupEditCtrl
			// 
			resources.ApplyResources(consumerLookupEditCtrl, "consumerLookupEditCtrl");
			consumerLookupEditCtrl.BackColor = System.Drawing.Color.Transparent;
			consumerLookupEditCtrl.MinimumSize = new System.Drawing.Size(0, 23);
			consumerLookupEditCtrl.Name = "consumerLookupEditCtrl";
			consumerLookupEditCtrl.ReadOnly = true;
			// 
			// layoutControlItem5
			// 
			layoutControlItem5.Control = consumerLookupEditCtrl;
			resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
			layoutControlItem5.Location = new System.Drawing.Point(135, 141);
			layoutControlItem5.MaxSize = new System.Drawing.Size(0, 44);
			layoutControlItem5.MinSize = new System.Drawing.Size(110, 44);
			layoutControlItem5.Name = "layoutControlItem5";
			layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			layoutControlItem5.Size = new System.Drawing.Size(294, 53);
			layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItem5.TextSize = new System.Drawing.Size(131, 20);
			layoutControlItem5.TextToControlDistance = 0;
			// 
			// commentMemoEditCtrl
			// 
			resources.ApplyResources(commentMemoEditCtrl, "commentMemoEditCtrl");
			commentMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
			commentMemoEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			commentMemoEditCtrl.Name = "commentMemoEditCtrl";
			commentMemoEditCtrl.ReadOnly = false;
			// 
			// layoutControlItem6
			// 
			layoutControlItem6.Control = commentMemoEditCtrl;
			resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
			layoutControlItem6.Location = new System.Drawing.Point(0, 194);
			layoutControlItem6.MinSize = new System.Drawing.Size(110, 44);
			layoutControlItem6.Name = "layoutControlItem6";
			layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			layoutControlItem6.Size = new System.Drawing.Size(429, 53);
			layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItem6.TextSize = new System.Drawing.Size(131, 20);
			layoutControlItem6.TextToControlDistance = 0;
			// 
			// supplierTypeComboBoxEditCtrl
			// 
			supplierTypeComboBoxEditCtrl.BackColor = System.Drawing.Color.Transparent;
			supplierTypeComboBoxEditCtrl.IsTextEditor = false;
			resources.ApplyResources(supplierTypeComboBoxEditCtrl, "supplierTypeComboBoxEditCtrl");
			supplierTypeComboBoxEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			supplierTypeComboBoxEditCtrl.Name = "supplierTypeComboBoxEditCtrl";
			supplierTypeComboBoxEditCtrl.ReadOnly = true;
			// 
			// layoutControlItem7
			// 
			layoutControlItem7.Control = supplierTypeComboBoxEditCtrl;
			resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
			layoutControlItem7.Location = new System.Drawing.Point(0, 88);
			layoutControlItem7.MaxSize = new System.Drawing.Size(0, 53);
			layoutControlItem7.MinSize = new System.Drawing.Size(31, 53);
			layoutControlItem7.Name = "layoutControlItem7";
			layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			layoutControlItem7.Size = new System.Drawing.Size(135, 53);
			layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItem7.TextSize = new System.Drawing.Size(131, 20);
			layoutControlItem7.TextToControlDistance = 0;
			// 
			// consumerTypeComboBoxEditCtrl
			// 
			consumerTypeComboBoxEditCtrl.BackColor = System.Drawing.Color.Transparent;
			consumerTypeComboBoxEditCtrl.IsTextEditor = false;
			resources.ApplyResources(consumerTypeComboBoxEditCtrl, "consumerTypeComboBoxEditCtrl");
			consumerTypeComboBoxEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			consumerTypeComboBoxEditCtrl.Name = "consumerTypeComboBoxEditCtrl";
			consumerTypeComboBoxEditCtrl.ReadOnly = true;
			// 
			// layoutControlItem8
			// 
			layoutControlItem8.Control = consumerTypeComboBoxEditCtrl;
			resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
			layoutControlItem8.Location = new System.Drawing.Point(0, 141);
			layoutControlItem8.MaxSize = new System.Drawing.Size(0, 53);
			layoutControlItem8.MinSize = new System.Drawing.Size(31, 53);
			layoutControlItem8.Name = "layoutControlItem8";
			layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			layoutControlItem8.Size = new System.Drawing.Size(135, 53);
			layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItem8.TextSize = new System.Drawing.Size(131, 20);
			layoutControlItem8.TextToControlDistance = 0;
			// 
			// AccountingDocumentEditForm
			// 
			Appearance.BackColor = System.Drawing.Color.Transparent;
			Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			Name = "AccountingDocumentEditForm";
			((ISupportInitialize)layoutControl).EndInit();
			layoutControl.ResumeLayout(false);
			((ISupportInitialize)Root).EndInit();
			((ISupportInitialize)layoutControlItem1).EndInit();
			((ISupportInitialize)layoutControlItem3).EndInit();
			((ISupportInitialize)layoutControlItem2).EndInit();
			((ISupportInitialize)layoutControlItem4).EndInit();
			((ISupportInitialize)layoutControlItem5).EndInit();
			((ISupportInitialize)layoutControlItem6).EndInit();
			((ISupportInitialize)layoutControlItem7).EndInit();
			((ISupportInitialize)layoutControlItem8).EndInit();
			ResumeLayout(false);

		}

		/// <summary>
		/// InitializeComponent also uses layoutControl, Root and designSaveLayout; they are not
		/// declared here, so they come from BaseEditForm.
		/// </summary>
		private IContainer components = null;
		private MemoEditCtrl commentMemoEditCtrl;
		private CounteragentLookupEditCtrl consumerLookupEditCtrl;
		private CounteragentLookupEditCtrl supplierLookupEditCtrl;
		private DateEditCtrl dateEditCtrl;
		private TextEditCtrl numberTextEditCtrl;

		private LinkTypeLookupCtrl linkTypeLookupCtrl;

		/// <summary>
		/// Item numbers do not follow screen order: item2 holds the number editor at (0,44) and
		/// item3 the date at (264,44).
		/// </summary>
		private LayoutControlItem layoutControlItem1;
		private LayoutControlItem layoutControlItem3;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlItem layoutControlItem4;
		private LayoutControlItem layoutControlItem5;
		private LayoutControlItem layoutControlItem6;
		private ComboBoxEditCtrl consumerTypeComboBoxEditCtrl;
		private ComboBoxEditCtrl supplierTypeComboBoxEditCtrl;
		/// <summary>
		/// Each type combo's item is 135 wide at x 0 and its lookup starts at x 135 with width 294,
		/// so each pair fills the 429-wide root.
		/// </summary>
		private LayoutControlItem layoutControlItem7;
		private LayoutControlItem layoutControlItem8;
	}
}
