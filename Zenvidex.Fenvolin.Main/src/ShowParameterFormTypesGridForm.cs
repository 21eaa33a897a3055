/*
 * Shows the parameter form types found in plugin assemblies as a grid with one column, the form
 * type name. Each data source is a new ReportParametersFormList, and the edit and delete commands
 * are removed from the toolbar.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[Caption("Fenvolin_Main_ShowParameterFormTypesGridForm_ParameterFormTypes")]
[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
public class ShowParameterFormTypesGridForm : DataViewForm
{
	/// <summary>
	/// Конструктор
	/// </summary>
	/// <param name="app">Ссылка на интегрированное приложение.</param>
	public ShowParameterFormTypesGridForm(IExtensibleApplication app)
		: base(app)
	{
	}

	/// <summary>
	/// Инициализация столбцов.
	/// </summary>
	/// <param name="bizObjectList"></param>
	protected override void InitializeColumns(BizObjectList bizObjectList)
	{
		base.InitializeColumns(bizObjectList);

		// The cast relies on GetDataSource below returning a ReportParametersFormList.
		ReportParametersFormList reportParametersFormList = (ReportParametersFormList)bizObjectList;
		AddColumn(reportParametersFormList.FormName);
	}

	/// <summary>
	/// Возвращает источник данных.
	/// </summary>
	/// <returns>Возвращает источник данных.</returns>
	protected override BizObjectList GetDataSource()
	{
		return new ReportParametersFormList(ExtensibleApplication);
	}

	/// <summary>
	/// Вытолняет обработчик команды 'Обновить'.
	/// </summary>
	protected override void RefreshClick()
	{
		// Refresh is sent straight to the list instead of through the base handler.
		DataSource.Refresh();
	}

	/// <summary>
	/// Инициализация панели инструментов.
	/// </summary>
	protected override void InitializeToolBar()
	{
		base.InitializeToolBar();

		BarCommands.RemoveCommand("cmEdit");
		BarCommands.RemoveCommand("cmDelete");
	}
}
