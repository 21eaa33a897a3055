/*
 * Chooses the grid's rows from the form parameters each time GetDataSource runs.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.LookAndFeel;
namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_AccountingDocumentsForm_AccountingDocuments")]
	public class AccountingDocumentsGridForm : BaseAccDocGridForm
	{
		public AccountingDocumentsGridForm(IExtensibleApplication app)
			: base(app) {}
		protected override BizObjectList GetDataSource() {
			// If either reference parameter is missing, the grid falls back to the single record
			// named by ID, or to null.
			if (base.FormParams.NotAssigned("RefObjectType") || base.FormParams.NotAssigned("RefObjectID")) {
				if (!base.FormParams.NotAssigned("ID")) {
					return base.DataApplication.General.GetObjectByID(base.FormParams["ID"].AsLongInt);
				}
				return null;
			}
			// The catalog options are also read from FormParams.
			return base.DataApplication.Inventory.AccountingDocuments(base.FormParams["RefObjectID"].AsLongInt, ObjectDataViewForm.GetCatalogOptions(base.FormParams));
		}
	}
}
