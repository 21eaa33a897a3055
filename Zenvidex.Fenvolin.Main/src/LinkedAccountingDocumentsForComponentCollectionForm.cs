using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Ведущая форма к плагину "Первичные документы"
    /// </summary>
	[MasterForm(typeof(LinkedAccountingDocumentsForComponentCollectionGridForm))]
	[DetailForm, DetailFormParameter("CollectionID", PropertyType.Identifier)]
	[Caption("Fenvolin_Main_AccDocsForLinkedCollectionForm_LinkedAccountingDocuments")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument32")]
	public class LinkedAccountingDocumentsForComponentCollectionForm : PlugInForm
	{
        /// <summary>
		/// Конструктор
		/// </summary>
		public LinkedAccountingDocumentsForComponentCollectionForm(IExtensibleApplication app) :
			base(app)
        {
        }
	}
}
