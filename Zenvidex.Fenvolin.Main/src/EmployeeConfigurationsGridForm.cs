/*
 * Shows, as a grid, the configurations assigned to the employee given by the EmployeeID form
 * parameter. The user adds more by picking them in a ConfigurationsGridForm dialog. GetDataSource
 * supplies the list that InitializeColumns, CanInsert and CreateNewItem then read through
 * DataSource.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_EmployeeConfigurationsForm_EmployeeConfigurations")]
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class EmployeeConfigurationsGridForm : DataViewForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmployeeConfigurationsGridForm(IExtensibleApplication app) : base(app) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitializeColumns(BizObjectList bizObjectList) {
			base.InitializeColumns(bizObjectList);

			// The cast throws InvalidCastException if DataSource is not an EmployeeConfigurations
			// list.
			EmployeeConfigurations _bizObjectlist = (EmployeeConfigurations)this.DataSource;

			this.AddColumn(_bizObjectlist.ConfigurationNotation, "Name", null);
			this.AddColumn(_bizObjectlist.ConfigurationComment, "Description", null);
			this.AddColumn(_bizObjectlist.IsPersonalConfiguration);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override BizObjectList GetDataSource() {
			// Without an EmployeeID the form has no data source, which makes CanInsert false and
			// makes CreateNewItem return at once.
			if (!FormParams.NotAssigned("EmployeeID")) {
				return base.DataApplication.Configuration.EmployeeConfigurations(FormParams["EmployeeID"].AsLongInt);
			} else {
				return null;
			}
		}

		protected override bool CanInsert {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				if (this.ReadOnly) { return false; }
				return (this.DataSource is not null && this.DataSource.CanInsert);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateNewItem()
        {
            if (this.DataSource is null) { return; }

            IPlugInForm pForm = ((IExtensibleForms)this.ExtensibleApplication).GetForm(typeof(ConfigurationsGridForm).ToString(), true);
			PlugInFormParams pParams = new PlugInFormParams();
			pForm.OpenForm(pParams);
			// Cancelling the picker or confirming with nothing selected adds nothing.
			if (pForm.ShowDialog() == PlugInFormShowResult.Cancel) { return; }
			BizObject[] objs = ((IPlugInDataForm)((IPlugInMultiForm)pForm).MasterForm).SelectedItems;
			if (objs.Length == 0) { return; }

			for (int i = 0; i < objs.Length; i++)
			{
				EmployeeConfiguration newEmpConfi = null;
				Configuration _obj = (Configuration)objs[i];
				try
				{
					var searchField = new string[] { "ConfigurationID" };
					var searchValue = new object[] { _obj.ID.Value };
					// Looks for at most one existing row with this ConfigurationID, so an already
					// assigned configuration is selected instead of being added twice; for
					// example, picking A (already assigned) and B adds only B and leaves B
					// current.
					BizObject[] _biz = this.DataSource.QuickSearch(searchField, searchValue, 1);
					if (_biz is null || _biz.Length == 0)
					{
						newEmpConfi = (EmployeeConfiguration)this.DataSource.AddNew();
						newEmpConfi.ConfigurationID.AsLongInt = _obj.ID.AsLongInt;
						newEmpConfi.Save();
						this.CurrentItem = newEmpConfi;
					} else {
						this.CurrentItem = _biz[0];
					}
				}
				catch
				{
					// On failure only the row from the current pass is cancelled; rows saved in
					// earlier passes stay, and the exception propagates.
					if (newEmpConfi is not null) { newEmpConfi.Cancel(); }
					throw;
				}
			}
		}
    }
}
