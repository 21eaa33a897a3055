/*
 * Registers a registration-card list as a detail form of RegistrationCardsGridForm, taking an
 * integer SerialNumberID parameter, so the cards are shown for one serial number.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// The same form type, caption and icons are shared by the batch, item and warehouse variants;
    /// only the DetailFormParameter name differs.
    /// </summary>
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(RegistrationCardsGridForm))]
    [DetailFormParameter("SerialNumberID", PropertyType.Integer)]
    [DetailForm]
    [ObjectType(SystemObjectTypes.RegistrationCards)]
    [Caption("Fenvolin_Main_RegistrationCardsForm_RegistrationCards")]
    [IconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RegistrationCard")]
    [LargeIconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RegistrationCard32")]
    public class RegistrationCardsBySerialNumberForm : ObjectPlugInForm
    {
        public RegistrationCardsBySerialNumberForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }
}
