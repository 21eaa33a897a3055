/*
 * Plug-in detail form for the dependent accounting documents of an owner, defined only by
 * attributes. It takes an OwnerID Int64 parameter and acts on the current object. It uses
 * DependentAccountingDocumentsGridForm as its master form, which provides the list and its
 * reordering.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_DependentAccountingDocuments_DependentAccountingDocuments")]
    [DetailForm()]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument")]
    [MasterForm(typeof(DependentAccountingDocumentsGridForm))]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "AccountingDocument32")]
    [DetailFormParameter("OwnerID", PropertyType.LongInt)]
    public class DependentAccountingDocumentsForm : PlugInForm
{
       
    public DependentAccountingDocumentsForm(IExtensibleApplication app) : 
       base(app)
    {
    }
}

}
