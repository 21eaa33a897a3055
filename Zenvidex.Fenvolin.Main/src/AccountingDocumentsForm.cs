/*
 * Declares the main plug-in window for accounting documents. Its attributes set the caption, icons
 * and object type, and attach AccountingDocumentsGridForm as its master form.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
namespace Zenvidex.Fenvolin.Main
{
	[About(typeof(AccountingDocumentsForm))]
	[ObjectType(SystemObjectTypes.AccountingDocuments)]
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
	[Caption("Fenvolin_Main_AccountingDocumentsForm_AccountingDocuments")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument32")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument")]
	[MasterForm(typeof(AccountingDocumentsGridForm))]
	[MainForm]
	public class AccountingDocumentsForm : ObjectPlugInForm
	{
		/// <summary>
		/// Only hands the application to ObjectPlugInForm and adds no state.
		/// </summary>
		public AccountingDocumentsForm(IExtensibleApplication app)
			: base(app) {}
	}
}
