/*
 * Plug-in detail form that takes an ObjectTypeID parameter and is shown under
 * ObjectTypeDetailsGridForm as its master; it adds no behavior of its own.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_DetailTypes_DetailTypesCaption")]
	[DetailFormParameter("ObjectTypeID", PropertyType.LongInt)]
	[MasterForm(typeof(ObjectTypeDetailsGridForm))]
	[DetailForm]
	public class ObjectTypeDetailsForm : PlugInForm
	{
		public ObjectTypeDetailsForm(IExtensibleApplication app) : base(app)
		{
		}
	}
}
