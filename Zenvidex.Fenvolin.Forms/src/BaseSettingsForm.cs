/*
 * Base for settings editors that always permits editing and keeps its minimum size unchanged,
 * because CheckMinimumSize is emptied; its setup applies localized resources to the inherited
 * save-layout item and to the form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Zenvidex.Fenvolin.Forms
{
	[FixHiDpiLayout]
	public class BaseSettingsForm : BaseEditForm
	{
		private System.ComponentModel.IContainer components;

		public BaseSettingsForm()
		{
			InitializeComponent();
		}

		public BaseSettingsForm(Zenvidex.Fenvolin.Base.IExtensibleApplication app) : base(app)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Editing is enabled regardless of any state the base form checks.
		/// </summary>
		protected override bool AlwaysAllowEdit
		{
			get 
			{ 
				return true;
			}
		}

		protected override void CheckMinimumSize()
		{
			// overridden since UpdateMinSize is not used
			// for this type of forms
		}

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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseSettingsForm));
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			this.SuspendLayout();
			// 
			// designSaveLayout
			// 
			resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
			// 
			// BaseSettingsForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.Name = "BaseSettingsForm";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
