/*
 * Registers a ribbon button that selects all content in the focused control, bound to Ctrl+A, and
 * attaches a handler object to its execute and update events. Each event first offers the command
 * to the executor by name. The handler acts on the focused control itself only when that call
 * returns false.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

#endregion

namespace Zenvidex.Fenvolin.Forms;

static class SelectAllCommand
{
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static global::Zenvidex.Fenvolin.Base.IPlugInRibbonCommand Create(RibbonControlManager ribbonControlManager, ICommandExecutor commandExecutor)
  {
    // The handler keeps the executor so that both events, which the ribbon fires later, can reach
    // it. The field is set here, before the command is returned and can fire.
    var handler = new SelectAllCommand.SelectAllHandler();
    handler.commandExecutor = commandExecutor;
    // The handlers below use this same name string to look up child commands, so all three
    // occurrences must stay equal.
    var command = ribbonControlManager.RibbonCommands.AddButtonCommand("SelectAllCommandName", "String_Select_All", false);
    command.IconGlyph = (global::System.Drawing.Image)global::Zenvidex.Fenvolin.Forms.CommonResources.Resources["SelectAll.ico"];
    command.Shortcut = global::Zenvidex.Fenvolin.Forms.HotKeyEditBox.CreateShortCut(global::System.Windows.Forms.Keys.A, alt: false, ctrl: true, shift: false);
    command.ToolTip = "String_Select_All";
    command.ActionExecute += handler.OnActionExecute;
    command.ActionUpdate += handler.OnActionUpdate;
    return command;
  }

  sealed class SelectAllHandler
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SelectAllHandler()
    {
    }

    public ICommandExecutor commandExecutor;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void OnActionExecute(object sender, global::Zenvidex.Fenvolin.Base.ActionExecuteEventArgs args)
    {
      // When ExecuteChildCommand returns true, nothing else runs here.
      if (commandExecutor.ExecuteChildCommand("SelectAllCommandName"))
      {
        return;
      }

      global::Zenvidex.Fenvolin.Forms.EditControls.DoSelectAll(commandExecutor.GetFocusedControl());
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void OnActionUpdate(object sender, global::Zenvidex.Fenvolin.Base.ActionUpdateEventArgs args)
    {
      if (commandExecutor.UpdateChildCommand("SelectAllCommandName", args.Action))
      {
        return;
      }

      Control targetControl = commandExecutor.GetFocusedControl();
      // With no focused control the button is disabled; otherwise EditControls decides whether
      // that control supports select-all.
      args.Action.Enabled = targetControl != null && global::Zenvidex.Fenvolin.Forms.EditControls.CanSelectAll(targetControl);
    }
  }
}
