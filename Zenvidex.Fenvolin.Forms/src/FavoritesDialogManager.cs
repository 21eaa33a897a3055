/*
 * Collects the captions of all groups currently on the favourites page and passes them to the
 * caption dialog, owned by the main form, for either a new group or a rename. Captions are
 * compared by current culture ignoring case, so "Tools" and "tools" count as one.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;

#endregion

namespace Zenvidex.Fenvolin.Forms;

internal sealed class FavoritesDialogManager : IFavoritesDialogManager
{
  private readonly IPlugInRibbonPage _favoritesPage;
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public FavoritesDialogManager(IPlugInRibbonPage favoritesPage)
  {
    _favoritesPage = favoritesPage;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool TryGetNewPageGroupCaption(out string caption)
  {
    HashSet<string> existingGroups = new(StringComparer.CurrentCultureIgnoreCase);
    for (int i = 0; i < _favoritesPage.Groups.Count; i++)
    {
      _ = existingGroups.Add(_favoritesPage.Groups[i].Caption);
    }

    return FavoritesPageGroupCaptionInputDialog.TryGetNewPageGroupCaption(Application.MainForm, existingGroups, out caption);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool TryGetPageGroupCaption(string sourceCaption, out string caption)
  {
    // The group being renamed is left out of this set, so the dialog accepts its own caption
    // kept or changed only in letter case, and refuses the caption of every other group.
    HashSet<string> existingGroups = new(StringComparer.CurrentCultureIgnoreCase);
    for (int i = 0; i < _favoritesPage.Groups.Count; i++)
    {
      _ = existingGroups.Add(_favoritesPage.Groups[i].Caption);
    }

    _ = existingGroups.Remove(sourceCaption);
    return FavoritesPageGroupCaptionInputDialog.TryGetPageGroupCaption(Application.MainForm, existingGroups, sourceCaption, out caption);
  }
}
