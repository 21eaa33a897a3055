/*
 * Declares a dialog detail form for the indActiveTransferAmount object type, with
 * SNUsageInClSpecificationGridForm as its master form and a SerialNumberID reference as its
 * parameter. It has no code of its own, so it relies entirely on ObjectPlugInForm and its
 * attributes.
 */
namespace Zenvidex.Fenvolin.Main
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;

    [DetailForm, ObjectPlugInForm(ObjectPlugInFormStyle.NoArranged), ObjectType(SystemObjectTypes.CalculatedSpecification), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification32"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocumentSpecification"), Caption("Fenvolin_Main_SNUsageInClSpecificationForm_UsageInCalculatedDocumentSpecificationItems"), MasterForm(typeof(SNUsageInClSpecificationGridForm)), DetailFormParameter("SerialNumberID", PropertyType.Identifier)]
    public class SNUsageInClSpecificationForm : ObjectPlugInForm
    {
        public SNUsageInClSpecificationForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
