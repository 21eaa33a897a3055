/*
 * Top-level window for report template queries: it takes its caption and icons from resources and
 * hosts TemplateQueriesGridForm as its master form.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[Caption("Fenvolin_LangId_ReportTemplateQueries")]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "TemplateQuery32")]
[MasterForm(typeof(TemplateQueriesGridForm))]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "TemplateQuery")]
public class TemplateQueriesForm : PlugInForm
{
	/// <summary>
	/// Конструктор
	/// </summary>
	/// <param name="app">Ссылка на интегрированное приложение.</param>
	public TemplateQueriesForm(IExtensibleApplication app)
		: base(app)
	{
	}
}
