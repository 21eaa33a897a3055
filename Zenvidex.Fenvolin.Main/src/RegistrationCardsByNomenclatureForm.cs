/*
 * Registers a registration-card list as a detail form of RegistrationCardsGridForm, taking an
 * integer NomenclatureID parameter, so the cards are shown for one item.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// The same form type, caption and icons are shared by the batch, serial-number and warehouse
    /// variants; only the DetailFormParameter name differs.
    /// </summary>
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(RegistrationCardsGridForm))]
    [DetailFormParameter("NomenclatureID", PropertyType.Integer)]
    [DetailForm]
    [ObjectType(SystemObjectTypes.RegistrationCards)]
    [Caption("Fenvolin_Main_RegistrationCardsForm_RegistrationCards")]
    [IconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RegistrationCard")]
    [LargeIconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RegistrationCard32")]
    public class RegistrationCardsByNomenclatureForm : ObjectPlugInForm
    {
        public RegistrationCardsByNomenclatureForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }
}
