/*
 * Wraps a DevExpress date editor in the shared editor-control base and binds its edit value to a
 * property's AsDate member, with immediate updates. Values move between editor and property only
 * while a binding exists. Unbinding disables the editor and shows today's date. Size and position
 * come from the control's resources, and FixedHeight reports a height two pixels above the inner
 * editor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors.Repository;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// DateEditCtrl 的摘要说明。
	/// </summary>
    public class DateEditCtrl : BaseEditCtrl
	{
		readonly System.ComponentModel.IContainer components = null;
        DevExpress.XtraEditors.DateEdit dateEdit;

        public DateEditCtrl()
		{
			InitializeComponent();
        }

        protected override Control MainControl
        {
            get { return this.dateEdit; }
        }

        public DateTime DateTime
        {
            // Reads the editor directly, not the bound property, so it returns the displayed date
            // even when nothing is bound.
            get { return dateEdit.DateTime; }
        }

        /// <summary>
        /// 输入掩码控制属性
        /// </summary>
        public DevExpress.XtraEditors.Mask.MaskProperties Mask
        {
            get { return this.dateEdit.Properties.Mask; }
        }

        /// <summary>
        /// 指示该控件是否是只读的。
        /// </summary>
        public override bool ReadOnly
        {
            get { return this.dateEdit.Properties.ReadOnly; }
            set
            {
                // The base flag is set before the editor's, keeping the getter, which reads the
                // editor, in step with the assigned value.
                base.ReadOnly = value;
                this.dateEdit.Properties.ReadOnly = value;
            }
        }

        /// <summary>
        /// 绑定到Prop。
        /// </summary>
        public override void Bind(Property prop)
		{
			base.Bind(prop);
            // Clearing first prevents a second binding on EditValue when Bind is called again.
            this.dateEdit.DataBindings.Clear();
            this.dateEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this.dateEdit.DataBindings.Add("EditValue", this.Property, "AsDate");
			this.dateEdit.Enabled = true;
		}

        /// <summary>
        /// 解除绑定
        /// </summary>
        public override void UnBind()
        {
            base.UnBind();
            dateEdit.DataBindings.Clear();
            dateEdit.Enabled = false;
            // While unbound and disabled, the editor shows midnight of the current day rather than
            // an empty value.
            dateEdit.EditValue = System.DateTime.Now.Date;
        }

        public override void ReadValue()
		{
			// Does nothing before Bind or after UnBind; otherwise it refreshes the editor from the
			// property.
			if (dateEdit.DataBindings.Count > 0)
                dateEdit.DataBindings[0].ReadValue();
		}

        public override void WriteValue()
		{
			// Writes the editor value back to the property, only while a binding exists.
			if (dateEdit.DataBindings.Count > 0)
                this.dateEdit.DataBindings[0].WriteValue();
        }

        /// <summary>
        /// 返回固定高度。
        /// </summary>
        public override int FixedHeight
        {
            // Example: an inner editor 20 pixels high gives a fixed height of 22.
            get { return this.dateEdit.Height + 2; }
        }

		#region Component Designer generated code
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// dateEdit is given child index 0 last, so it ends up in front of picLock.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateEditCtrl));
            this.dateEdit = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEdit
            // 
            resources.ApplyResources(this.dateEdit, "dateEdit");
            this.dateEdit.EditValue = null;
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // 
            // DateTimeEditCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dateEdit);
            this.Name = "DateTimeEditCtrl";
            this.Controls.SetChildIndex(this.picLock, 0);
            this.Controls.SetChildIndex(this.dateEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
