/*
 * Keeps the favourites groups in a dictionary keyed by group id, loads them from the application
 * configuration on first use and writes the whole dictionary back after every change. Each public
 * method calls CheckInitialized first, so no call order is required. Save and Load errors are
 * logged rather than thrown, so the groups in memory can differ from what is stored. Sync replaces
 * everything with the groups and commands found on the ribbon page.
 */
#region Imports

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

#endregion

namespace Zenvidex.Fenvolin.Forms;

sealed class FavoritesPageDataService : IFavoritesPageDataService
{
  private readonly Zenvidex.Fenvolin.Data.Application _app;
  private bool _isInitialized;
  private readonly IDictionary<Guid, FavoritesPageGroup> _groups;
  [MethodImpl(MethodImplOptions.NoInlining)]
  public FavoritesPageDataService(Zenvidex.Fenvolin.Data.Application app)
  {
    _groups = new Dictionary<Guid, FavoritesPageGroup>();
    _app = app;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private void Save()
  {
    try
    {
      _app.Configuration.SaveFavorites(_groups);
    }
    catch (Exception ex)
    {
      Tools.Logger.WriteError(ex);
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private void Load()
  {
    try
    {
      IDictionary<Guid, FavoritesPageGroup> favorites = _app.Configuration.GetFavorites();
      _groups.Clear();
      foreach (FavoritesPageGroup g in favorites.Values)
      {
        // A duplicate group id makes Add throw. The error is logged and the groups added before it
        // remain.
        _groups.Add(g.Id, g);
      }
    }
    catch (Exception ex)
    {
      Tools.Logger.WriteError(ex);
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private void CheckInitialized()
  {
    if (!_isInitialized)
    {
      Load();
      // This flag is set even when Load logged a failure, so loading is attempted only once per
      // instance.
      _isInitialized = true;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public IEnumerable<FavoritesCommand> GetCommands()
  {
    CheckInitialized();
    // ToList returns a snapshot, so later changes to the groups don't alter the returned sequence.
    // Groups without commands contribute nothing.
    return _groups.Values.SelectMany(g => g.Commands.Select(c => new FavoritesCommand(g.Id, g.Caption, c))).ToList();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void AddPageGroup(Guid groupId, string groupCaption)
  {
    CheckInitialized();
    _groups.Add(groupId, new FavoritesPageGroup(groupId, groupCaption));
    Save();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void RenamePageGroup(Guid groupId, string groupCaption)
  {
    CheckInitialized();
    // The dictionary indexer throws KeyNotFoundException for an unknown id before anything is
    // saved. The same holds for the other per-group methods below.
    _groups[groupId].Caption = groupCaption;
    Save();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void RemovePageGroup(Guid groupId)
  {
    CheckInitialized();
    _groups[groupId].Commands.Clear();
    _ = _groups.Remove(groupId);
    Save();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void AddCommandToPageGroup(Guid groupId, Guid commandId)
  {
    CheckInitialized();
    _groups[groupId].Commands.Add(commandId);
    Save();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void RemoveCommandFromPageGroup(Guid groupId, Guid commandId)
  {
    CheckInitialized();
    _ = _groups[groupId].Commands.Remove(commandId);
    Save();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Sync(IPlugInRibbonPage favoritesPage)
  {
    CheckInitialized();

    // The page is read into this separate collection first, so _groups is cleared only after every
    // group and command has been read. Groups and their commands are read in ribbon order.
    System.Collections.ObjectModel.Collection<FavoritesPageGroup> groups = [];

    // Sync with favorites page groups
    for (int i = 0; i < favoritesPage.Groups.Count; i++)
    {
      IPlugInRibbonPageGroup pageGroup = favoritesPage.Groups[i];
      FavoritesPageGroup favoritesPageGroup = new(pageGroup.ItemId, pageGroup.Caption);
      // Sync with page group commands
      for (int j = 0; j < pageGroup.Count; j++)
      {
        IPlugInRibbonCommand command = pageGroup[j];
        favoritesPageGroup.Commands.Add(command.ItemId);
      }

      groups.Add(favoritesPageGroup);
    }

    // Add groups with commands
    _groups.Clear();
    foreach (FavoritesPageGroup g in groups)
    {
      _groups.Add(g.Id, g);
    }

    Save();
  }
}
