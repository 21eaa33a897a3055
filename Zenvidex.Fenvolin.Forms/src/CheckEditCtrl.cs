/*
 * Implements a checkbox edit field bound two-way to a data property's value. Bind puts the
 * property's caption on the checkbox, hides the layout caption and adds the data binding. Changes
 * the editor flags as modified reach the property through CheckedChanged and WriteValue, and the
 * caption action update keeps the checkbox text in sync with Caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
    public class CheckEditCtrl : BaseEditCtrl
    {
        private int _customFixedHeight;
        private IContainer components;
        private CheckEdit chkEdit;

        public CheckEditCtrl()
        {
            InitializeComponent();
        }

        protected override AnchorStyles IconAnchorStyles
        {
            get { return AnchorStyles.Left; }
        }

        // 重载可视的编辑控件
        protected override Control MainControl
        {
            get { return chkEdit; }
        }

        // 重载ReadOnly方法，当只读属性改变的时候
        // 同步编辑框的只读状态
        public override bool ReadOnly
        {
            // Read from the checkbox itself, so the editor's own ReadOnly is the value reported
            // back.
            get { return chkEdit.Properties.ReadOnly; }

            set
            {
                base.ReadOnly = value;
                chkEdit.Properties.ReadOnly = value;
            }
        }

        // 重载基类的绑定方法
        // 将编辑框和Property进行双向绑定
        public override void Bind(Property prop)
        {
            base.Bind(prop);

            chkEdit.Text = Property.Caption;

            // 标题由复选框显示，隐藏布局项标题
            LayoutControlItem.TextVisible = false;

            if (Property.IsRequired)
                chkEdit.Font = new Font(chkEdit.Font, FontStyle.Bold);

            // Existing bindings are cleared first, so rebinding leaves a single binding, which
            // ReadValue and WriteValue rely on by using index 0.
            chkEdit.DataBindings.Clear();

            chkEdit.DataBindings.Add(FieldID.CHECKED, Property, FieldID.Value);

            // 默认更新值
            chkEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // 设置为可用
            chkEdit.Enabled = true;

            // 设置靠左对齐
            chkEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        }

        public override void UnBind()
        {
            base.UnBind();
            chkEdit.DataBindings.Clear();
            chkEdit.Enabled = false;
            chkEdit.Checked = false;
        }

        public override void ReadValue()
        {
            // With no binding, as after UnBind, reading and writing do nothing.
            if (chkEdit.DataBindings.Count > 0)
            {
                chkEdit.DataBindings[0].ReadValue();
            }
        }

        public override void WriteValue()
        {
            if (chkEdit.DataBindings.Count > 0)
            {
                chkEdit.DataBindings[0].WriteValue();
            }
        }

        protected override void actnCaption_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            base.actnCaption_ActionUpdate(sender, e);

            if (chkEdit.Text != Caption)
                chkEdit.Text = Caption;
        }

        private void chkEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Only changes the editor marks as modified are written back. UnBind clears the
            // bindings before unchecking the box, so that change never reaches a property.
            if (chkEdit.IsModified)
            {
                WriteValue();
            }
        }

        // 重载固定高度属性
        public override int FixedHeight
        {
            get
            {
                // 如果没有设置自定义高度，则返回自适应高度
                if (_customFixedHeight <= 0)
                {
                    // The automatic height scales 20 pixels by the display factor and adds 2. At
                    // factor 1.5 that is (int)30 + 2 = 32; at 1.0 it is 22.
                    float factor = Display.GetDisplayScaleFactor();
                    return (int)(20f * factor) + 2;
                }
                return _customFixedHeight;
            }
        }

        // 设置固定高度为自定义高度
        public void SetFixedHeight(int fixedHeight)
        {
            // Zero or a negative value switches back to the automatic height.
            _customFixedHeight = fixedHeight;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CheckEditCtrl));
            this.chkEdit = new CheckEdit();
            ((ISupportInitialize)(this.picLock)).BeginInit();
            ((ISupportInitialize)(this.picEdited)).BeginInit();
            ((ISupportInitialize)(this.chkEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // picLock
            // 
            resources.ApplyResources(this.picLock, "picLock");
            // 
            // chkEdit
            // 
            resources.ApplyResources(this.chkEdit, "chkEdit");
            this.chkEdit.Name = "chkEdit";
            this.chkEdit.Properties.Appearance.BackColor = Color.Transparent;
            this.chkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.chkEdit.Properties.Caption = resources.GetString("chkEdit.Properties.Caption");
            this.chkEdit.CheckedChanged += new EventHandler(this.chkEdit_CheckedChanged);
            // 
            // CheckEditCtrl
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.chkEdit);
            this.Name = "CheckEditCtrl";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.picEdited, 0);
            this.Controls.SetChildIndex(this.picLock, 0);
            this.Controls.SetChildIndex(this.chkEdit, 0);
            ((ISupportInitialize)(this.picLock)).EndInit();
            ((ISupportInitialize)(this.picEdited)).EndInit();
            ((ISupportInitialize)(this.chkEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
