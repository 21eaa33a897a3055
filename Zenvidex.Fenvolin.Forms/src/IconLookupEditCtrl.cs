/*
 * Shows the icon that a lookup property points to: the property's display value is taken as an
 * index into an image list copied from the owning application's extensible icon list. Bind,
 * ReadValue and WriteValue each end in UpdateImage, which refreshes that copy and then picks the
 * picture, so the icon follows every value change. A choose action linked to the button is enabled
 * only while the bound property allows editing, and UpdateView stacks the button under a square
 * picture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 图标查询编辑框
    /// </summary>
    public class IconLookupEditCtrl : BaseLookupEditCtrl
    {
        private IContainer components;
        private PictureEdit picEdit;
        protected ImageList imageList;
        private ActionList actionList1;
        private Action actionChooseIcon;

        /// <summary>
        /// 构造函数
        /// </summary>
        public IconLookupEditCtrl()
        {
            InitializeComponent();
            // InitializeComponent always creates components; the check guards the Add below, which
            // puts actionList1 under components so Dispose releases it.
            if (components == null)
            {
                throw new NotSupportedException();
            }
            components.Add(actionList1);

            picEdit.Properties.ZoomPercent = Display.GetDisplayScaleFactorPercent();

            actionChooseIcon.ActionUpdate += ActionChooseIconOnActionUpdate;
        }

        /// <summary>
        /// 图标操作动作更新时
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ActionChooseIconOnActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            // With no bound property the action is disabled.
            e.Action.Enabled = Property?.AllowEdit ?? false;
        }

        /// <summary>
        /// 更新列表
        /// </summary>
        protected void RefreshExtImageList()
        {
            IExtensibleImageList eim = OwnerForm?.ExtensibleApplication as IExtensibleImageList;
            // When the owner form or its application offers no extensible icon list, imageList
            // keeps its current images.
            if (eim != null)
            {
                eim.Refresh();
                // Clearing before copying keeps imageList positions equal to the source indices,
                // which UpdateImage relies on.
                imageList.Images.Clear();
                for (int i = 0; i < eim.Count; i++)
                {
                    imageList.Images.Add(eim[i]);
                }
            }
        }

        /// <summary>
        /// 绑定属性
        /// </summary>
        /// <param name="prop">数据属性</param>
        public override void Bind(Property prop)
        {
            base.Bind(prop);

            picEdit.Properties.ReadOnly = !Property.AllowEdit;
            // With bindings cleared, the picture is set only from code through UpdateImage.
            picEdit.DataBindings.Clear();
            picEdit.Enabled = true;
            UpdateImage();
        }

        /// <summary>
        /// 去绑定
        /// </summary>
        public override void UnBind()
        {
            base.UnBind();

            picEdit.DataBindings.Clear();
            picEdit.Enabled = false;
            picEdit.Image = null;
        }

        /// <summary>
        /// 读取值
        /// </summary>
        public override void ReadValue()
        {
            base.ReadValue();
            UpdateImage();
        }

        /// <summary>
        /// 写入值
        /// </summary>
        public override void WriteValue()
        {
            base.WriteValue();
            UpdateImage();
        }

        /// <summary>
        /// 更新图像
        /// </summary>
        protected void UpdateImage()
        {
            RefreshExtImageList();
            int index = DisplayProperty.AsInteger;
            // An index outside the list shows no picture: with 10 icons, -1 or 10 give null, while
            // 0 to 9 pick an icon.
            picEdit.Image = index >= 0 && index < imageList.Images.Count ? imageList.Images[index] : null;
        }

        /// <summary>
        /// 固定高度
        /// </summary>
        public override int FixedHeight => 104;

        /// <summary>
        /// 更新视图
        /// </summary>
        public override void UpdateView()
        {
            base.UpdateView();

            Size sz = Display.Scale(new Size(75, 75));
            // At a scale of 1 the picture spans 0–75 and the button 77–102 vertically, which fits
            // within the fixed height of 104.
            picEdit.SetBounds(0, 0, sz.Width, sz.Height);

            sz = Display.Scale(new Size(75, 25));
            btnChoose.SetBounds(
                picEdit.Left,
                picEdit.Top + picEdit.Height + Display.Scale(2),
                sz.Width,
                sz.Height);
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
                // Disposes imageList and actionList1, both held by components.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconLookupEditCtrl));
            this.picEdit = new DevExpress.XtraEditors.PictureEdit();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.actionList1 = new ActionList();
            this.actionChooseIcon = new Action();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnChoose
            // 
            resources.ApplyResources(this.btnChoose, "btnChoose");
            // 
            // picLock
            // 
            resources.ApplyResources(this.picLock, "picLock");
            // 
            // picEdit
            // 
            this.picEdit.EditValue = global::Zenvidex.Fenvolin.Forms.Properties.Resources.Delete;
            resources.ApplyResources(this.picEdit, "picEdit");
            this.picEdit.Name = "picEdit";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // actionList1
            // 
            this.actionList1.Items.AddRange(new object[] {
            this.actionChooseIcon});
            this.actionList1.Parent = this;
            // 
            // actionChooseIcon
            // 
            this.actionChooseIcon.LinkedControls.Add(this.btnChoose);
            resources.ApplyResources(this.actionChooseIcon, "actionChooseIcon");
            // 
            // IconLookupEditCtrl
            // 
            this.Controls.Add(this.picEdit);
            resources.ApplyResources(this, "$this");
            this.Name = "IconLookupEditCtrl";
            this.Controls.SetChildIndex(this.picEdited, 0);
            this.Controls.SetChildIndex(this.picLock, 0);
            this.Controls.SetChildIndex(this.btnChoose, 0);
            this.Controls.SetChildIndex(this.picEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
