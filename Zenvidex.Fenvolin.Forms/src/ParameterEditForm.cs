/*
 * Edits one query parameter by binding its name, type and value to three stacked edit controls.
 * BindControls runs the base binding first and then hands each control its matching property of
 * the parameter object. UpdateFormView shows the value caption only for parameters whose
 * ParameterType is not "User" and changes the value item's top padding to match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
	[Caption("Fenvolin_Forms_QueryParameters_ParameterValue")]
	public class ParameterEditForm : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private ParameterValueEditCtrl valueEdit;
		private DevExpress.XtraLayout.LayoutControlItem lcValue;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private TextEditCtrl textEditName;
		private DevExpress.XtraLayout.LayoutControlItem lcName;
		private TextEditCtrl textEditType;
		private DevExpress.XtraLayout.LayoutControlItem lcType;

		public ParameterEditForm(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
		}

		public ParameterEditForm()
		{
			InitializeComponent();
		}

		protected override void BindControls()
		{
			base.BindControls();
			// DataSource must be a QueryParameterObject here, because the cast has no type or null
			// check.
			QueryParameterObject aObject = (QueryParameterObject)DataSource;
			textEditName.Bind(aObject.Name);
			textEditType.Bind(aObject.Type);
			valueEdit.Bind(aObject.Value);
		}

		protected override void UpdateFormView()
		{
			base.UpdateFormView();
			// A null DataSource also hides the caption, because the && stops before the
			// ParameterType lookup.
			lcValue.TextVisible = (DataSource != null) && (DataSource["ParamType"].AsString != "User");
			// Only the top padding changes, to 2 pixels with the caption or 18 without, scaled for
			// DPI; left, right and bottom keep their current values.
			lcValue.Padding = new DevExpress.XtraLayout.Utils.Padding(lcValue.Padding.Left, lcValue.Padding.Right,
				Display.ScaleToDpi(lcValue.TextVisible ? 2 : 18), lcValue.Padding.Bottom);
		}


		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose call, never from the
			// finalizer path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterEditForm));
			this.valueEdit = new Zenvidex.Fenvolin.Forms.ParameterValueEditCtrl();
			this.lcValue = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.textEditName = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.lcName = new DevExpress.XtraLayout.LayoutControlItem();
			this.textEditType = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.lcType = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcType)).BeginInit();
			this.SuspendLayout();
			//
			// layoutControl
			//
			this.layoutControl.Controls.Add(this.textEditType);
			this.layoutControl.Controls.Add(this.textEditName);
			this.layoutControl.Controls.Add(this.valueEdit);
			this.layoutControl.Size = new System.Drawing.Size(719, 351);
			//
			// Root
			//
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lcValue,
            this.lcType,
            this.lcName});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			this.Root.Size = new System.Drawing.Size(719, 351);
			//
			// designSaveLayout
			//
			this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
			//
			// valueEdit
			//
			this.valueEdit.BackColor = System.Drawing.Color.Transparent;
			this.valueEdit.EditMode = Zenvidex.Fenvolin.Base.EditMode.Undefined;
			this.valueEdit.ErrorText = "";
			this.valueEdit.Location = new System.Drawing.Point(2, 169);
			this.valueEdit.MinimumSize = new System.Drawing.Size(0, 22);
			this.valueEdit.Name = "valueEdit";
			this.valueEdit.ReadOnly = false;
			this.valueEdit.Size = new System.Drawing.Size(715, 159);
			this.valueEdit.TabIndex = 4;
			this.valueEdit.Value = null;
			//
			// lcValue
			//
			this.lcValue.Control = this.valueEdit;
			this.lcValue.CustomizationFormText = "lcValue";
			this.lcValue.Location = new System.Drawing.Point(0, 142);
			this.lcValue.MinSize = new System.Drawing.Size(124, 33);
			this.lcValue.Name = "lcValue";
			this.lcValue.Size = new System.Drawing.Size(719, 188);
			this.lcValue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lcValue.TextLocation = DevExpress.Utils.Locations.Top;
			this.lcValue.TextSize = new System.Drawing.Size(69, 25);
			//
			// emptySpaceItem1
			//
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 330);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(719, 21);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			//
			// textEditName
			//
			this.textEditName.BackColor = System.Drawing.Color.Transparent;
			this.textEditName.EditMode = Zenvidex.Fenvolin.Base.EditMode.Undefined;
			this.textEditName.ErrorText = "";
			this.textEditName.Location = new System.Drawing.Point(2, 27);
			this.textEditName.MinimumSize = new System.Drawing.Size(0, 22);
			this.textEditName.Name = "textEditName";
			this.textEditName.ReadOnly = false;
			this.textEditName.Size = new System.Drawing.Size(715, 42);
			this.textEditName.TabIndex = 5;
			this.textEditName.Value = null;
			//
			// lcName
			//
			this.lcName.Control = this.textEditName;
			this.lcName.CustomizationFormText = "lcName";
			this.lcName.Location = new System.Drawing.Point(0, 0);
			this.lcName.MinSize = new System.Drawing.Size(73, 51);
			this.lcName.Name = "lcName";
			this.lcName.Size = new System.Drawing.Size(719, 71);
			this.lcName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lcName.TextLocation = DevExpress.Utils.Locations.Top;
			this.lcName.TextSize = new System.Drawing.Size(69, 25);
			//
			// textEditType
			//
			this.textEditType.BackColor = System.Drawing.Color.Transparent;
			this.textEditType.EditMode = Zenvidex.Fenvolin.Base.EditMode.Undefined;
			this.textEditType.ErrorText = "";
			this.textEditType.Location = new System.Drawing.Point(2, 98);
			this.textEditType.MinimumSize = new System.Drawing.Size(0, 22);
			this.textEditType.Name = "textEditType";
			this.textEditType.ReadOnly = false;
			this.textEditType.Size = new System.Drawing.Size(715, 42);
			this.textEditType.TabIndex = 6;
			this.textEditType.Value = null;
			//
			// lcType
			//
			this.lcType.Control = this.textEditType;
			this.lcType.CustomizationFormText = "lcType";
			this.lcType.Location = new System.Drawing.Point(0, 71);
			this.lcType.MinSize = new System.Drawing.Size(73, 51);
			this.lcType.Name = "lcType";
			this.lcType.Size = new System.Drawing.Size(719, 71);
			this.lcType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lcType.TextLocation = DevExpress.Utils.Locations.Top;
			this.lcType.TextSize = new System.Drawing.Size(69, 25);
			//
			// ParameterEditForm
			//
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.Name = "ParameterEditForm";
			this.Size = new System.Drawing.Size(719, 351);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcType)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
