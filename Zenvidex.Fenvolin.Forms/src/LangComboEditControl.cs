/*
 * A combo box editor that binds its EditValue to a Property's AsString text and refills its items
 * from that property on each Bind.
 */
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    public class LangComboEditControl : ComboBoxEditCtrl
    {
        private IContainer components;

        public LangComboEditControl()
        {
            InitializeComponent();
        }

        public override void Bind(Property prop)
        {
            base.Bind(prop);
            // Clearing first stops a repeated Bind from adding a second EditValue binding, which
            // WinForms rejects. OnPropertyChanged writes each selection back at once rather than
            // on validation.
            comboBox.DataBindings.Clear();
            comboBox.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            comboBox.DataBindings.Add("EditValue", Property, "AsString");
            Items.Clear();
            FillComboBoxItems(prop);
            
            comboBox.Enabled = true;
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
            components = new Container();
        }
    }
}
