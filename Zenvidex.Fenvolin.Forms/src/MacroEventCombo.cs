/*
 * Combo box editor whose selected item is bound to the value of a property. Each call to Bind
 * rebuilds the binding and refills the item list from that property.
 */
namespace Zenvidex.Fenvolin.Forms {
	/// <summary>
	/// Class for editing PlugInEvent
	/// </summary>
	internal class MacroEventCombo : ComboBoxEditCtrl {
		/// <summary>
		/// Constructor
		/// </summary>
		internal MacroEventCombo() : base() {
		}

		/// <summary>
		/// Bind
		/// </summary>
		/// <param name="prop"></param>
		public override void Bind(Data.Property prop) {
			base.Bind(prop);
			// Old bindings are removed first because Windows Forms rejects a second binding to
			// SelectedItem when Bind runs again on the same control.
			comboBox.DataBindings.Clear();
			comboBox.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
			comboBox.DataBindings.Add("SelectedItem", Property, nameof(Property.Value), false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			Items.Clear();
			this.FillComboBoxItems(prop);
			comboBox.Enabled = true;
		}
	} // MacroEventCombo
} // Zenvidex.Fenvolin.Forms
