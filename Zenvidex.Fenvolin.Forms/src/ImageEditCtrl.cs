/*
 * Edits an image field. Once bound to an ImageFieldProperty, it shows the property's picture in a
 * PictureEdit that fills the control, and LoadFromFile and SaveToFile move image data between the
 * property and disk. Bind and LoadFromFile both end in UpdateImage, which reads the property's
 * image. If that read throws, the PictureEdit is replaced by a new one showing an error picture,
 * and from then on picEdit, and so MainControl, refer to the replacement.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 图片编辑框
    /// </summary>
    public class ImageEditCtrl : BaseEditCtrl
    {
        private IContainer components;
        private PictureEdit picEdit;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ImageEditCtrl()
        {
            InitializeComponent();
            picEdit.Dock = DockStyle.Fill;
            // Zoom follows the display scale so the picture keeps its apparent size on high-DPI
            // screens.
            picEdit.Properties.ZoomPercent = Display.GetDisplayScaleFactorPercent();
        }

        /// <summary>
        /// 控件
        /// </summary>
        protected override Control MainControl => picEdit;

        /// <summary>
        /// 图片属性
        /// </summary>
        private ImageFieldProperty ImageProperty => (ImageFieldProperty)Property;

        /// <summary>
        /// 绑定属性
        /// </summary>
        /// <param name="prop">属性</param>
        public override void Bind(Property prop)
        {
            // The type check comes before base.Bind so a wrong property is never bound;
            // ImageProperty casts Property without checking and relies on this.
            if (!(prop is ImageFieldProperty))
            {
                throw new NotSupportedException();
            }

            base.Bind(prop);

            picEdit.Properties.ReadOnly = !Property.AllowEdit;
            picEdit.Visible = true;
            picEdit.Enabled = true;
            UpdateImage();
        }

        /// <summary>
        /// 去绑定
        /// </summary>
        public override void UnBind()
        {
            base.UnBind();

            picEdit.Visible = false;
            picEdit.Enabled = false;
            picEdit.Image = null;
        }

        /// <summary>
        /// 更新图片
        /// </summary>
        private void UpdateImage()
        {
            // The error picture is fetched before the try so it is ready for the catch branch.
            Image img = (Image)CommonResources.Resources[@"Image.Error"];
            try
            {
                picEdit.Image = ImageProperty.AsImage;
                picEdit.Refresh();
            }
            catch (Exception)
            {
                // The replacement takes the old editor's parent, position and size; setting Parent
                // adds it to the same container.
                PictureEdit pe = new PictureEdit();
                pe.Parent = picEdit.Parent;
                pe.Location = picEdit.Location;
                pe.Size = picEdit.Size;
                pe.Dock = picEdit.Dock;
                pe.Properties.AllowZoom = picEdit.Properties.AllowZoom;
                pe.Properties.ZoomPercent = picEdit.Properties.ZoomPercent;
                pe.Properties.ReadOnly = picEdit.Properties.ReadOnly;
                pe.Image = img;
                pe.BringToFront();
                try
                {
                    // The finally makes picEdit point at the replacement even if detaching or
                    // disposing the old editor throws.
                    picEdit.Parent = null;
                    picEdit.Dispose();
                }
                finally
                {
                    picEdit = pe;
                }
            }
        }

        /// <summary>
        /// 固定高度
        /// </summary>
        public override int FixedHeight => (int)(48 * Display.GetDisplayScaleFactor()) + 2;

        /// <summary>
        /// 加载文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        public void LoadFromFile(string fileName)
        {
            ImageProperty.LoadFromFile(fileName);
            // Reloads the editor from the property after the load; if the property's image then
            // cannot be read, the error picture is shown.
            UpdateImage();
        }

        /// <summary>
        /// 保存到文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        public void SaveToFile(string fileName)
        {
            // Only writes out the stored value; the displayed picture does not change, so no
            // refresh follows.
            ImageProperty.SaveToFile(fileName);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageEditCtrl));
            this.picEdit = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // picEdit
            // 
            this.picEdit.EditValue = global::Zenvidex.Fenvolin.Forms.Properties.Resources.Delete;
            resources.ApplyResources(this.picEdit, "picEdit");
            this.picEdit.Name = "picEdit";
            this.picEdit.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.True;
            this.Controls.Add(this.picEdit);
            this.Name = "ImageEditCtrl";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.picEdited, 0);
            this.Controls.SetChildIndex(this.picEdit, 0);
            this.Controls.SetChildIndex(this.picLock, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
