/*
 * Edit form for one supplier accounting document specification item. It reuses the editing
 * behaviour of AccountingSpecificationEditForm and only adds designer setup. Both constructors run
 * InitializeComponent after the base constructor, so the inherited layoutControl and Root exist
 * when the saved layout stream is applied.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_SupplierAccountingSpecificationEditForm_SupplierAccountingDocumentSpecificationItemProperties")]
	[DetailForm()]
	[Forms.FixHiDpiLayout()]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SupplierAccountingSpecification")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SupplierAccountingSpecification32")]
	public class SupplierAccountingSpecificationEditForm : AccountingSpecificationEditForm
{
	private IContainer components;
		
	public SupplierAccountingSpecificationEditForm() : 
		base()
	{
		InitializeComponent();
	}
	
	public SupplierAccountingSpecificationEditForm(IExtensibleApplication app) : 
		base(app)
	{
		InitializeComponent();
	}
		
	#region Windows Form Designer generated code

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
		
	/// <summary>
	/// Besides the shared settings, this sets the layout control, Root and form to 578 by 390. The
	/// changes are wrapped in BeginInit/EndInit and SuspendLayout so they apply in one pass.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplierAccountingSpecificationEditForm));
		((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
		this.SuspendLayout();
		// 
		// layoutControl
		// 
		this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1057, 116, 1137, 700);
		this.layoutControl.Size = new System.Drawing.Size(578, 390);
		// 
		// Root
		// 
		this.Root.OptionsItemText.TextToControlDistance = 0;
		this.Root.Size = new System.Drawing.Size(578, 390);
		// 
		// designSaveLayout
		// 
		this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
		// 
		// Appearance
		// 
		this.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.Appearance.Options.UseBackColor = true;
		// 
		// SupplierAccountingSpecificationPropertiesForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.Name = "SupplierAccountingSpecificationPropertiesForm";
		this.Size = new System.Drawing.Size(578, 390);
		((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
		this.ResumeLayout(false);
	}		
	#endregion

}

}
