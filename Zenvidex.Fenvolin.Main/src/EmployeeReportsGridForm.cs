/*
 * Shows the employee's report entries as a tree, adds entries picked from report templates,
 * reorders them with two toolbar buttons, and runs the current entry. GetDataSource chooses which
 * list to load and keeps any data source passed in the form parameters. ExecuteCurrentReport is
 * where a run starts, and the entry's NewFormat flag chooses the path. NewFormat entries load a
 * stored XtraReport layout, bind it to the SQL query of the passed list, or to a query narrowed to
 * selected rows, and preview it. Other entries go through TryPrepareExecuteCurrentReport, which
 * collects and saves query parameters and names a temporary .xlsx file that ExecExcelReport fills
 * and the shell then opens. NewFormat rows are drawn in bold, so the font shows which path a row
 * will take.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Reporting;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Forms;


namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// Shown as a tree only, and several standard commands are switched off.
	/// </summary>
	[DataControlStyle(DataControlStyle.TreeView, AllowedDataControlStyle.TreeView)]
	[DisableCommand("EE51442B-B0AC-41a1-8DDB-CB0DC7C40AF3")]//сворачивание/разворачивание всех групп
	[DisableCommand("7A17311E-6600-40de-A0D0-9ECC4DECB133")]//печать списком
	[DisableCommand("C449C382-41BE-4A63-9FAF-BBDBAD4C4E86")]//проверка орфографии
	[DisableCommand("33DBDD27-7DEB-4E9A-9153-379167E162CE")]//экспорт
	[DisableCommand("AA8ABEB8-D6BD-4B86-A33F-A34915B91D8F")]//экспорт в диаграмму
	[Caption("Fenvolin_Main_EmployeeReportsForm_MyReports")]
	public class EmployeeReportsGridForm : DataViewForm
	{
		public static readonly Guid PrintBtnId = new Guid("74B6218D-DA9D-4ad6-8C4D-FF316CAF5E4F");
		public static readonly Guid PrintAllBtnId = new Guid("2096E986-0EA3-42b8-95D9-5353D26E999D");
		public static readonly Guid PrintSelectedBtnId = new Guid("DC7F291F-3289-4aba-A67F-2BC105158E27");
		public static readonly Guid PrintCategoryId = new Guid("29B8A25F-7CE8-449e-B764-CE0D5DCF026A");

		/// <summary>
		/// Set by GetDataSource when the "DefaultDataSource" form parameter holds a DataObjectList;
		/// otherwise null.
		/// </summary>
		private DataObjectList _currentDataSource;
		/// <summary>
		/// Set only when "DefaultDataSource" is not a DataObjectList but a BizObject array, so at
		/// most one of these two fields is non-null.
		/// </summary>
		private BizObject[] _currentSelectedItems;

		public EmployeeReportsGridForm()
		{
		}

		public EmployeeReportsGridForm(IExtensibleApplication app)
			: base(app)
		{
		}

		/// <summary>
		/// Inserting needs a writable form and a loaded list that itself allows inserts; if any of
		/// these is missing, the "New" path is closed.
		/// </summary>
		protected override bool CanInsert
		{
			get
			{
				if (ReadOnly)
					return false;
				if (DataSource == null)
					return false;
				if (!DataSource.CanInsert)
					return false;
				return true;
			}
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			// The cast needs the list built by GetDataSource; any other BizObjectList type throws
			// InvalidCastException here.
			EmployeeReports employeeReports = (EmployeeReports)bizObjectList;
			DataControl.Columns.Add(employeeReports.SortOrder, (string)(Translate)"Позиция");
			DataControl.Columns.Add(employeeReports.Name);
			DataControl.Columns.Add(employeeReports.Comment);
		}

		protected override BizObjectList GetDataSource()
		{
			// Both fields are cleared on every load, so a reload without the parameter does not
			// keep the previous run's source.
			_currentDataSource = null;
			_currentSelectedItems = null;
			if (!FormParams.NotAssigned("DefaultDataSource"))
			{
				_currentDataSource = FormParams["DefaultDataSource"].Value as DataObjectList;
				if (_currentDataSource == null)
				{
					_currentSelectedItems = FormParams["DefaultDataSource"].Value as BizObject[];
				}
			}

			// Without "FormType" the full employee list is loaded; with it, FormEmployeeReports
			// filters by that form type string.
			if (FormParams.NotAssigned("FormType"))
				return DataApplication.Reports.EmployeeReports();
			else
				return DataApplication.Reports.FormEmployeeReports(FormParams["FormType"].AsString);
		}

		protected override void CreateNewItem()
		{
			if (DataSource == null)
				return;

			// Templates are picked in SelectReportsForm, and the chosen items are read from its
			// master form after the dialog closes.
			IPlugInForm form = ((IExtensibleForms)ExtensibleApplication).GetForm(typeof (FormReportTemplatesForm).ToString(), true);
			form.OpenForm(null);
			if (form.ShowDialog() == PlugInFormShowResult.Cancel)
				return;

			foreach (ReportTemplate reportTemplate in ((IPlugInDataForm)((IPlugInMultiForm)form).MasterForm).SelectedItems)
			{

				string[] propNames = { "ReportID" };
				object[] propValues = { reportTemplate.ID.Value };

				// Looks up an entry that already points at this template, so picking a template
				// twice never adds a duplicate row.
				BizObject[] items = DataSource.QuickSearch(propNames, propValues);

				if (items == null || items.Length == 0)
				{
					// A new entry stores only the template's ID and is saved straight away; the
					// current row then moves to it, and after several picks the last one stays
					// current.
					EmployeeReport report = (EmployeeReport)DataSource.AddNew();
					report.ReportID.AsLongInt = reportTemplate.ID.AsLongInt;
					report.Save();
					this.CurrentItem = report;
				}
				else
				{
					this.CurrentItem = items[0];
				}
			}
			// Refreshed once after the loop so the grid shows all new rows with their stored
			// positions.
			DataSource.Refresh();
		}

		protected override void InitializeToolBar()
		{
			// Рисуем все, что обычно рисуется.
			base.InitializeToolBar();

			// Коллекция ресурсов, необходимая для того что бы в дальнейшем
			// была возможность подгрузить картинку кнопки.
			XtraForm.GetResourceManager();

			// берем категорию данных, в которую добавим кнопки.
			IBarCategory category = ((IBarManager)this).BarCategories[CategoryConst.Data];

			// создаем кнопку "Переместить вверх" с идентификатором "DDB2E41D-1B4F-4b01-88AC-D2CD41DD443A".
			IBarCommand moveUpButton = ((IBarManager)this).BarCommands.AddButtonCommand(
				"DDB2E41D-1B4F-4b01-88AC-D2CD41DD443A", category, "ButtonMoveUp", false);

			// ставим кнопке всплывающую подсказку.
			moveUpButton.SetToolTip(moveUpButton.Caption, false);

			// ставим кнопке картинку.
			moveUpButton.IconGlyph = CommonResources.Resources["BUTTONMOVEUP"] as Image;

			// устанавливаем обработчик событий нажатия на кнопку.
			moveUpButton.ActionExecute += new EventHandler<ActionExecuteEventArgs>(ButtonMoveUp_ItemClick);

			// устанавливаем обработчик событий обновления кнопки.
			moveUpButton.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(ButtonMoveUp_ItemUpdate);

			// добавим новую кнопку в зону MainToolBar.
			((IBarManager)this).MainToolBar.AddCommand(moveUpButton.ItemId, "ActionsPlacementGroup", true);

			// Таким же образом поступим и со второй кнопкой, но положим ее под первую.
			IBarCommand moveDownButton = ((IBarManager)this).BarCommands.AddButtonCommand(
				"E92FAC3F-86EC-4e16-8464-C3B4CCE3AA5B", category, "ButtonMoveDown", false);
			// The up and down buttons share the same pattern, and their update handlers enable
			// them only when AllowMove permits the move.
			moveDownButton.SetToolTip(moveDownButton.Caption, false);
			moveDownButton.IconGlyph = CommonResources.Resources["BUTTONMOVEDOWN"] as Image;
			moveDownButton.ActionExecute += new EventHandler<ActionExecuteEventArgs>(ButtonMoveDown_ItemClick);
			moveDownButton.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(ButtonMoveDown_ItemUpdate);
			((IBarManager)this).MainToolBar.AddCommand(moveDownButton.ItemId, "ActionsPlacementGroup", false);

			// удалим стандартные команды "Создать", "Редактировать" и "Просмотреть"
			// из toolbar-а, т.к. они нам не нужны.

			BarCommands.RemoveCommand(ButtonConst.CreateNew);
			// The toolbar then keeps the two move buttons and the remaining base commands; adding
			// still runs through CreateNewItem.
			BarCommands.RemoveCommand("Edit");
			BarCommands.RemoveCommand("View");
		}

		/// <summary>
		/// Перемещает bizObject на одну позицию вверх или вниз в соответствии с параммтерами direction.
		/// </summary>
		/// <param name="bizObject">Любой объект с поддержкой бизнес логики.</param>
		/// <param name="direction">Параметр, указывающий направление перемещения.</param>
		private void MoveItem(BizObject bizObject, MoveDirection direction)
		{
			// если нам передали пустой указатель, то сразу выходим из процедуры.
			if (bizObject == null)
				return;

			// The ID property's name and value are read before Move runs, because Move reloads
			// the list.
			string[] propName = new string[] { bizObject[PropertyRole.ID].Name };
			object[] propValue = new object[] { bizObject[PropertyRole.ID].AsLongInt };

			// вызываем функцию, осуществляющую перемещение.
			((ISupportOrdering)bizObject).Move(direction);
			// After the move, the row with the captured ID, that is the moved row, becomes
			// current; if no row matches, the selection stays as it is.
			BizObject[] items = DataSource.QuickSearch(propName, propValue);
			if (items.Length > 0)
				CurrentItem = items[0];
		}

		private void ButtonMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			MoveItem(CurrentItem, MoveDirection.Up);
		}

		/// <summary>
		/// Runs whenever the toolbar refreshes; a row that does not support ordering, or no current
		/// row, disables the button.
		/// </summary>
		private void ButtonMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			ISupportOrdering current = CurrentItem as ISupportOrdering;
			e.Action.Enabled = current != null && current.AllowMove(MoveDirection.Up);
		}

		private void ButtonMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			MoveItem(CurrentItem, MoveDirection.Down);
		}

		private void ButtonMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			ISupportOrdering current = CurrentItem as ISupportOrdering;
			e.Action.Enabled = current != null && current.AllowMove(MoveDirection.Down);
		}

		protected override void DataControl_GetCellParams(object sender, DataControlGetCellParamsEventArgs e)
		{
			base.DataControl_GetCellParams(sender, e);
			// Reads NewFormat from the row that owns the cell; a null or false value leaves the
			// base formatting alone.
			Property mandatoryProp = e.Property.Owner["NewFormat"];
			if (mandatoryProp != null && !mandatoryProp.IsNull && mandatoryProp.AsBoolean)
			{
				e.Font = new System.Drawing.Font(e.Font, System.Drawing.FontStyle.Bold);
				// Handled is set only after the bold font is applied, so non-mandatory cells keep
				// what the base handler set.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Выполнение отчета стандартными средствами Fenvolin
		/// </summary>
		private void ExecuteNewFenvolinReport(DataObjectList currentDataSource)
		{
			// Идем в БД за полными данными отчета
			long id = ((EmployeeReport)CurrentItem).ReportID.AsLongInt;
			// Here the ReportID of the entry, that is the template, is used, whereas the Excel
			// path works with the entry's own ID.
			IReport report;
			using (MemoryStream stream = new MemoryStream())
			{
				// The stored layout is written into the stream; if no layout exists for the
				// template, NotSupportedException is thrown and no preview opens.
				if (!DataApplication.Reports.TryGetReportData(id, stream))
					throw new NotSupportedException();

				// Writing leaves the position at the end, so it is reset, otherwise FromStream
				// would read nothing.
				stream.Seek(0, SeekOrigin.Begin);

				XtraReport xtraReport = XtraReport.FromStream(stream, true);

				// Points the report at the passed list's SQL query so that it prints the same rows
				// the caller holds; with no list, the report keeps the query stored with it.
				xtraReport.UpdateConnection(DataApplication, currentDataSource?.PublicSqlQuery);

				// The report object is built while the stream is still open; the preview then
				// shows it with this form's look and feel.
				report = Report.Create(id, CurrentItem["Name"].AsString, xtraReport);
			}

			// Preview
			Forms.Reporting.ReportDesigner.Create(ExtensibleApplication.Application, LookAndFeel).Preview(report);
		}

		/// <summary>
		/// Выполнение отчета стандартными средствами Fenvolin
		/// </summary>
		private void ExecuteNewFenvolinReport(DataObjectList currentDataSource, BizObject[] selectedItems)
		{
			// Идем в БД за полными данными отчета
			long id = ((EmployeeReport)CurrentItem).ReportID.AsLongInt;
			// Unlike the overload above, the layout is loaded, the stream is closed, and only then
			// is the data query replaced.
			XtraReport xtraReport;
			using (MemoryStream stream = new MemoryStream())
			{
				if (!DataApplication.Reports.TryGetReportData(id, stream))
					throw new NotSupportedException();

				stream.Seek(0, SeekOrigin.Begin);

				xtraReport = XtraReport.FromStream(stream, true);
			}

			// The list's query is narrowed to the selected rows by GenerateQueryBySelectedItems.
			xtraReport.UpdateConnection(DataApplication, GenerateQueryBySelectedItems(currentDataSource, selectedItems));

			ReportPrintTool printTool = new ReportPrintTool(xtraReport, false);
			// Page setup and Print are hidden in this preview, so the toolbar offers none of them.
			printTool.PrintingSystem.SetCommandVisibility(new[]
					{
						PrintingSystemCommand.PageSetup,
						PrintingSystemCommand.Print
					}, CommandVisibility.None);
			printTool.PreviewRibbonForm.Text = xtraReport.DisplayName;
			// The preview is shown modally with the default look and feel, not with the form's
			// own.
			printTool.ShowRibbonPreviewDialog(DevExpress.LookAndFeel.UserLookAndFeel.Default);
		}

		private SqlQuery GenerateQueryBySelectedItems(DataObjectList currentDataSource, BizObject[] selectedItems)
		{
			// Hands the list's SQL query and the chosen rows to ReportQuery, which builds the
			// narrowed query.
			return ReportQuery.GetQueryBySelectedRows(currentDataSource.PublicSqlQuery, selectedItems);
		}

		/// <summary>
		/// Выполнение отчёта, сохранённого как Excel-файл
		/// </summary>
		private bool TryPrepareExecuteCurrentReport(out long employeeReportId, out string fileName)
		{
			fileName = "";
			// Uses the entry's own ID; GetReportFormType turns it into the template's
			// ParameterFormType.
			employeeReportId = ((EmployeeReport)CurrentItem).ID.AsLongInt;
			string formType = GetReportFormType(employeeReportId);
			IPlugInForm form = null;
			// An empty form type, or one whose form cannot be found, drops back to the per-query
			// path below.
			bool isCustomForm = !String.IsNullOrEmpty(formType);
			if (isCustomForm)
			{
				try
				{
					form = ExtensibleForms.GetForm(formType, true);
				}
				catch (PlugInFormNotFoundException)
				{
					//Метод экспорта переопределён, но новая форма так и не создана
					isCustomForm = false;
				}
			}

			// Only queries with UseParams set take part; a null result skips every parameter step,
			// and the method still returns true.
			TemplateQueries queries = DataApplication.Reports.GetUseDialogQueries(employeeReportId);
			if (isCustomForm)
			{
				form.OpenForm(new PlugInFormParams());
				IReportParametersForm reportForm = (IReportParametersForm)form;

				if (queries != null)
				{
					// One template-level form serves all queries, with fields keyed by parameter
					// name; if two queries share a name, the second one's value is the one shown.
					for (int i = 0; i < queries.Count; i++)
					{
						if (queries[i].UseParams.AsBoolean)
						{
							Query query = (Query)DataApplication.General.GetObjectByID(queries[i].QueryID.AsLongInt)[0];
							if (query.SqlQuery.Parameters.Count > 0)
							{
								for (int j = 0; j < query.SqlQuery.Parameters.Count; j++)
								{
									reportForm[query.SqlQuery.Parameters[j].Name] = query.SqlQuery.Parameters[j].Value;
								}
							}
						}
					}
				}

				// Cancelling the template-level form aborts the whole run; OK writes the fields
				// back into every matching parameter.
				if (form.ShowDialog() != PlugInFormShowResult.Ok)
					return false;

				if (queries != null)
				{
					for (int i = 0; i < queries.Count; i++)
					{
						if (queries[i].UseParams.AsBoolean)
						{
							Query query = (Query)DataApplication.General.GetObjectByID(queries[i].QueryID.AsLongInt)[0];
							if (query.SqlQuery.Parameters.Count > 0)
							{
								for (int j = 0; j < query.SqlQuery.Parameters.Count; j++)
								{
									query.SqlQuery.Parameters[j].Value = reportForm[query.SqlQuery.Parameters[j].Name];
								}
							}
							// Each taking-part query is saved, with or without parameters, so the
							// entered values are stored before the report runs.
							query.Save();
						}
					}
				}
			}
			else if (queries != null)
			{
				for (int i = 0; i < queries.Count; i++)
				{
					if (queries[i].UseParams.AsBoolean)
					{
						Query query = (Query)DataApplication.General.GetObjectByID(queries[i].QueryID.AsLongInt)[0];
						if (query.SqlQuery.Parameters.Count > 0)
						{
							// Without a template-level form, each query with parameters may name
							// its own form through ParameterFormType.
							formType = (String)query.ParameterFormType;
							isCustomForm = !String.IsNullOrEmpty(formType);
							if (isCustomForm)
							{
								try
								{
									form = ExtensibleForms.GetForm(formType, true);
								}
								catch (PlugInFormNotFoundException)
								{
									//Метод экспорта переопределён, но новая форма так и не создана
									isCustomForm = false;
								}
							}
							if (isCustomForm)
							{
								form.OpenForm(new PlugInFormParams());
								IReportParametersForm reportForm = (IReportParametersForm)form;
								for (int j = 0; j < query.SqlQuery.Parameters.Count; j++)
								{
									reportForm[query.SqlQuery.Parameters[j].Name] = query.SqlQuery.Parameters[j].Value;
								}

								// Cancelling a per-query custom form keeps the old values and goes
								// on with the run; only the generic dialog below aborts it.
								if (form.ShowDialog() == PlugInFormShowResult.Ok)
								{
									for (int j = 0; j < query.SqlQuery.Parameters.Count; j++)
									{
										query.SqlQuery.Parameters[j].Value = reportForm[query.SqlQuery.Parameters[j].Name];
									}
								}
							}
							else
							{
								// The generic dialog edits a QueryParameters list built from the
								// query's parameters.
								QueryParameters parameters = new QueryParameters((Zenvidex.Fenvolin.Forms.Application)ExtensibleApplication.Application, query.SqlQuery.Parameters);
								IPlugInForm paramDlg = ExtensibleForms.GetNewForm(typeof(QueryParametersGridForm).ToString());
								PlugInFormParams f = new PlugInFormParams();
								f["@Caption"].AsString = TranslateHelper.GetValue("Query.Parameters.Caption");
								paramDlg.OpenForm(f);
								((IPlugInDataForm)paramDlg).DataSource = parameters;
								if (paramDlg.ShowDialog() != PlugInFormShowResult.Ok)
									return false;

								// Values are copied back by position, so parameters[j] must match
								// query.SqlQuery.Parameters[j].
								for (int j = 0; j < parameters.Count; j++)
								{
									query.SqlQuery.Parameters[j].Value = parameters[j].Value.Value;
								}
							}
							query.Save();
						}
					}
				}
			}
			// The trailing backslash is trimmed from TempPath so the separator is not doubled; the
			// name is the current time's hash code followed by "_xlsx.xlsx".
			fileName = String.Format(@"{0}\{1}_{2}.xlsx", ((Zenvidex.Fenvolin.Data.Application)Zenvidex.Fenvolin.Forms.Application.CurrentInstance).TempPath.TrimEnd('\\'), DateTime.Now.GetHashCode(), "xlsx");
			return true;
		}

		internal void ExecuteCurrentReport(BizObjectList currentDataSource)
		{
			// NewFormat entries skip the parameter dialogs and the Excel export and open the
			// designed preview; the cast needs a DataObjectList.
			if (CurrentItem["NewFormat"].AsBoolean)
			{
				ExecuteNewFenvolinReport((DataObjectList)currentDataSource);
				return;
			}

			// Диалог параметров
			string fileName;
			long employeeReportId;
			// A false result means a dialog was cancelled, and nothing is run.
			if (!TryPrepareExecuteCurrentReport(out employeeReportId, out fileName))
				return;

			// The list is optional for the Excel path; null is passed on when the caller gave no
			// source.
			DataObjectList dataObjectList = null;
			if (currentDataSource != null)
			{
				dataObjectList = (DataObjectList)currentDataSource;
			}

			// Execution
			if (ExecExcelReport.ExecuteEmployeeReport(employeeReportId, fileName, dataObjectList))
				Process.Start(fileName);
		}

		/// <summary>
		/// Running on selected rows works only for NewFormat entries; Excel-template entries always
		/// throw NotSupportedException with a translated message.
		/// </summary>
		internal void ExecuteCurrentReport(DataObjectList currentDataSource, BizObject[] selectedItems)
		{
			if (CurrentItem["NewFormat"].AsBoolean)
			{
				ExecuteNewFenvolinReport(currentDataSource, selectedItems);
				return;
			}
			throw new NotSupportedException((string)(Translate)"Печать выделенного не поддерживается для Excel-шаблонов");
		}

		/// <summary>
		/// Builds a DataTable whose columns come from the first item's properties only, so the
		/// array must hold at least one item.
		/// </summary>
		private static DataTable BizObjectArrayToDataTable(BizObject[] currentDataSource)
		{
			DataTable dataTable = new DataTable();
			BizObject firstItem = currentDataSource[0];
			Dictionary<string,object> dictionary = new Dictionary<string, object>();

			for (int i = 0; i < firstItem.Count; i++)
			{
				Property property = firstItem[i];
				Type columnType;
				// Binary, Blob, Text and unlisted types get no column; link keys become decimal,
				// hard links object, and all time types DateTime.
				switch (property.PropType)
				{
				case PropertyType.Binary:
				case PropertyType.Image:
					continue;
				case PropertyType.Text:
					columnType = typeof(string);
					break;
				case PropertyType.Integer:
					columnType = typeof(int);
					break;
				case PropertyType.Float:
					columnType = typeof(float);
					break;
				case PropertyType.Decimal:
					columnType = typeof(decimal);
					break;
				case PropertyType.Currency:
					columnType = typeof(double);
					break;
				case PropertyType.Boolean:
					columnType = typeof(bool);
					break;
				case PropertyType.DateTime:
					columnType = typeof(DateTime);
					break;
				case PropertyType.Identifier:
				case PropertyType.LongInt:
					columnType = typeof(decimal);
					break;
				case PropertyType.Variant:
					columnType = typeof(object);
					break;
				case PropertyType.Date:
				case PropertyType.Time:
				case PropertyType.TimeSpan:
					columnType = typeof(DateTime);
					break;
				default:
					continue;
				}
				dataTable.Columns.Add(property.Name, columnType);
				// The dictionary records which names became columns, so the row loop can skip
				// properties that have none.
				dictionary.Add(property.Name, null);
			}

			foreach (BizObject item in currentDataSource)
			{
				DataRow dataRow = dataTable.NewRow();
				for (int j = 0; j < item.Count; j++)
				{
					Property itemProperty = item[j];
					// Properties missing from the first item are ignored, and null values are
					// stored as DBNull.Value.
					if (dictionary.ContainsKey(itemProperty.Name))
					{
						if (itemProperty.IsNull)
						{
							dataRow[itemProperty.Name] = DBNull.Value;
						}
						else
						{
							dataRow[itemProperty.Name] = itemProperty.Value;
						}
					}
				}
				dataTable.Rows.Add(dataRow);
			}
			return dataTable;
		}

		/// <summary>
		/// The reportId argument is matched against the view's ID column, and
		/// TryPrepareExecuteCurrentReport passes the entry's ID; the ReportID found there leads to
		/// the template.
		/// </summary>
		private string GetReportFormType(long reportId)
		{
			SelectQuery query = SqlQuery.CreateSelectQuery();
			QB.Schema.Views.EmployeeReports view;
			view = query.From.AddView<QB.Schema.Views.EmployeeReports>(null);
			query.Columns.Add(view.ReportID);
			query.Where.EqualTo(view.ID, reportId);

			BizObjectList list = DataApplication.ExecuteQuery(query);
			if (list.Count > 0)
			{
				return GetTemplateFormType(list[0]["ReportID"].AsLongInt);
			}

			// An unknown entry gives an empty string, which callers treat as "no custom parameter
			// form".
			return string.Empty;
		}

		/// <summary>
		/// Reads the template's ParameterFormType by template ID; a missing template also gives an
		/// empty string.
		/// </summary>
		private String GetTemplateFormType(long reportId)
		{
			SelectQuery query = SqlQuery.CreateSelectQuery();
			QB.Schema.Views.Templates view;
			view = query.From.AddView<QB.Schema.Views.Templates>(null);
			query.Columns.Add(view.ParameterFormType);
			query.Where.EqualTo(view.ID, reportId);

			BizObjectList list = DataApplication.ExecuteQuery(query);
			if (list.Count > 0)
			{
				return list[0]["ParameterFormType"].AsString;
			}

			return String.Empty;
		}
	}
}
