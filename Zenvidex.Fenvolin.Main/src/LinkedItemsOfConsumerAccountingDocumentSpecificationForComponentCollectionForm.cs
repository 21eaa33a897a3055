/*
 * Plug-in detail form for the linked items of consumer accounting document specifications in one
 * component collection, defined only by attributes. It takes a CollectionID Int64 parameter and
 * names LinkedItemsOfConsumerAccountingDocumentSpecificationGridForm as its master form, which
 * loads the rows from a CollectionIDParam.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[MasterForm(typeof(LinkedItemsOfConsumerAccountingDocumentSpecificationGridForm))]
	[DetailFormParameter("CollectionID", PropertyType.LongInt)]
	[DetailForm()]
	[Caption("Fenvolin_Main_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ConsumerAccountingSpecification32")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ConsumerAccountingSpecification")]
	public class LinkedItemsOfConsumerAccountingDocumentSpecificationForComponentCollectionForm : PlugInForm
{
		
	public LinkedItemsOfConsumerAccountingDocumentSpecificationForComponentCollectionForm(IExtensibleApplication app) : 
		base(app)
	{
	}
}
}
