/*
 * Edits and lists how a detail form's parameters map to master-form fields, and lists all main or
 * detail forms. ParamMappingsGridForm loads the FormMappings for the form ID in its parameters and
 * attaches any master field list it was given. It opens ParamMapingEditForm to edit one row.
 * ParamMappingsForm names that grid as its master form, and on confirm it walks the master form's
 * rows, throwing while any row lacks a master field. ShowFormListGridForm uses one OperateType
 * parameter to choose both its rows and its caption.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ParameterMapping")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ParameterMapping32")]
    [FixHiDpiLayout]
	[Caption("Fenvolin_Main_LangId_ParameterMapping")]
	public class ParamMapingEditForm : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private TextEditCtrl nameTextEditCtrl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private ComboBoxEditCtrl masterComboBoxEditCtrl;
		private TextEditCtrl typeTextEditCtrl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		public ParamMapingEditForm()
		{
			InitializeComponent();
		}

		public ParamMapingEditForm(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Casts DataSource to a single FormMapping, so the form shows one mapping row. Its detail
		/// name, type and master name go to the three editors. The master combo box is set
		/// read-only in InitializeComponent.
		/// </summary>
		protected override void BindControls()
		{
			base.BindControls();

			var dataSource = (FormMapping)DataSource;

			nameTextEditCtrl.Bind(dataSource.DetailParamName);
			typeTextEditCtrl.Bind(dataSource.ParamType);
			masterComboBoxEditCtrl.Bind(dataSource.MasterParamName);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamMapingEditForm));
			this.nameTextEditCtrl = new TextEditCtrl();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.typeTextEditCtrl = new TextEditCtrl();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.masterComboBoxEditCtrl = new ComboBoxEditCtrl();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.masterComboBoxEditCtrl);
			this.layoutControl.Controls.Add(this.typeTextEditCtrl);
			this.layoutControl.Controls.Add(this.nameTextEditCtrl);
			this.layoutControl.Size = new System.Drawing.Size(429, 159);
			// 
			// Root
			// 
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem2,
			this.layoutControlItem3});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			this.Root.Size = new System.Drawing.Size(429, 159);
			// 
			// designSaveLayout
			// 
			this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
			// 
			// nameTextEditCtrl
			// 
			this.nameTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
			this.nameTextEditCtrl.Location = new System.Drawing.Point(6, 26);
			this.nameTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			this.nameTextEditCtrl.Name = "nameTextEditCtrl";
			this.nameTextEditCtrl.ReadOnly = false;
			this.nameTextEditCtrl.Size = new System.Drawing.Size(418, 22);
			this.nameTextEditCtrl.TabIndex = 4;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.nameTextEditCtrl;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 53);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(31, 53);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(429, 53);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "layoutControlItem1";
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
			this.layoutControlItem1.TextToControlDistance = 0;
			// 
			// typeTextEditCtrl
			// 
			this.typeTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
			this.typeTextEditCtrl.Location = new System.Drawing.Point(6, 79);
			this.typeTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			this.typeTextEditCtrl.Name = "typeTextEditCtrl";
			this.typeTextEditCtrl.ReadOnly = false;
			this.typeTextEditCtrl.Size = new System.Drawing.Size(418, 22);
			this.typeTextEditCtrl.TabIndex = 5;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.typeTextEditCtrl;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 53);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 53);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(31, 53);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(429, 53);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.Text = "layoutControlItem2";
			this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 20);
			this.layoutControlItem2.TextToControlDistance = 0;
			// 
			// masterComboBoxEditCtrl
			// 
			this.masterComboBoxEditCtrl.BackColor = System.Drawing.Color.Transparent;
			this.masterComboBoxEditCtrl.IsTextEditor = false;
			this.masterComboBoxEditCtrl.Location = new System.Drawing.Point(6, 132);
			this.masterComboBoxEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			this.masterComboBoxEditCtrl.Name = "masterComboBoxEditCtrl";
			this.masterComboBoxEditCtrl.ReadOnly = true;
			this.masterComboBoxEditCtrl.Size = new System.Drawing.Size(418, 22);
			this.masterComboBoxEditCtrl.TabIndex = 6;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.masterComboBoxEditCtrl;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 106);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 53);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(31, 53);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(429, 53);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.Text = "layoutControlItem3";
			this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(93, 20);
			this.layoutControlItem3.TextToControlDistance = 0;
			// 
			// ParamMapingEditForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "ParamMapingEditForm";
			this.Size = new System.Drawing.Size(429, 159);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			this.ResumeLayout(false);
		}
	}

    /// <summary>
    /// 参数匹配列表窗体
    /// </summary>
    [MasterForm(typeof(ParamMappingsGridForm))]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ParameterMapping")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ParameterMapping32")]
    [Caption("Fenvolin_Main_ParamMapingsForm_ParameterMapings")]
    public class ParamMappingsForm : PlugInForm
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="app">扩展的应用实例</param>
        public ParamMappingsForm(IExtensibleApplication app)
           : base(app)
        {
        }

        /// <summary>
        /// 确定事件
        /// </summary>
        protected override void ClickOk()
        {
            // 检查参数匹配
            if (!CheckParamMappings())
            {
                // Throwing is how this override refuses to confirm. The message key is translated,
                // and the parameter name is left empty.
                throw new ArgumentException((string)(Translate)"Fenvolin_Main_ParamMapingsForm_CheckParamMaps", string.Empty);
            }
        }

        /// <summary>
        /// 检查参数匹配
        /// </summary>
        /// <returns>是否通过检查</returns>
        public bool CheckParamMappings()
        {
            // The cast throws InvalidCastException when the master form is not an IPlugInDataForm.
            Zenvidex.Fenvolin.Base.IPlugInDataForm form = (Zenvidex.Fenvolin.Base.IPlugInDataForm)MasterForm;

            // A null or empty list skips the loop and passes. Otherwise the first row with a null
            // or empty master name fails the check. For example, master names "A", "", "B" return
            // false at the second row.
            if (form.DataSource != null && form.DataSource.Count > 0)
            {
                foreach (FormMapping paramMapping in (FormMappings)form.DataSource)
                {
                    if (string.IsNullOrEmpty(paramMapping.MasterParamName.AsString))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }

    [Caption("Fenvolin_Main_ParamMapingsForm_ParameterMapings")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class ParamMappingsGridForm : DataViewForm
	{
		public ParamMappingsGridForm(IExtensibleApplication app)
			: base(app)
		{
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);

            // Set here so that editing a grid row opens ParamMapingEditForm.
            EditFormType = typeof(ParamMapingEditForm);
			var mappings = (FormMappings)bizObjectList;

			AddColumn(mappings.DetailParamName);
			AddColumn(mappings.ParamType);
			AddColumn(mappings.MasterParamName);
		}

		protected override BizObjectList GetDataSource()
		{
			// Without an ID there is no mapping list to load, so the grid gets no data source.
			if (FormParams.NotAssigned("ID"))
			{
				return null;
			}

			FormMappings mappings = DataApplication.Configuration.FormMappings(FormParams["ID"].AsLongInt);
            // The master fields are optional. When they are passed, they are attached to the
            // freshly loaded list before it is returned.
            if (!FormParams.NotAssigned("masterFields"))
            {
                mappings.SetMasterFields((FieldList)FormParams["masterFields"].Value);
            }

            return mappings;
		}

		protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
		{
            // Copies the notifying form's master field list into this grid's own parameters before
            // the base handles the scroll. A later GetDataSource call then attaches the new
            // fields.
            if (e.FormParams.Contains("masterFields"))
            {
                FormParams["masterFields"].Value = e.FormParams["masterFields"].Value;
            }

			base.ProcessNotifyScroll(e);
		}

		/// <summary>
		/// Rows cannot be added here; they come only from the list loaded in GetDataSource.
		/// </summary>
		protected override bool CanInsert
		{
			get
			{
				return false;
			}
		}

		protected override void InitializeDataControl()
		{
			base.InitializeDataControl();

			DataControl.Events.GetCustomColumnEditor += Events_GetCustomColumnEditor;
		}

		/// <summary>
		/// Skips missing or disposed rows. It asks for a browser-style editor only in the
		/// MasterParamName column, so the other columns keep their default editors.
		/// </summary>
		static void Events_GetCustomColumnEditor(object sender, DataControlGetCustomEditorEventArgs e)
		{
			if (e.BizObject == null || e.BizObject.Disposed)
			{
				return;
			}

			if (e.Column.Name != e.BizObject["MasterParamName"].Name)
			{
				return;
			}

			e.ColumnEditorStyle = ColumnEditorStyle.Lookup;
		}
	}

    /// <summary>
    /// 主从窗体列表
    /// </summary>
    [Caption("Fenvolin_Main_ShowDetailFormsForm_DelailForms")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class ShowFormListGridForm : DataViewForm
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="app">扩展的应用程序实例</param>
        public ShowFormListGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        /// <summary>
        /// 初始化列
        /// </summary>
        /// <param name="bizObjectList">当前具体列表实例</param>
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            var formList = (ProjectFormList)bizObjectList;
            AddColumn(formList.FormType);
            AddColumn(formList.FormCaption);
        }

        protected override BizObjectList GetDataSource()
        {
            // OperateType 0 lists detail forms and 1 lists main forms. A missing or other value
            // gives no data source.
            if (FormParams.NotAssigned("OperateType")) return null;
            long operateType = FormParams["OperateType"].AsLongInt;
            switch (operateType)
            {
                case 0L:
                    return PlugInForms.GetDetailFormList(this.ExtensibleApplication);
                case 1L:
                    return PlugInForms.GetMainFormList(this.ExtensibleApplication);
                default:
                    return null;
            }
        }

        protected override void RefreshClick()
        {
            // 暂时取消刷新功能
        }

        /// <summary>
        /// Follows the same OperateType cases as GetDataSource, so the caption matches the list
        /// shown. Missing or other values fall back to the base caption.
        /// </summary>
        public override string Caption
        {
            get
            {
                if (FormParams.NotAssigned("OperateType")) return base.Caption;

                long operateType = FormParams["OperateType"].AsLongInt;
                switch (operateType)
                {
                    case 0L:
                        return (string)(Translate)"Fenvolin_Main_ShowDetailFormsForm_AllDetailForms";
                    case 1L:
                        return (string)(Translate)"Fenvolin_Main_ShowDetailFormsForm_AllMainForms";
                    default:
                        return base.Caption;
                }
            }
        }
    }
}
