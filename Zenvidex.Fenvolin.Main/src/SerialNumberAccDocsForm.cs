/*
 * A plug-in form for nomenclature objects that shows accounting documents for one serial number
 * through its master, SerialNumberAccDocsGridForm. That grid reads the SerialNumberID parameter
 * declared here by the same name.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Vogbit_Main_AccountingDocumentsForm_AccountingDocuments")]
	[DetailForm]
	[ObjectType(SystemObjectTypes.Nomenclature)]
	[DetailFormParameter("SerialNumberID", PropertyType.LongInt)]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument32")]
	[MasterForm(typeof(SerialNumberAccDocsGridForm))]
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
	public class SerialNumberAccDocsForm : ObjectPlugInForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SerialNumberAccDocsForm(IExtensibleApplication app)
			: base(app)
		{
		}
	}
}
