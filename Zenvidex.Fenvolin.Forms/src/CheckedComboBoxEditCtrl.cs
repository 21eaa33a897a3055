/*
 * Wraps a DevExpress checked combo box in the shared editor-control base, binding its edit value
 * to a business-object property and exposing the editor's repository settings, mask and read-only
 * state. ReadValue and WriteValue only take effect after Bind has added a binding. UnBind clears
 * the binding, disables the editor and resets its value to today's date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors.Repository;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// CheckedComboBoxEditCtrl 的摘要说明。
	/// </summary>
    public class CheckedComboBoxEditCtrl : BaseEditCtrl
	{
		readonly System.ComponentModel.IContainer components = null;
        CheckedComboBoxEdit checkedComboBoxEdit;

        public CheckedComboBoxEditCtrl()
		{
			InitializeComponent();
		}

        public RepositoryItemCheckedComboBoxEdit Properties
        {
            get { return checkedComboBoxEdit.Properties; }
        }

        protected override Control MainControl
        {
            get { return checkedComboBoxEdit; }
        }

        /// <summary>
        /// 输入掩码控制属性
        /// </summary>
        public DevExpress.XtraEditors.Mask.MaskProperties Mask
        {
            get { return this.checkedComboBoxEdit.Properties.Mask; }
        }

        /// <summary>
        /// 指示该控件是否是只读的。
        /// </summary>
        public override bool ReadOnly
        {
            get { return this.checkedComboBoxEdit.Properties.ReadOnly; }
            set
            {
                // Sets the base flag first and then the inner editor's flag, so the getter, which
                // reads the editor, returns what was assigned.
                base.ReadOnly = value;
                this.checkedComboBoxEdit.Properties.ReadOnly = value;
            }
        }

        /// <summary>
        /// 绑定到Prop。
        /// </summary>
        public override void Bind(Property prop)
		{
			base.Bind(prop);
            // Clearing first keeps repeated Bind calls from adding a second binding on EditValue,
            // which Windows Forms rejects.
            checkedComboBoxEdit.DataBindings.Clear();
            // OnPropertyChanged pushes each edit to the property as soon as EditValue changes, not
            // only when the control is validated.
            checkedComboBoxEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            checkedComboBoxEdit.DataBindings.Add("EditValue", this.Property, "Value");
			checkedComboBoxEdit.Enabled = true;
		}

        /// <summary>
        /// 解除绑定
        /// </summary>
        public override void UnBind()
        {
            base.UnBind();
            checkedComboBoxEdit.DataBindings.Clear();
            checkedComboBoxEdit.Enabled = false;
            checkedComboBoxEdit.EditValue = System.DateTime.Now.Date;
        }

        public override void ReadValue()
		{
			// With no binding, as before Bind or after UnBind, this does nothing; otherwise the
			// first binding pulls the property value into the editor.
			if (checkedComboBoxEdit.DataBindings.Count > 0)
				checkedComboBoxEdit.DataBindings[0].ReadValue();
		}

        public override void WriteValue()
		{
			// Pushes the editor value into the property, again only while a binding exists.
			if (checkedComboBoxEdit.DataBindings.Count > 0)
				this.checkedComboBoxEdit.DataBindings[0].WriteValue();
		}

		#region Component Designer generated code
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
        }

        /// <summary>
        /// picLock and picEdited come from the base control. Each SetChildIndex call moves a
        /// control to the front, so picEdited, set last, is drawn over picLock, and both over the
        /// editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkedComboBoxEdit
            // 
            this.checkedComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedComboBoxEdit.Location = new System.Drawing.Point(0, -1);
            this.checkedComboBoxEdit.Name = "checkedComboBoxEdit";
            this.checkedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEdit.Size = new System.Drawing.Size(100, 20);
            this.checkedComboBoxEdit.TabIndex = 4;
            // 
            // CheckedComboBoxEditCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.checkedComboBoxEdit);
            this.Name = "CheckedComboBoxEditCtrl";
            this.Size = new System.Drawing.Size(103, 22);
            this.Controls.SetChildIndex(this.checkedComboBoxEdit, 0);
            this.Controls.SetChildIndex(this.picLock, 0);
            this.Controls.SetChildIndex(this.picEdited, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
