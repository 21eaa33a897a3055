/*
 * A grid that lists the employees assigned to one configuration and lets the user add more through
 * a modal employee picker. GetDataSource loads the rows for the ConfigurationID parameter, and
 * InitializeColumns shows each employee's name and code. CanInsert gates the insert action and
 * CreateNewItem carries it out, adding one assignment row per picked employee.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_ConfigurationEmployeesForm_ConfigurationEmployees")]
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class ConfigurationEmployeesGridForm : DataViewForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConfigurationEmployeesGridForm(IExtensibleApplication app) : base(app)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);

			EmployeeConfigurations employeeConfigurations = (EmployeeConfigurations)DataSource;

			AddColumn(employeeConfigurations.EmployeeName, "Name", null);
			AddColumn(employeeConfigurations.EmployeeRegCode, "Code", null);

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override BizObjectList GetDataSource()
		{
			// Without a ConfigurationID parameter the grid has no data source, which also makes
			// CanInsert false and CreateNewItem return early.
			if (FormParams.NotAssigned("ConfigurationID")) return null;
			return (BizObjectList)DataApplication.Configuration.ConfigurationEmployees(FormParams["ConfigurationID"].AsInteger);
		}


		protected override bool CanInsert
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (ReadOnly) return false;
				return DataSource != null && DataSource.CanInsert;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateNewItem()
		{
			if (DataSource == null) return;

			IPlugInForm form = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof(Employee).ToString(), true);
			PlugInFormParams formParams = new PlugInFormParams();
			
			form.OpenForm(formParams);
			if (form.ShowDialog() == PlugInFormShowResult.Cancel) return;

			// The rows the user picked come from the picker's master form, and an empty selection
			// adds nothing.
			BizObject[] selectedItems = ((IPlugInDataForm) ((IPlugInMultiForm) form).MasterForm).SelectedItems;

			if (selectedItems.Length == 0) return;

			EmployeeConfiguration employeeConfiguration = null;

			for (int i = 0; i < selectedItems.Length; i++)
			{
				Employee employee = (Employee)selectedItems[i];
				
				try
				{
					// Looks up an existing assignment for this employee, so a repeated pick only
					// moves the current row to it instead of adding a duplicate. For example,
					// picking three employees of whom one is already assigned saves two new rows,
					// and the current row ends on the last pick.
					BizObject[] foundObjects = DataSource.QuickSearch(new string[]{"EmployeeID"}, new object[]{employee.ID.Value}, 1);
				
					if (foundObjects == null || foundObjects.Length == 0)
					{
						employeeConfiguration = (EmployeeConfiguration)DataSource.AddNew();
						employeeConfiguration.EmployeeID.AsLongInt = employee.ID.AsLongInt;
						employeeConfiguration.Save();
						
						CurrentItem = employeeConfiguration;
					}
					else CurrentItem = foundObjects[0];
				}
				catch
				{
					// employeeConfiguration still refers to the last row created in any pass, so
					// Cancel applies to that row. The exception is rethrown and the remaining
					// selections are skipped.
					if (employeeConfiguration != null) employeeConfiguration.Cancel();
					throw;
				}
			}
		}
	}
}
