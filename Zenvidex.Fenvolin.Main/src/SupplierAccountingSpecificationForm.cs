/*
 * Declares the detail form for a supplier accounting specification. Its attributes bind it to the
 * AccDocID parameter, its icons and caption, and SupplierAccountingSpecificationGridForm as its
 * master form.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DetailFormParameter("AccDocID", PropertyType.LongInt)]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SupplierAccountingSpecification")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SupplierAccountingSpecification32")]
	[Caption("Fenvolin_Main_LangId_SupplierAccountingSpecification")]
	[MasterForm(typeof(SupplierAccountingSpecificationGridForm))]
	[DetailForm()]
	public class SupplierAccountingSpecificationForm : PlugInForm
	{
		public SupplierAccountingSpecificationForm(IExtensibleApplication app) : base(app) { }
	}
}
