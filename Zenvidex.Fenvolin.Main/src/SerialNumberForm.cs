/*
 * Declares a dialog detail form for a single serial-number object, with SerialNumbersGridForm as
 * its master and an ID reference as its parameter. It adds no code, so all behaviour comes from
 * ObjectPlugInForm and the class attributes.
 */
namespace Zenvidex.Fenvolin.Main
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;

    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SerialNumber32"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SerialNumber"), DetailForm, ObjectPlugInForm(ObjectPlugInFormStyle.NoArranged), ObjectType(SystemObjectTypes.SerialNumbers), Caption("Fenvolin_Main_BaseAccountingSpecificationGridForm_SerialNumber"), MasterForm(typeof(SerialNumbersGridForm)), DetailFormParameter("ID", PropertyType.Identifier)]
    public class SerialNumberForm : ObjectPlugInForm
    {
        public SerialNumberForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
