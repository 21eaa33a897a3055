/*
 * Defines the cut, copy and paste ribbon buttons, plus a builder that creates the edit commands
 * with the main form as command executor. Every command follows one pattern. The execute and
 * update handlers first offer the command id to commandExecutor's child command methods. Only when
 * those return false do they fall back to the focused control through EditControls. Each button
 * gets a C, X or V shortcut from HotKeyEditBox.CreateShortCut.
 */
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using j5wkyNJoEQPLa8Rspw;
namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// CopyCommand 类定义.
    /// </summary>
    internal static class CopyCommand
    {
        /// <summary>
        /// 创建命令.
        /// </summary>
        /// <param name="ribbonControlManager">带区控制管理器.</param>
        /// <param name="commandExecutor">命令执行器.</param>
        /// <returns>命令.</returns>
        public static IPlugInRibbonCommand Create(RibbonControlManager ribbonControlManager, ICommandExecutor commandExecutor)
        {
            // The same id expression is used for the button and for both child command calls
            // below; they must stay equal for a child to receive this command.
            IPlugInRibbonCommand copyCommand = ribbonControlManager.RibbonCommands.AddButtonCommand(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22262), HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22338), false);
            copyCommand.IconGlyph = (Image)CommonResources.Resources[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(8686)];
            copyCommand.Shortcut = HotKeyEditBox.CreateShortCut(Keys.C, false, true, false);
            copyCommand.ToolTip = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22394);
            copyCommand.ActionExecute += (sender, args) =>
              {
                  // A true result means the child command consumed the copy, and returning avoids
                  // a second copy through the focused control.
                  if (commandExecutor.ExecuteChildCommand(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22262)))
                      return;

                  Control focusControl = commandExecutor.GetFocusedControl();
                  EditControls.DoCopy(focusControl);
              };
            copyCommand.ActionUpdate += (sender, args) =>
              {
                  // UpdateChildCommand receives args.Action so a child can set its state directly.
                  // On true that state is kept; otherwise Enabled is computed from the focused
                  // control.
                  if (commandExecutor.UpdateChildCommand(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22262), args.Action))
                      return;

                  Control focusControl = commandExecutor.GetFocusedControl();
                  // A null focused control disables copying without calling CanCopy.
                  args.Action.Enabled = focusControl != null && EditControls.CanCopy(focusControl);
              };
            return copyCommand;
        }
    }

    /// <summary>
    /// CutCommand 类定义.
    /// </summary>
    internal static class CutCommand
    {
        /// <summary>
        /// 创建命令.
        /// </summary>
        /// <param name="ribbonControlManager">带区控制管理器.</param>
        /// <param name="commandExecutor">命令执行器.</param>
        /// <returns>命令.</returns>
        public static IPlugInRibbonCommand Create(RibbonControlManager ribbonControlManager, ICommandExecutor commandExecutor)
        {
            IPlugInRibbonCommand cutCommand = ribbonControlManager.RibbonCommands.AddButtonCommand(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22472), HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22548), false);
            cutCommand.IconGlyph = (Image)CommonResources.Resources[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(18958)];
            cutCommand.Shortcut = HotKeyEditBox.CreateShortCut(Keys.X, false, true, false);
            cutCommand.ToolTip = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22602);
            cutCommand.ActionExecute += (sender, args) =>
              {
                  // Same order as copy: a child command that returns true handles the cut, and
                  // otherwise the focused control is cut through EditControls.
                  if (commandExecutor.ExecuteChildCommand(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22472)))
                      return;

                  Control focusControl = commandExecutor.GetFocusedControl();
                  EditControls.DoCut(focusControl);
              };
            cutCommand.ActionUpdate += (sender, args) =>
              {
                  if (commandExecutor.UpdateChildCommand(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22472), args.Action))
                      return;

                  Control focusControl = commandExecutor.GetFocusedControl();
                  // Enabled needs a focused control for which EditControls.CanCut returns true;
                  // with no focused control the button is disabled.
                  args.Action.Enabled = focusControl != null && EditControls.CanCut(focusControl);
              };
            return cutCommand;
        }
    }

    /// <summary>
    /// EditCommandBuilder 类定义.
    /// </summary>
    internal static class EditCommandBuilder
    {
        /// <summary>
        /// 创建命令.
        /// </summary>
        /// <param name="ribbonControlManager">带区控制管理器.</param>
        /// <param name="mainForm">主窗体.</param>
        /// <param name="activeTheme">当前活动的样式.</param>
        public static void BuildCommands(RibbonControlManager ribbonControlManager, IMainFormInternals mainForm, IApplicationTheme activeTheme)
        {
            // mainForm serves as the ICommandExecutor for every edit command. The returned
            // commands are not kept, because each Create has already registered its command with
            // ribbonControlManager.RibbonCommands.
            CutCommand.Create(ribbonControlManager, mainForm);
            CopyCommand.Create(ribbonControlManager, mainForm);
            PasteCommand.Create(ribbonControlManager, mainForm);
            SelectAllCommand.Create(ribbonControlManager, mainForm);
        }
    }

    /// <summary>
    /// PasteCommand 类定义.
    /// </summary>
    internal static class PasteCommand
    {
        /// <summary>
        /// 创建命令.
        /// </summary>
        /// <param name="ribbonControlManager">带区控制管理器.</param>
        /// <param name="commandExecutor">命令执行器.</param>
        /// <returns>命令.</returns>
        public static IPlugInRibbonCommand Create(RibbonControlManager ribbonControlManager, ICommandExecutor commandExecutor)
        {
            IPlugInRibbonCommand pasteCommand = ribbonControlManager.RibbonCommands.AddButtonCommand(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22678), HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22754), false);
            pasteCommand.IconGlyph = (Image)CommonResources.Resources[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(18968)];
            // Paste is the only edit command here that also gets a large icon, from its own
            // resource key.
            pasteCommand.LargeIconGlyph = (Image)CommonResources.Resources[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22812)];
            pasteCommand.Shortcut = HotKeyEditBox.CreateShortCut(Keys.V, false, true, false);
            pasteCommand.ToolTip = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22830);
            pasteCommand.ActionExecute += (sender, args) =>
              {
                  // Child command first, then the focused control, as in copy and cut.
                  if (commandExecutor.ExecuteChildCommand(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22678)))
                      return;

                  Control focusControl = commandExecutor.GetFocusedControl();
                  EditControls.DoPaste(focusControl);
              };
            pasteCommand.ActionUpdate += (sender, args) =>
              {
                  if (commandExecutor.UpdateChildCommand(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22678), args.Action))
                      return;

                  Control focusControl = commandExecutor.GetFocusedControl();
                  // Enabled requires a focused control that EditControls.CanPaste accepts.
                  args.Action.Enabled = focusControl != null && EditControls.CanPaste(focusControl);
              };
            return pasteCommand;
        }
    }
}
