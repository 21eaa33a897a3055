using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// Плагин "Первичный документ"
	/// </summary>
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
	[MasterForm(typeof(AccountingDocumentsGridForm))]
	[DetailForm, DetailFormParameter("ID", PropertyType.Identifier)]
	[ObjectType(SystemObjectTypes.AccountingDocuments)]
	[Caption("Fenvolin_Main_LangId_AccountingDocument")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument32")]
	public class AccountingDocumentForm : ObjectPlugInForm
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public AccountingDocumentForm(IExtensibleApplication app) :
			base(app)
		{
		}
	}
}
