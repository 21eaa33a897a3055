/*
 * Adds no behaviour of its own. Its attributes tie it to the serial-number object type and name
 * ArrangedSerialNumbersGridForm as its master form, and the constructor only passes the
 * application on to the base plug-in form.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Vogbit_Main_NomenclatureSerialNumbersForm_SerialNumbers")]
    [ObjectType(SystemObjectTypes.SerialNumbers)]
    [ObjectPlugInForm(ObjectPlugInFormStyle.Arranged)]
    [MasterForm(typeof(ArrangedSerialNumbersGridForm))]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SerialNumber")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SerialNumber32")]
    [MainForm]
    public class ArrangedSerialNumbersForm : Forms.ObjectPlugInForm
    {
        public ArrangedSerialNumbersForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
