/*
 * Wraps a time editor whose EditValue is bound to a record property's AsDateTime value. Bind
 * enables the editor and binds it. UnBind removes the binding, disables the editor and shows
 * today's date. ReadValue and WriteValue move the value through that single binding on request.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    public class TimeEditCtrl : BaseEditCtrl
    {
        private IContainer components;
        private DevExpress.XtraEditors.TimeEdit timeEdit;

        public TimeEditCtrl()
        {
            InitializeComponent();
        }

        protected override Control MainControl => timeEdit;

        public override bool ReadOnly
        {
            // Reads the inner editor's flag. The setter keeps the base control and the editor in
            // agreement.
            get => timeEdit.Properties.ReadOnly;
            set
            {
                base.ReadOnly = value;
                timeEdit.Properties.ReadOnly = value;
            }
        }

        public override void Bind(Property prop)
        {
            base.Bind(prop);
            // Clearing first lets Bind be called again, since WinForms rejects a second binding to
            // EditValue.
            timeEdit.DataBindings.Clear();
            // Each edit is pushed to the property as it happens, not when the control loses focus.
            timeEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            timeEdit.DataBindings.Add("EditValue", Property, "AsDateTime");
            timeEdit.Enabled = true;
        }

        public override void UnBind()
        {
            base.UnBind();
            timeEdit.DataBindings.Clear();
            timeEdit.Enabled = false;
            // Shows today's date at midnight while nothing is bound.
            timeEdit.EditValue = DateTime.Now.Date;
        }

        public override void ReadValue()
        {
            // Bind adds exactly one binding, so index 0 is it. When unbound, nothing happens.
            if (timeEdit.DataBindings.Count > 0)
                timeEdit.DataBindings[0].ReadValue();
        }

        public override void WriteValue()
        {
            if (timeEdit.DataBindings.Count > 0)
                timeEdit.DataBindings[0].WriteValue();
        }

        private void timeEdit_EditValueChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the components made by the designer before the base control disposes its
            // children.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region 构件设计器生成的代码

        /// <summary>
        ///     设计器支持所需的方法 - 不要
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(TimeEditCtrl));
            timeEdit = new DevExpress.XtraEditors.TimeEdit();
            ((ISupportInitialize) picLock).BeginInit();
            ((ISupportInitialize) timeEdit.Properties).BeginInit();
            SuspendLayout();
            resources.ApplyResources(timeEdit, "timeEdit");
            timeEdit.Name = "timeEdit";
            timeEdit.Properties.Buttons.AddRange(new[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            timeEdit.EditValueChanged += timeEdit_EditValueChanged;
            resources.ApplyResources(this, "$this");
            Controls.Add(timeEdit);
            Name = "TimeEditCtrl";
            Controls.SetChildIndex(timeEdit, 0);
            Controls.SetChildIndex(picLock, 0);
            ((ISupportInitialize) picLock).EndInit();
            ((ISupportInitialize) timeEdit.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
