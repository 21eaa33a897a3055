/*
 * Main form for stock cards, built like the divisions form. It is an object list with master and
 * detail parts, its master is RegistrationCardsGridForm, and it is tied to the registration card
 * object type and its own icon resources. The constructor adds nothing beyond the base.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Карточки аналитического учета
    /// </summary>
    [Caption("Fenvolin_Main_RegistrationCardsForm_RegistrationCards")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RegistrationCard")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RegistrationCard32")]
    [MainForm]
    [MasterForm(typeof(RegistrationCardsGridForm))]
    [ObjectPlugInForm(ObjectPlugInFormStyle.Arranged)]
    [ObjectType(SystemObjectTypes.RegistrationCards)]
    public class ArrangedRegistrationCardsForm : ObjectPlugInForm
    {
        #region конструктор

        public ArrangedRegistrationCardsForm(IExtensibleApplication app)
            : base(app)
        {

        }
        #endregion конструктор
    }
}
