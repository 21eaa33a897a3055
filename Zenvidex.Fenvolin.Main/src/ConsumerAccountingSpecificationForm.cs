/*
 * Plug-in detail form for consumer accounting specifications, defined only by attributes. It takes
 * an AccDocID Int64 parameter and names ConsumerAccountingSpecificationGridForm as its master
 * form, which loads and lists the rows.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[DetailForm()]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ConsumerAccountingSpecification")]
	[Caption("Fenvolin_Main_LangId_ConsumerAccountingSpecification")]
	[MasterForm(typeof(ConsumerAccountingSpecificationGridForm))]
	[DetailFormParameter("AccDocID", PropertyType.LongInt)]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ConsumerAccountingSpecification32")]
	public class ConsumerAccountingSpecificationForm : PlugInForm
{
		
	public ConsumerAccountingSpecificationForm(IExtensibleApplication app) : 
		base(app)
	{
	}		
}
}
