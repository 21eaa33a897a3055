/*
 * A detail form with no code of its own: its attributes declare a CollectionID parameter of
 * PropertyType.Object, mark it as a detail form, give its caption key and icons, and name
 * LinkedCalculatedDocumentSpecificationItemsGridForm as its master form, while the constructor
 * only hands the application to PlugInForm.
 */
namespace Zenvidex.Fenvolin.Main
{
  using System;

  using Zenvidex.Fenvolin.Base;
  using Zenvidex.Fenvolin.Data;
  using Zenvidex.Fenvolin.Forms;

  [Zenvidex.Fenvolin.Base.IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification")]
  [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_Main_CalcSpecForLinkedCollectionForm_LinkedCalculatedDocumentSpecificationItems")]
  [Zenvidex.Fenvolin.Base.LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification32")]
  [Zenvidex.Fenvolin.Forms.DetailFormParameterAttribute("CollectionID", PropertyType.Identifier)]
  [Zenvidex.Fenvolin.Forms.DetailFormAttribute()]
  [Zenvidex.Fenvolin.Forms.MasterForm(typeof(Zenvidex.Fenvolin.Main.LinkedCalculatedDocumentSpecificationItemsGridForm))]
  public class LinkedCalculatedDocumentSpecificationItemsForComponentCollectionForm
      : Zenvidex.Fenvolin.Forms.PlugInForm
  {
    public LinkedCalculatedDocumentSpecificationItemsForComponentCollectionForm(IExtensibleApplication app)
      : base(app)
    {
    }
  }
}
