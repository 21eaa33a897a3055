/*
 * Grid of consumer accounting specifications selected by a CalcItemIDParam and ItemIDParam pair,
 * passed to ConsumerAccSpecByCalcSpec.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_LangId_ConsumerAccountingSpecification")]
	public class ConsumerAccSpecItemsBasedCalcSpecItemGridForm : BaseAccountingSpecificationGridForm
{		
	public ConsumerAccSpecItemsBasedCalcSpecItemGridForm(IExtensibleApplication app) : 
		base(app)
	{
	}

	protected override BizObjectList GetDataSource()
	{
	    // Both parameters are required. If either one is missing, the base class data source is
	    // used instead.
	    if (FormParams.NotAssigned(Const.CalcItemIDParam) || FormParams.NotAssigned(Const.ItemIDParam))
	        return base.GetDataSource();
	        
	    return DataApplication.Inventory.ConsumerAccSpecByCalcSpec(FormParams[Const.CalcItemIDParam].AsLongInt, FormParams[Const.ItemIDParam].AsLongInt);
	}		
}
}
