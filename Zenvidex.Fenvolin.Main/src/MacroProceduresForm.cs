using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Форма выбора процедур.
    /// </summary>
    [Caption("Fenvolin_Main_MacroProceduresGridForm_Procedures")]
    [MasterForm(typeof(MacroProceduresGridForm))]
    public class MacroProceduresForm : PlugInForm
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="app">Ссылка на интерфейс внешнего приложения.</param>
        public MacroProceduresForm(IExtensibleApplication app)
            : base(app)
        {
        }

    }
}
