/*
 * Hosts report parameter editors in a layout control and exposes their values by parameter name.
 * OpenForm builds the name-to-control dictionary once and calls RegisterControls, where subclasses
 * call RegisterControl for each editor. GetParameterArray, the indexer and ParameterNames then
 * read that dictionary. Layout changes flow into CheckMinimumSize, so the form and an EditDialog
 * parent follow the layout's minimum size.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using System.ComponentModel;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{	
	public class BaseReportParametersForm : BaseForm, IReportParametersForm
	{
		private Dictionary<string, IPlugInEditControl> _hashtable;
		
		private System.ComponentModel.IContainer components;
		protected DevExpress.XtraLayout.LayoutControl layoutControl;
		protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		public BaseReportParametersForm(IExtensibleApplication app) : base(app)
		{
			InitializeComponent();
			layoutControl.Changed += layoutControl_Changed;
		}

		protected override void OpenForm(IPlugInFormParams formParams)
		{
			base.OpenForm(formParams);

			// A second OpenForm on the same instance returns here, so RegisterControls runs at
			// most once per form.
			if (_hashtable != null) 
				return;

			_hashtable = new Dictionary<string, IPlugInEditControl>();
			RegisterControls();
		}
		
		public BaseReportParametersForm()
		{
			InitializeComponent();
		}

		private void layoutControl_Changed(object sender, EventArgs e)
		{
			CheckMinimumSize();
		}

		protected override void CheckMinimumSize()
		{
			// Returning on equal sizes avoids resizing and notifying the parent dialog on every
			// layout change.
			if (MinimumSize == layoutControl.Root.MinSize)
				return;

			MinimumSize = layoutControl.Root.MinSize;
			if (ParentForm is EditDialog)
				((EditDialog) ParentForm).UpdateMinSize();
		}

		#region IReportParametersForm Members

		protected virtual void RegisterControls()
		{
			
		}
		
		protected void RegisterControl(string paramName, IPlugInEditControl control)
		{
			// Only usable from RegisterControls, after OpenForm has created the dictionary;
			// Dictionary.Add throws on a repeated parameter name.
			_hashtable.Add(paramName, control);
		}

		public object[] GetParameterArray()
		{
			if (_hashtable == null) 
				return null;

			int i = 0;
			// Names and values alternate: parameters "From" and "To" give ["@From", fromValue,
			// "@To", toValue], in the dictionary's enumeration order.
			var result = new object[_hashtable.Count*2];
			foreach (KeyValuePair<string, IPlugInEditControl> pair in _hashtable)
			{
				result[i*2] = @"@" + pair.Key;
				result[i*2 + 1] = pair.Value.Value;
				i++;
			}

			return result;
		}

		public virtual object this[string name]
		{
			get
			{
				// Unknown names read as null, and writes to them are ignored.
				if (_hashtable == null || !_hashtable.ContainsKey(name)) 
					return null;
				return _hashtable[name].Value;
			}
			set
			{
				if (_hashtable != null && _hashtable.ContainsKey(name))
					_hashtable[name].Value = value;
			}
		}

		public System.Collections.Generic.ICollection<string> ParameterNames
		{
			get
			{
				if (_hashtable == null) 
					return null;
				
				return _hashtable.Keys;
			}
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code

		private void InitializeComponent()
		{
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl.Location = new System.Drawing.Point(0, 0);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.Root = this.layoutControlGroup1;
			this.layoutControl.Size = new System.Drawing.Size(424, 230);
			this.layoutControl.TabIndex = 0;
			this.layoutControl.Text = "layoutControl1";
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(551, 366);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Text = "layoutControlGroup1";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// BaseReportParametersForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.layoutControl);
			this.Name = "BaseReportParametersForm";
			this.Size = new System.Drawing.Size(424, 230);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
