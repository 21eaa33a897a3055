/*
 * Edit form for one category: it shows a single text box bound to the category's Name, placed
 * between two 10-unit spacers.
 */
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// The caption is given as a resource key, and both icons come from resources under the same
    /// GUID string, differing only in resource name.
    /// </summary>
    [CaptionAttribute("Fenvolin_Forms_CategoryEditForm_CategoryProperties")]
    [LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Category32")]
	[IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Category")]
	[FixHiDpiLayout]
    public class CategoryEditForm : BaseEditForm
    {
        #region Constructor
        /// <summary>
        /// Parameterless constructor for the designer; it builds the controls without passing an
        /// application to the base form.
        /// </summary>
        public CategoryEditForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();			
        }

        /// <summary>
        /// InitializeComponent fills layoutControl and Root, which this class uses but never
        /// creates, so both must already exist when it runs after the base constructor.
        /// </summary>
        public CategoryEditForm(IExtensibleApplication app): base(app)
        {
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		#endregion
        #region Methods
        /// <summary>
        /// The base bindings run first. DataSource must be a Category, or the cast throws an
        /// InvalidCastException.
        /// </summary>
        protected override void BindControls()
        {
            base.BindControls();

            // A null DataSource passes the cast and then fails on category.Name with a
            // NullReferenceException.
            Category category = (Category)DataSource;
			txtName.Bind(category.Name);
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// With disposing false, only the base call below runs and the components container is
			// left alone.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
        #region Winform Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryEditForm));
			this.txtName = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.LayoutItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.txtName);
			resources.ApplyResources(this.layoutControl, "layoutControl");
			// 
			// Root
			// 
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.LayoutItem2,
            this.emptySpaceItem2});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			this.Root.Size = new System.Drawing.Size(400, 77);
			// 
			// designSaveLayout
			// 
			resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.BackColor = System.Drawing.Color.Transparent;
			this.txtName.Name = "txtName";
			this.txtName.ReadOnly = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.txtName;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 10);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 57);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(110, 57);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutControlItem1.Size = new System.Drawing.Size(400, 57);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(27, 20);
			this.layoutControlItem1.TextToControlDistance = 0;
			this.layoutControlItem1.TextVisible = true;
			// 
			// LayoutItem2
			// 
			this.LayoutItem2.Location = new System.Drawing.Point(0, 0);
			this.LayoutItem2.Name = "LayoutItem2";
			this.LayoutItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.LayoutItem2.Size = new System.Drawing.Size(400, 10);
			this.LayoutItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			resources.ApplyResources(this.LayoutItem2, "LayoutItem2");
			this.LayoutItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.Location = new System.Drawing.Point(0, 67);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.emptySpaceItem2.Size = new System.Drawing.Size(400, 10);
			this.emptySpaceItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// CategoryEditForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.Name = "CategoryEditForm";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion
        #region FileEnd
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created only in InitializeComponent, so BindControls relies on a constructor having run
        /// before it binds this control.
        /// </summary>
        private TextEditCtrl txtName;
        /// <summary>
        /// Placed at y 10 with height 57, under the 10-high top spacer LayoutItem2. The spacer
        /// emptySpaceItem2 therefore starts at y 67 and ends at 77, which is the Root height.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Bottom spacer, the same 400 by 10 size and 5-unit padding as the top spacer LayoutItem2.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.EmptySpaceItem LayoutItem2;
		
		#endregion
	}
}
