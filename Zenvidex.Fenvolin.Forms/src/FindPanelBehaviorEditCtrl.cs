/*
 * Combo box editor for the find-panel behavior option, bound through the property's DisplayText so
 * it reads and writes captions.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    public sealed class FindPanelBehaviorEditCtrl : ComboBoxEditCtrl
    {
        public FindPanelBehaviorEditCtrl()
        {
            ValuePropertyName = "DisplayText";
        }


        /// <summary>
        /// Rebuilds the list on each fill, and properties without IComboBoxItems leave it empty.
        /// Items are keyed by position, 0, 1 and 2, in the order GetItems returns the captions, not
        /// by behavior value.
        /// </summary>
        protected override void FillComboBoxItems(Property prop)
        {
            comboBox.Properties.Items.Clear();
            IComboBoxItems editingProperty = prop as IComboBoxItems;
            if (editingProperty != null)
            {
                ICollection<string> itemsCollection = editingProperty.GetItems();
                int i = 0;
                foreach (string item in itemsCollection)
                    comboBox.Properties.Items.Add(new ComboBoxEditCtrl.ComboKeyValueItem(
                        new KeyValuePair(i++, item)));
            }
        }
    }
}
