/*
 * Placeholder viewer form for when no file is shown: it holds only a borderless label whose text
 * comes from resources, centred and wrapped, and its viewer methods accept any file and do
 * nothing.
 */
using System.Drawing;
using Data = Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    public class NullViewerForm : BaseForm, Zenvidex.Fenvolin.Base.IPlugInViewerForm
    {
        #region Windows Form 设计器生成的代码
        /// <summary>
        /// 构造函数
        /// </summary>
        public NullViewerForm()
            : base()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public NullViewerForm(Zenvidex.Fenvolin.Base.IExtensibleApplication app)
            : base(app)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lbNoData;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NullViewerForm));
            this.lbNoData = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lbNoData
            // 
            this.lbNoData.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.lbNoData.Appearance.Options.UseBackColor = true;
            this.lbNoData.Appearance.Options.UseTextOptions = true;
            this.lbNoData.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbNoData.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbNoData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lbNoData, "lbNoData");
            this.lbNoData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lbNoData.Name = "lbNoData";
            // 
            // NullViewerForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lbNoData);
            this.Name = "NullViewerForm";
            this.ResumeLayout(false);
        }

        #endregion

        #region IPlugInViewerForm Members

        /// <summary>
        /// Always reports success without loading anything, so callers treat the placeholder as
        /// opened; CloseFile has nothing to release.
        /// </summary>
        public bool OpenFile(string fileName, long ownerId)
        {
            return true;
        }

        public void CloseFile()
        {
        }

        public bool CanViewFile(string fileName)
        {
            return true;
        }

        /// <summary>
        /// Fixed at 100 by 100, whatever file is involved.
        /// </summary>
        public System.Drawing.Size DefaultSize
        {
            get
            {
                return new Size(100, 100);
            }
        }

        #endregion
    }
}
