/*
 * Registers the forum button under CaptionCommandId.Forum, with its text also used as the tooltip,
 * and wires it to open a fixed web address. HelpMenu attaches it to the caption Help menu.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Команда для вызова действия открытия форума плагина.
    /// </summary>
    static class OpenForumCommand
    {
        /// <summary>
        /// Создает команду для вызова действия открытия форума плагина.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
            var forumCommantd = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.Forum, CommonResources.ForumCommand, false);
            forumCommantd.ToolTip = CommonResources.ForumCommand;

            // The handler ignores sender and args, so each click passes the same address to
            // Web.OpenInBrowser.
            forumCommantd.ActionExecute += (sender, args) => Web.OpenInBrowser("https://forum.example/"); 

            return forumCommantd;
        }
    }
}
