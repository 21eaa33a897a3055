/*
 * Defines a detail form for calculated specification lines tied to one accounting specification,
 * whose master grid loads those lines from the AccountingSpecificationID form parameter.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DetailFormParameter("AccountingSpecificationID", PropertyType.Identifier),
	 DetailForm,
	 IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification"),
	 LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification32"),
	 MasterForm(typeof(CalcSpecItemBasedOnAccSpecItemGridForm)),
	 Caption("Fenvolin_Main_CalcSpecItemBasedOnAccSpecItemForm_CalculatedSpecificationItem")
	]
	public class CalcSpecItemBasedOnAccSpecItemForm : PlugInForm
	{
		public CalcSpecItemBasedOnAccSpecItemForm(IExtensibleApplication app) : base(app) { }
	}
	
	[Caption("Fenvolin_Main_CalcSpecItemBasedOnAccSpecItemForm_CalculatedSpecificationItem")] 
	public class CalcSpecItemBasedOnAccSpecItemGridForm : BaseCalcSpecGridForm
	{
		public CalcSpecItemBasedOnAccSpecItemGridForm() : base()	{}
		
		public CalcSpecItemBasedOnAccSpecItemGridForm(IExtensibleApplication app) : base(app)	{}
		
		protected override BizObjectList GetDataSource()
		{
			// With AccountingSpecificationID set, the lines come from CalcSpecByAccSpec for that
			// ID read as a long integer; without it the method returns null instead of a list.
			if (!FormParams.NotAssigned("AccountingSpecificationID"))
				return DataApplication.Inventory.CalcSpecByAccSpec(FormParams["AccountingSpecificationID"].AsLongInt);
			return null;
		}
	}
}
