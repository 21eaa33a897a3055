/*
 * Top-level window for the parameter form type list; its content comes from
 * ShowParameterFormTypesGridForm, set as its master form.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[Caption("Fenvolin_Main_ShowParameterFormTypesGridForm_ParameterFormTypes")]
[MasterForm(typeof(ShowParameterFormTypesGridForm))]
public class ShowParameterFormTypesForm : PlugInForm
{
	/// <summary>
	/// Конструктор
	/// </summary>
	/// <param name="app">Ссылка на интегрированное приложение.</param>
	public ShowParameterFormTypesForm(IExtensibleApplication app)
		: base(app)
	{
	}
}
