/*
 * Plug-in form for consumer accounting specifications, defined only by attributes. Unlike the
 * sibling forms it declares no DetailForm or parameter attribute. It relies on
 * ConsumerAccSpecItemsBasedCalcSpecItemGridForm, its master, for the data.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[MasterForm(typeof(ConsumerAccSpecItemsBasedCalcSpecItemGridForm))]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ConsumerAccountingSpecification")]
	[Caption("Fenvolin_Main_LangId_ConsumerAccountingSpecification")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ConsumerAccountingSpecification32")]
	public class ConsumerAccSpecItemsBasedCalcSpecItemForm : PlugInForm
{
		
	public ConsumerAccSpecItemsBasedCalcSpecItemForm(IExtensibleApplication app) : 
		base(app)
	{
	}			
}
}
