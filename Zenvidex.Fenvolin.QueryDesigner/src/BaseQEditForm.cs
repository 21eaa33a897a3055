/*
 * Base editing form that query designer plug-ins derive from, adapting the plug-in edit form
 * contract to BaseEditForm. Assigning the data source through IPlugInEditForm turns a QdTreeItem
 * into a BizObject by wrapping its underlying object in a one-element
 * CommonCollectionBizObjectList; any other BizObject is assigned as is. Apply and Cancel forward
 * to the inherited implementations.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using System;
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Tools;
    using Zenvidex.Fenvolin.Forms;
    using Zenvidex.Fenvolin.Base;
    using System.Collections.Generic;


    /// <summary>
    ///  [业务查询控件] 的设计窗口
    /// </summary>
    [FixHiDpiLayout]
    public class BaseQEditForm : BaseEditForm, IPlugInEditForm
    {
        private IContainer components;

        public BaseQEditForm()
        {
            InitializeComponent();
        }

        public BaseQEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is an explicit implementation, so the QdTreeItem routing runs only when callers go
        /// through IPlugInEditForm. Setting DataSource on the class itself skips the check.
        /// </summary>
        BizObject IPlugInEditForm.DataSource
        {
            get
            {
                return this.DataSource;
            }
            set
            {
                if (value is QdTreeItem)
                {
                    SetDataSourceNew(value as QdTreeItem);
                }
                else
                {
                    this.DataSource = value;
                }
            }
        }

        private void SetDataSourceNew(QdTreeItem qdTreeItem)
        {
            // A new item leaves DataSource unchanged, so the form keeps whatever it showed before.
            if (!qdTreeItem.IsNewItem)
            {
                var newObject = new List<object>(1) { qdTreeItem.Object };
                CommonCollectionBizObjectList collectionBizObjectList = new CommonCollectionBizObjectList(this.DataApplication, newObject);
                this.DataSource = collectionBizObjectList[0];
            }
        }

        bool IPlugInEditForm.Apply()
        {
            return this.Apply();
        }

        void IPlugInEditForm.Cancel()
        {
            this.Cancel();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseQEditForm));
            ((ISupportInitialize)this.layoutControl).BeginInit();
            ((ISupportInitialize)this.Root).BeginInit();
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
            // BaseQEditForm
            // 
            this.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "BaseQEditForm";
            ((ISupportInitialize)this.layoutControl).EndInit();
            ((ISupportInitialize)this.Root).EndInit();
            this.ResumeLayout(false);
        }
    }
}
