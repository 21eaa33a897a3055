/*
 * Plug-in form whose master form is FiltersGridForm; it adds no behavior of its own.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[MasterForm(typeof(FiltersGridForm))]
	[Caption("Fenvolin_Forms_FiltersForm_Filters")]
	public class FiltersForm : PlugInForm
	{
		public FiltersForm(IExtensibleApplication app) : base(app) 
		{
		}
	}
}
