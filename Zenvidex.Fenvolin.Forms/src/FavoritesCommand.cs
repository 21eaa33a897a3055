/*
 * An immutable pairing of one command id with the id and caption of the favourites group holding
 * it. FavoritesPageDataService.GetCommands produces one per command in each group, so a group's
 * caption is repeated on every entry.
 */
#region Using Directives

using System;
using Zenvidex.Fenvolin.Data;

#endregion

namespace Zenvidex.Fenvolin.Forms;

sealed class FavoritesCommand
{
  /// <summary>
  /// Set only in the constructor, so a later group rename does not change an entry already made.
  /// </summary>
  private readonly Guid _groupId;
  private readonly string _groupName;
  private readonly Guid _commandId;
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public FavoritesCommand(Guid groupId, string groupName, Guid commandId)
  {
    _groupId = groupId;
    _groupName = groupName;
    _commandId = commandId;
  }

  public Guid GroupId
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get
    {
      return _groupId;
    }
  }

  public string GroupName
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get
    {
      return _groupName;
    }
  }

  public Guid CommandId
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get
    {
      return _commandId;
    }
  }
}
