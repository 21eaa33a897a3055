/*
 * Plug-in detail form for one consumer accounting specification item, defined only by attributes.
 * It takes an ID Int64 parameter and uses ConsumerAccountingSpecificationGridForm as its master
 * form, which supplies both the data and the edit form.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[DetailForm()]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ConsumerAccountingSpecification")]
	[Caption("Fenvolin_Main_LangId_ConsumerAccountingSpecificationItem")]
	[MasterForm(typeof(ConsumerAccountingSpecificationGridForm))]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ConsumerAccountingSpecification32")]
	[DetailFormParameter("ID", PropertyType.LongInt)]
	public class ConsumerAccountingSpecificationItemForm : PlugInForm
{
		
	public ConsumerAccountingSpecificationItemForm(IExtensibleApplication app) : 
		base(app)
	{
	}			
}
}
