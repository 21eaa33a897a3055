/*
 * Detail form for one recorded lookup. Its designer layout holds a single memo captioned "Call
 * stack", and BindControls binds that memo to the record's FailureReport property.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Spy.Lang;

namespace Zenvidex.Fenvolin.Spy;

[FixHiDpiLayout]
[Caption("Call stack", false)]
public class ResourceStringRequestsEditForm : BaseEditForm
{
	private System.ComponentModel.IContainer components;
	private Zenvidex.Fenvolin.Forms.MemoEditCtrl memoEditCtrl1;
	/// <summary>
	/// Places the memo in the layout's Root and shows the "Call stack" caption above it.
	/// </summary>
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

	/// <summary>
	/// Builds the same layout as the other constructor, but without an application passed to the
	/// base.
	/// </summary>
	public ResourceStringRequestsEditForm()
	{
		InitializeComponent();
	}
	public ResourceStringRequestsEditForm(IExtensibleApplication app) : base(app)
	{
		InitializeComponent();
	}
	
	protected override void BindControls()
	{
		base.BindControls();			   	
		// The FailureReport property is the value that the "Call stack" caption labels.
		memoEditCtrl1.Bind(DataSource[StringsResourceStringRequests.FailureReport]);
	}
	protected override void Dispose(bool disposing)
	{
		// components may be null when the designer created no components that need disposing.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// BeginInit and SuspendLayout on the layout control, Root and the item come before any
	/// property is set, so the item's position, size and caption are applied together at the
	/// EndInit and ResumeLayout calls at the end.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceStringRequestsEditForm));
		this.memoEditCtrl1 = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
		this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
		((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
		this.layoutControl.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
		this.SuspendLayout();
		// 
		// layoutControl
		// 
		this.layoutControl.Controls.Add(this.memoEditCtrl1);
		// 
		// Root
		// 
		this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
		this.Root.OptionsItemText.TextToControlDistance = 0;
		// 
		// designSaveLayout
		// 
		this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
		// 
		// memoEditCtrl1
		// 
		this.memoEditCtrl1.BackColor = System.Drawing.Color.Transparent;
		this.memoEditCtrl1.Location = new System.Drawing.Point(6, 26);
		this.memoEditCtrl1.MinimumSize = new System.Drawing.Size(0, 22);
		this.memoEditCtrl1.Name = "memoEditCtrl1";
		this.memoEditCtrl1.ReadOnly = false;
		this.memoEditCtrl1.Size = new System.Drawing.Size(418, 212);
		this.memoEditCtrl1.TabIndex = 4;
		// 
		// layoutControlItem1
		// 
		this.layoutControlItem1.Control = this.memoEditCtrl1;
		this.layoutControlItem1.CustomizationFormText = "Call stack";
		this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
		this.layoutControlItem1.Name = "layoutControlItem1";
		this.layoutControlItem1.Size = new System.Drawing.Size(429, 243);
		this.layoutControlItem1.Text = "Call stack";
		this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
		this.layoutControlItem1.TextSize = new System.Drawing.Size(46, 20);
		this.layoutControlItem1.TextToControlDistance = 0;
		// 
		// ResourceStringRequestsEditForm
		// 
		this.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.Appearance.Options.UseBackColor = true;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.Name = "ResourceStringRequestsEditForm";
		((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
		this.layoutControl.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
		this.ResumeLayout(false);
	}
}
