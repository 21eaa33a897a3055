/*
 * Declares a detail form with no logic of its own. Its attributes bind it to
 * LinkedCalculatedDocumentsForComponentCollectionGridForm as master, set its icons and caption,
 * and declare a CollectionID parameter of kind PropertyType.WorkData.
 */
#region

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

#endregion

namespace Zenvidex.Fenvolin.Main
{
    [MasterForm(typeof(LinkedCalculatedDocumentsForComponentCollectionGridForm)), DetailForm,
     LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument32"),
     IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument"),
     Caption("Vogbit_Main_CalcDocsForLinkedCollectionGridForm_LinkedCalculatedDocuments"),
     DetailFormParameter("CollectionID", PropertyType.Identifier)]
    public class LinkedCalculatedDocumentsForComponentCollectionForm : PlugInForm
    {
        #region Constructors

        /// <summary>
        /// Only passes app to PlugInForm.
        /// </summary>
        public LinkedCalculatedDocumentsForComponentCollectionForm(IExtensibleApplication app) : base(app)
        {
        }

        #endregion
    }
}
