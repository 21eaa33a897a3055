/*
 * Builds the favourites feature for a ribbon. It creates one shared popup menu, finds the
 * favourites page by its fixed id, and wires the data, dialog, empty-message, page and popup
 * services in dependency order, handing each the ones it needs. The empty-page message is shown at
 * once because no groups have been loaded yet. The popup service is then hooked into the ribbon's
 * custom-button popups.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class FavoritesPopupMenu
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IDisposable Create(Application app, RibbonControlManager ribbonControlManager, IContainer components)
        {
            RibbonControl ribbonControl = ribbonControlManager.RibbonControl;
            PopupMenu dynamicPopupMenu = new PopupMenu();
            dynamicPopupMenu.Manager   = ribbonControl.Manager;
            // Adding the menu to the container ties its disposal to that container's.
            components.Add(dynamicPopupMenu);
            var favoritesPage = ribbonControlManager.RibbonPages[PlugInConstants.FavoritesRibbonPageId.ToString()];

            IFavoritesPageDataService favoritesDataService = new FavoritesPageDataService(app);
            IFavoritesDialogManager favoritesDialogManager = new FavoritesDialogManager(favoritesPage);

            IFavoritesEmptyPageMessageService favoritesEmptyPageMessageService
                = new FavoritesEmptyPageMessageService(ribbonControlManager, favoritesPage);

            IFavoritesPageService favoritesPageService
                = new FavoritesPageService(ribbonControlManager,
                                           favoritesPage,
                                           favoritesDataService,
                                           favoritesDialogManager,
                                           favoritesEmptyPageMessageService);

            IFavoritesPopupMenuService popupMenuService
                = new FavoritesPopupMenuService(ribbonControlManager,
                                                favoritesPageService,
                                                dynamicPopupMenu);

            favoritesEmptyPageMessageService.ShowEmptyPageMessage();

            // The IDisposable from SetCustomButtonPopups is returned to the caller as the handle
            // for this hook.
            return ribbonControl.SetCustomButtonPopups(popupMenuService);
        }
    }
}
