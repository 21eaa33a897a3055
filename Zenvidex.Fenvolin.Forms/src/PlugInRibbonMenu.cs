using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Подключенная команда выподающее меню
    /// </summary>
    public class PlugInRibbonMenu : BasePlugInRibbonCommand, IPlugInRibbonMenuCommand
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="plugInRibbonCommands"></param>
        /// <param name="MainRibbonMenu"></param>
        internal PlugInRibbonMenu(PlugInRibbonCommands plugInRibbonCommands, BaseRibbonCommand MainRibbonMenu, bool thisPlugIn) : base(plugInRibbonCommands, MainRibbonMenu, thisPlugIn)
        {
        }
    }
}
