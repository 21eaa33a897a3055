using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Форма отображает реестр регистрационных карточек.
    /// </summary>
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(RegistrationCardsGridForm))]
    [ObjectType(SystemObjectTypes.RegistrationCards)]
    [Caption("Fenvolin_Main_RegistrationCardsForm_RegistrationCards")]
    [IconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RegistrationCard")]
    [LargeIconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RegistrationCard32")]
    public class RegistrationCardsForm : ObjectPlugInForm
    {
        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="app">Ссылка на интерфейс внешнего приложения</param>
        public RegistrationCardsForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }
}
