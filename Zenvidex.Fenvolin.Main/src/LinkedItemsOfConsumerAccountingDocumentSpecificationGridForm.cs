/*
 * Grid of the linked items of consumer accounting document specifications for one component
 * collection. Its columns and commands come from BaseAccSpecForLinkedCollectionGridForm.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications")]
	public class LinkedItemsOfConsumerAccountingDocumentSpecificationGridForm : BaseAccSpecForLinkedCollectionGridForm
{		
	public LinkedItemsOfConsumerAccountingDocumentSpecificationGridForm(IExtensibleApplication app) : 
		base(app)
	{
	}
	
	protected override BizObjectList GetDataSource()
	{
		// Only a CollectionIDParam selects data. Without one the grid receives null and stays
		// empty.
		if (!FormParams.NotAssigned(Const.CollectionIDParam))
			return DataApplication.Inventory.LinkedItemsOfConsumerAccountingDocumentSpecificationForComponentCollection( FormParams[Const.CollectionIDParam].AsLongInt );
			
		return null; 
	}
}
}
