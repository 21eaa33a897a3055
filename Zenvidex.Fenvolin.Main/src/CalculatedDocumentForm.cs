/*
 * A detail panel for one calculated document. It adds nothing to ObjectPlugInForm, so its
 * behaviour comes from the base class and its attributes. These set CalculatedDocumentsGridForm as
 * the master, mark the CalculatedDocument object type, and expect an Int32 "ID" parameter.
 */
using System.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_CalculatedDocumentDlg_CalculatedDocument")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument32")]
    [ObjectType(SystemObjectTypes.CalculatedDocuments)]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [DetailForm]
    [DetailFormParameter("ID", PropertyType.Integer)]
    [MasterForm(typeof(CalculatedDocumentsGridForm))]
    public class CalculatedDocumentForm : ObjectPlugInForm
    {
        #region Constructors

        public CalculatedDocumentForm(IExtensibleApplication app)
            : base(app)
        {
        }

        #endregion
    }
}
