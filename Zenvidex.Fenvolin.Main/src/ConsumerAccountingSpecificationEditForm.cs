/*
 * Edit form for one consumer accounting document specification item. It reuses the editing
 * behaviour of AccountingSpecificationEditForm and only adds designer setup. Both constructors run
 * InitializeComponent after the base constructor, so the inherited layoutControl and Root already
 * exist when the saved layout is applied.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[DetailForm()]
	[Caption("Fenvolin_Main_ConsumerAccountingSpecificationEditForm_ConsumerAccountingDocumentSpecificationItemProperties")]
	[Forms.FixHiDpiLayout()]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ConsumerAccountingSpecification")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ConsumerAccountingSpecification32")]
	public class ConsumerAccountingSpecificationEditForm : AccountingSpecificationEditForm
{
	private IContainer components;
		
	public ConsumerAccountingSpecificationEditForm() : 
		base()
	{
		InitializeComponent();
	}
	
	public ConsumerAccountingSpecificationEditForm(IExtensibleApplication app) : 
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
	/// Wraps the changes in BeginInit/EndInit and SuspendLayout/ResumeLayout so that the layout
	/// stream restored from resources is applied in one pass.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsumerAccountingSpecificationEditForm));
		((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
		this.SuspendLayout();
		// 
		// Root
		// 
		this.Root.OptionsItemText.TextToControlDistance = 0;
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
		// ConsumerAccountingSpecificationPropertiesForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.Name = "ConsumerAccountingSpecificationPropertiesForm";
		((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
		this.ResumeLayout(false);
	}		
	#endregion

}

}
