/*
 * Edit form for a single calculated document, opened from DependentCalculatedDocumentsGridForm.
 * Its attributes register it as a detail form that takes an OwnerID parameter and uses the base
 * plug-in layout. The class itself only passes the application to ObjectPlugInForm.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
  [Caption("Vogbit_Main_DependentCalculatedDocumentsForm_DependenTCalculatedDocuments")]
  [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument")]
  [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument32")]
  [ObjectType(SystemObjectTypes.CalculatedDocuments)]
  [DetailForm]
  [DetailFormParameter("OwnerID", PropertyType.Integer)]
  [MasterForm(typeof(DependentCalculatedDocumentsGridForm))]
  [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
  public class DependentCalculatedDocumentsForm : ObjectPlugInForm
  {
    public DependentCalculatedDocumentsForm(IExtensibleApplication app):
      base(app)
    {
    }
  }
}
