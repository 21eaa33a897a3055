/*
 * Specializes the combo-box editor for properties that offer a fixed list of displayed choices,
 * filling the drop-down from the property and turning off the base control's text-editor mode.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// FixedListEditorCtrl 的摘要说明。
    /// </summary>
    public class FixedComboBoxEditCtrl : ComboBoxEditCtrl
    {
        System.ComponentModel.IContainer components = null;

        public FixedComboBoxEditCtrl()
        {
            InitializeComponent();
            // Assigned after InitializeComponent, naming Value as the value property and switching
            // off text-editor mode in the inherited combo-box control.
            ValuePropertyName = "Value";
            IsTextEditor = false;
        }

        protected override void FillComboBoxItems(Property prop)
        {
            IFixedListProperty lp = prop as IFixedListProperty;
            // Any property that is not an IFixedListProperty is refused with NotSupportedException
            // naming the property.
            if (lp == null)
            {
                throw new NotSupportedException("控件" + prop.Name + "只支持IFixedListProperty属性。");
            }
            // Clearing first makes repeated fills replace the list rather than append; items keep
            // the order GetDisplayedItems returns.
            comboBox.Properties.Items.Clear();
            foreach (string s in lp.GetDisplayedItems())
            {
                comboBox.Properties.Items.Add(s);
            }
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
