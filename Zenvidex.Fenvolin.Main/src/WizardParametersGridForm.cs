/*
 * Shows the wizard's list of chosen parameters in a grid and fills it from a selection dialog. The
 * data source is the WizardParameters list passed in as the parent parameter, or the base source
 * when none is given. Columns for notation, name, type name, GUID and uniqueness are added over
 * that list. Creating a new item opens the project parameter picker and copies each selected
 * parameter into a new saved entry, with its allowed values for some types. Insert and delete
 * follow the data source's own permissions.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main {
	// Список параметров проекта (с выделением в виде мастер-таблицы)
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView | AllowedDataControlStyle.CardView)]
	[Caption("Vogbit_Main_LangId_TablesFromParametersCreationWizard")]
	public class WizardParametersGridForm : DataViewForm {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WizardParametersGridForm() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public WizardParametersGridForm(IExtensibleApplication app)
			: base(app) {
		}

		// Инициализация столбцов вывода
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitializeColumns(BizObjectList bizObjectList) {
			base.InitializeColumns(bizObjectList);
			// The cast assumes the list is the WizardParameters collection supplied by
			// GetDataSource.
			WizardParameters list = (WizardParameters)bizObjectList;
			base.AddColumn(list.Notation);
			base.AddColumn(list.Name);
			base.AddColumn(list.ParameterTypeName);
			base.AddColumn(list.GUID);
			base.AddColumn(list.IsUnique);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override BizObjectList GetDataSource() {
			if (this.FormParams.NotAssigned(FormParameters.PARENT_ID))
				return base.GetDataSource();
			return (WizardParameters)FormParams[FormParameters.PARENT_ID].Value;
		}

		// Здесь показывается форма выбора параметров проекта, выбранные параметры добавляются в список
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateNewItem() {
			// Without a data source there is nowhere to add entries, so the picker is not opened.
			if (DataSource == null)
				return;
			IPlugInForm ParametersForm = ExtensibleForms.GetForm(typeof(ParametersGridForm).ToString(), true);
			ParametersForm.OpenForm(null);
			if (ParametersForm.ShowDialog() != PlugInFormShowResult.Cancel) {
				// The selection is read from the dialog's master form, and any result other than
				// Cancel counts as a confirmed choice.
				BizObject[] bizObjects = ((IPlugInDataForm)((IPlugInMultiForm)ParametersForm).MasterForm).SelectedItems;
				if (bizObjects.Length == 0)
					return;
				for (int i = 0; i < bizObjects.Length; ++i) {
					WizardParameter parameter = (WizardParameter)(DataSource.AddNew());
					Parameter sourceParameter = (Parameter)bizObjects[i];
					parameter.ID.AsLongInt = sourceParameter.ID.AsLongInt;
					parameter.Notation.AsString = sourceParameter.Notation.AsString;
					parameter.Name.AsString = sourceParameter.Name.AsString;
					parameter.ParameterTypeName.AsString = sourceParameter.ParameterTypeName.AsString;
					parameter.ParamType.AsString = sourceParameter.ParamType.AsString;
					// The source parameter's UID is stored in the entry's GUID field.
					parameter.GUID.AsString = sourceParameter.UID.AsString;
					parameter.IsUnique.AsString = sourceParameter.IsUnique.AsString;
					// Only text, number, boolean and date-time parameters get a value list, and
					// other types keep none.
					switch(parameter.ParamType.AsString) {
						case SystemParameterType.String:
						case SystemParameterType.Integer:
						case SystemParameterType.Boolean:
						case SystemParameterType.Date:
							ParameterItems items = DataApplication.General.ParameterItems(parameter.ID.AsLongInt);
							// With no items, ListParameterValues stays unset instead of becoming
							// an empty array. Three items, for example, give a three-element array
							// in item order.
							if (items.Count > 0) {
								string[] itemValues = new string[items.Count];
								for (int j = 0; j < items.Count; ++j)
									itemValues[j] = items[j].ItemValue.AsString;
								parameter.ListParameterValues = itemValues;
							}
							break;
					}
					// Each entry is saved before the next one is created, and then the grid is
					// told to scroll to the current item.
					parameter.Save();
					base.NotifyScroll(this.CurrentItem);
				}
			}
		}

		// Разрешаем или запрещаем добавлять записи
		protected override bool CanInsert {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (this.DataSource != null && this.DataSource.CanInsert); }
		}

		// Разрешаем или запрещаем удалять записи
		protected override bool CanDelete {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (this.DataSource != null && this.DataSource.CanDelete); }
		}

		// Обновление данных
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RefreshClick() {
			// Reloads the list from its data source.
			DataSource.Refresh();
		}
	}
}
