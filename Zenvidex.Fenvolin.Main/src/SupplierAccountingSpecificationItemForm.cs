/*
 * Plug-in detail form for one supplier accounting document specification item, defined only by
 * attributes. It takes an ID Int64 parameter and uses SupplierAccountingSpecificationGridForm as
 * its master form, which supplies the data and editing.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[DetailForm()]
	[Caption("Fenvolin_Main_LangId_SupplierAccountingDocumentSpecificationItem")]
	[DetailFormParameter("ID", PropertyType.LongInt)]
	[MasterForm(typeof(SupplierAccountingSpecificationGridForm))]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SupplierAccountingSpecification32")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SupplierAccountingSpecification")]
	public class SupplierAccountingSpecificationItemForm : PlugInForm
{
		
	public SupplierAccountingSpecificationItemForm(IExtensibleApplication app) : 
		base(app)
	{
	}			
}
}
