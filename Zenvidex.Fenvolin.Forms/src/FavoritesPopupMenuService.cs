/*
 * Builds the right-click menu for a ribbon command, choosing items by where the command sits:
 * already in a favourites group, not yet a favourite, or on a skipped page. One PopupMenu is
 * reused for every call and cleared first. Each item is a new bar button whose click runs an
 * action on the favourites page service. Finding the command relies on the bar item's Tag holding
 * the command's Guid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class FavoritesPopupMenuService : IFavoritesPopupMenuService
    {
        private readonly RibbonControlManager _ribbonControlManager;

        private readonly IFavoritesPageService _pageService;

        private readonly PopupMenu _popupMenu;

        private readonly List<BarItem> _menuItems = new List<BarItem>();

        public FavoritesPopupMenuService(RibbonControlManager ribbonControlManager,
                                         IFavoritesPageService pageService,
                                         PopupMenu popupMenu)
        {
            _ribbonControlManager = ribbonControlManager;
            _pageService = pageService ?? throw new ArgumentNullException(nameof(pageService));
            _popupMenu            = popupMenu;
        }

        /// <summary>
        /// beginGroup sets BeginGroup on the new link, which draws a separator before the item. The
        /// image is applied only when one is given.
        /// </summary>
        private void AddMenuItem(string caption, System.Action action, bool beginGroup = false, Image image = null)
        {
            var barItem = new BarButtonItem(_ribbonControlManager.RibbonControl.Manager, caption);
            _menuItems.Add(barItem);
            barItem.ItemClick += (sender, args) => action();
            if (image != null)
            {
                barItem.Glyph = image;
            }
            _popupMenu.AddItem(barItem).BeginGroup = beginGroup;
        }

        /// <summary>
        /// An item whose Tag is not a Guid is treated as no command and gets no menu. Otherwise the
        /// command is looked up by that id.
        /// </summary>
        private bool TryGetCommand(BarItemLink item, out IPlugInRibbonCommand command)
        {
            object tag = item.Item.Tag;
            Guid commandId;
            if (tag is Guid)
            {
                commandId = (Guid) tag;
            }
            else
            {
                command = null;
                return false;
            }
            command = _ribbonControlManager.RibbonCommands[commandId];
            return true;
        }

        /// <summary>
        /// Returns null, so no menu appears, for a null link or a link without a Guid tag.
        /// </summary>
        public PopupMenu PrepareAndGetPopupMenu(BarItemLink item)
        {
            if (item == null)
            {
                return null;
            }
            if (!TryGetCommand(item, out var command))
            {
                return null;
            }
            // The shared menu still holds the previous call's items, so it is cleared before being
            // filled again.
            _popupMenu.ClearLinks();
            foreach (var menuItem in _menuItems)
            {
                _ribbonControlManager.RibbonControl.Manager.Items.Remove(menuItem);
                menuItem.Dispose();
            }
            _menuItems.Clear();
            string commandInPageId = _ribbonControlManager.RibbonControl.SelectedPage.Name;
            // The selected page's Name must be a Guid string, or the Guid constructor throws
            // FormatException.
            Guid pageId = new Guid(commandInPageId);
            if (!_pageService.IsSkippedPage(pageId))
            {
                // A command already in a favourites group gets edit items only when it is on the
                // favourites page and is not the empty-page message command. On any other page,
                // such a command gets just the minimise toggle.
                if (_pageService.TryGetFavoritesPageGroup(command, out var sourceGroup))
                {
                    if (_pageService.IsFavoritesPage(pageId) && !_pageService.IsSkippedCommand(command.ItemId))
                    {
                        var favoritesImage = (Image) CommonResources.Resources["favorites"];
                        // Every group except the source becomes a move target. Each foreach
                        // iteration has its own targetGroup, so each lambda moves the command to
                        // its own group.
                        foreach (var targetGroup in _pageService.PageGroups)
                        {
                            if (targetGroup.ItemId == sourceGroup.ItemId)
                            {
                                continue;
                            }
                            AddMenuItem(
                                String.Format((String) Translate.D663E56B_A2B7_B54A_89CA_2F5E0E01BD54,
                                              targetGroup.Caption),
                                () =>
                                {
                                    _pageService.MoveCommandToPageGroup(command,
                                                                        targetGroup);
                                });
                        }
                        // The remaining items each start a new section: move to a new group,
                        // remove the command, rename the source group, and remove the source
                        // group. The two remove items show the favourites image.
                        AddMenuItem((String) Translate.D18ECC2A_898E_AF48_A853_7F30CB1A0E95,
                                    () => _pageService.MoveCommandToNewPageGroup(command),
                                    true);
                        AddMenuItem((String) Translate.E31A4412_0945_4E46_87E1_C6FB45DEFA66,
                                    () => _pageService.RemoveCommandFromFavorites(command),
                                    true, favoritesImage);
                        AddMenuItem((String) Translate.D770180A_5B61_DC43_8AC1_65363B478D18,
                                    () => _pageService.RenamePageGroup(sourceGroup),
                                    true);
                        AddMenuItem((String) Translate.D99B6FBC_3BFE_3845_8435_A962C0865C2B,
                                    () => _pageService.RemovePageGroup(sourceGroup),
                                    false, favoritesImage);
                    }
                }
                else
                {
                    // A command that is not yet a favourite gets one add item per group, plus an
                    // item for adding it to a new group. The per-group list is empty while the
                    // empty-page message is shown.
                    foreach (var targetGroup in _pageService.PageGroups)
                    {
                        AddMenuItem(String.Format((String) Translate.C654AD34_98E1_0D4B_8F97_349F0CD67CBB,
                                                  targetGroup.Caption),
                                    () =>
                                    {
                                        _pageService.AddCommandToPageGroup(command, targetGroup);
                                    });
                    }
                    AddMenuItem((String) Translate.FABE3B10_ED46_9C48_AB2E_B994D119C86F,
                                () => _pageService.AddCommandToNewPageGroup(command),
                                true);
                }
            }
            // The minimise toggle is added in every case and flips the ribbon's Minimized state.
            AddMenuItem((String) Translate.B6B1B7CC_B1EF_5340_A79F_E32C8E38D129,
                        () => _ribbonControlManager.RibbonControl.Minimized
                              = !_ribbonControlManager.RibbonControl.Minimized,
                        true);

            return _popupMenu;
        }
    }
}
