/*
 * A plug-in form for nomenclature objects that shows accounting documents through its master,
 * NomenclatureBatchAccDocsGridForm. That grid reads the NomenclatureBatchID parameter declared
 * here by the same name.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[ObjectType(SystemObjectTypes.Nomenclature)]
	[Caption("Vogbit_Main_AccountingDocumentsForm_AccountingDocuments")]
	[DetailForm]
	[DetailFormParameter("NomenclatureBatchID", PropertyType.Identifier)]
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument32")]
	[MasterForm(typeof(NomenclatureBatchAccDocsGridForm))]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument")]
	public class NomenclatureBatchAccDocsForm : ObjectPlugInForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NomenclatureBatchAccDocsForm(IExtensibleApplication app)
			: base(app)
		{
		}
	}
}
