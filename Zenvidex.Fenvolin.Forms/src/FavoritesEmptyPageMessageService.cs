/*
 * Shows and hides a one-item placeholder group on the favourites ribbon page. Visibility depends
 * only on whether a group with the fixed EmptyPageMessageGroupId is on the page, so repeated Show
 * or Hide calls do nothing. Show adds that group and places a text command in it, reusing the
 * command if the control manager still has it. Hide removes the group and the command.
 */
#region Using Directives

using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

#endregion

namespace Zenvidex.Fenvolin.Forms;

internal sealed class FavoritesEmptyPageMessageService : IFavoritesEmptyPageMessageService
{
  /// <summary>
  /// Fixed identifiers set once in the static constructor, so every instance finds the same group
  /// and command.
  /// </summary>
  public static readonly Guid EmptyPageMessageGroupId;
  public static readonly Guid EmptyPageMessageTextCommandId;
  private readonly IPlugInRibbonPage _favoritesPage;
  private readonly IPlugInRibbonControlManager _controlManager;
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static FavoritesEmptyPageMessageService()
  {
    EmptyPageMessageGroupId = new Guid("DF785FEE-6BE9-43D8-A99D-F8DFF3ACB4AB");
    EmptyPageMessageTextCommandId = new Guid("FF655D3A-BE4A-4CDC-A751-2F877E49C52F");
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public FavoritesEmptyPageMessageService(IPlugInRibbonControlManager controlManager, IPlugInRibbonPage favoritesPage)
  {
    _controlManager = controlManager;
    _favoritesPage = favoritesPage;
  }

  private string EmptyPageMessageText
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get
    {
      // Pads the translated text with ten spaces on each side, so a 5-character text becomes 25
      // characters long.
      string leftSpaces = new string(' ', 10);
      return leftSpaces + (string)(Translate)"String_FavoritesTabHasNoCommands" + leftSpaces;
    }
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void ShowEmptyPageMessage()
  {
    if (IsEmptyPageMessageVisible())
    {
      return;
    }

    IPlugInRibbonPageGroup favoritesPageGroup = _favoritesPage.Groups.AddPageGroup(EmptyPageMessageGroupId, Guid.Empty, string.Empty);
    // The existing command is looked up first, so one still registered under the same id is reused
    // rather than added twice. A new command is created as a local (not global) one.
    IPlugInRibbonCommand messageCommand = _controlManager.RibbonCommands[EmptyPageMessageTextCommandId] ?? _controlManager.RibbonCommands.AddTextCommand(EmptyPageMessageTextCommandId, EmptyPageMessageText, global: false);
    favoritesPageGroup.AddCommand(messageCommand.ItemId, Guid.Empty, beginGroup: false);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void HideEmptyPageMessage()
  {
    if (!IsEmptyPageMessageVisible())
    {
      return;
    }

    _favoritesPage.Groups[EmptyPageMessageGroupId].RemoveCommand(EmptyPageMessageTextCommandId);
    _favoritesPage.Groups.RemovePageGroup(EmptyPageMessageGroupId);
    _controlManager.RibbonCommands.RemoveCommand(EmptyPageMessageTextCommandId);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool IsEmptyPageMessageVisible()
  {
    return _favoritesPage.Groups[EmptyPageMessageGroupId] != null;
  }
}
