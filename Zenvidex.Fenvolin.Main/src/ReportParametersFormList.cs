/*
 * Fills an in-memory list with parameter form types each time it opens, by scanning the exported
 * types of loaded plugin assemblies, and removes every item when it closes. Deletion is refused
 * except while CloseInternal runs its own DeleteAll.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main;

internal class ReportParametersFormList : BizObjectList<ReportParametersFormItem>
{
	private readonly IExtensibleApplication _extApp;

	private bool _canDelete;

	/// <summary>
	/// Конструктор.
	/// </summary>
	/// <param name="app">Ссылка на экземпляр расширяемого приложения.</param>
	public ReportParametersFormList(IExtensibleApplication app)
	{
		_extApp = app;
		SetCreateParams(app.Application);
	}

	private void FillFormList()
	{
		// Only the first assembly with the main plugins name is scanned; later ones with that name
		// are skipped, so their types are not listed twice.
		bool baseFormAdded = false;
		for (int i = 0; i < _extApp.PlugIns.Count; ++i)
		{
			if (_extApp.PlugIns[i].GetName().Name == "Zenvidex.Fenvolin.Main.Plugins")
			{
				if (baseFormAdded)
					continue;
				baseFormAdded = true;
			}
			foreach (Type type in _extApp.PlugIns[i].GetExportedTypes())
			{
				// A type qualifies if it implements both IReportParametersForm and IPlugInForm,
				// matched by interface name, and is not BaseReportTemplateForm itself.
				if (type != typeof(BaseReportTemplateForm) &&
					type.GetInterface(typeof(IReportParametersForm).ToString()) != null &&
					type.GetInterface(typeof(IPlugInForm).ToString()) != null)
				{
					ReportParametersFormItem reportParametersForm = AddNew();
					reportParametersForm.FormName.AsString = type.FullName;
					reportParametersForm.Save();
				}
			}
		}
	}

	/// <summary>
	/// Процедура наполнения выборки.
	/// </summary>
	protected override void OpenInternal()
	{
		FillFormList();
	}

	/// <summary>
	/// Указывает, может ли коллекция вставлять новый элемент.
	/// </summary>
	public override bool CanInsert
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Указывает, может ли коллекция удалять существующий элемент.
	/// </summary>
	public override bool CanDelete
	{
		get
		{
			return _canDelete;
		}
	}

	/// <summary>
	/// Процедура закрытия выборки.
	/// </summary>
	protected override void CloseInternal()
	{
		// _canDelete is reset in finally, so CanDelete is false again even if DeleteAll throws.
		_canDelete = true;
		try
		{
			DeleteAll();
		}
		finally
		{
			_canDelete = false;
		}
	}

	public PropertyDef FormName
	{
		get
		{
			return PropertyDefs["FormName"];
		}
	}
}
