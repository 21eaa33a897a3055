/*
 * Keeps the favourites ribbon page and its saved copy in step: each change to groups or commands
 * is applied to the page first and then to the favourites data service, so both hold the same
 * group and command ids. InitializePage rebuilds the page from saved data, and the add, move,
 * remove and rename methods are called from the popup menu service. The page's group collection
 * and the empty-page message are shared state: the message is shown whenever the last group goes
 * and hidden before a first group is added. Captions entered for moves and renames are checked
 * against existing groups, ignoring case.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class FavoritesPageService : IFavoritesPageService
    {
        private readonly IPlugInRibbonControlManager _controlManager;

        private readonly IPlugInRibbonPage _favoritesPage;

        private readonly IFavoritesPageDataService _favoritesDataService;

        private readonly IFavoritesDialogManager _favoritesDialogManager;

        private readonly IFavoritesEmptyPageMessageService _favoritesEmptyPageMessageService;

        public FavoritesPageService(
            IPlugInRibbonControlManager controlManager,
            IPlugInRibbonPage favoritesPage,
            IFavoritesPageDataService favoritesDataService,
            IFavoritesDialogManager favoritesDialogManager,
            IFavoritesEmptyPageMessageService favoritesEmptyPageMessageService)
        {
            _controlManager                 = controlManager                 ;
            _favoritesPage                  = favoritesPage                  ;
            _favoritesDataService           = favoritesDataService           ;
            _favoritesDialogManager         = favoritesDialogManager         ;
            _favoritesEmptyPageMessageService = favoritesEmptyPageMessageService;
        }

        public bool IsFavoritesPage(Guid pageId)
        {
            return _favoritesPage.ItemId == pageId;
        }

        /// <summary>
        /// Compares the string forms ignoring case. The popup menu offers no favourites items on
        /// this workspace buttons page, only the minimise toggle.
        /// </summary>
        public bool IsSkippedPage(Guid pageId)
        {
            return pageId.ToString()
                .Equals(PlugInConstants.WorkspaceButtonsRibbonPageId.ToString(),
                        StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Matches the command that carries the empty-page message text, so that command is never
        /// offered for moving or removing.
        /// </summary>
        public bool IsSkippedCommand(Guid commandId)
        {
            return commandId == FavoritesEmptyPageMessageService.EmptyPageMessageTextCommandId;
        }

        public void InitializePage()
        {
            // Clears the existing groups first, so calling this again does not add every group a
            // second time.
            UnInitializePage();
            IEnumerable<FavoritesCommand> savedCommands = _favoritesDataService.GetCommands();
            // A group is created the first time its id appears, with the caption from that entry.
            // For example, saved entries (G1 Tools A), (G1 Tools B) and (G2 Misc C) give group G1
            // holding A and B, and group G2.
            foreach (FavoritesCommand command in savedCommands)
            {
                IPlugInRibbonPageGroup pageGroup = _favoritesPage.Groups[command.GroupId];
                if (pageGroup == null)
                {
                    pageGroup = _favoritesPage.Groups.AddPageGroup(command.GroupId,
                        Guid.Empty,
                        command.GroupName);
                }
                // Saved ids that have no registered ribbon command are skipped, but their group is
                // still created, so a group can end up empty. In the example, if C is
                // unregistered, G2 has no commands.
                if (_controlManager.RibbonCommands[command.CommandId] != null)
                {
                    pageGroup.AddCommand(command.CommandId, Guid.Empty, false);
                }
            }
            // The data service is handed the page only after all groups and commands are in place.
            _favoritesDataService.Sync(_favoritesPage);
            if (_favoritesPage.Groups.Count == 0)
            {
                _favoritesEmptyPageMessageService.ShowEmptyPageMessage();
            }
        }

        public void UnInitializePage()
        {
            // Always removes index 0 because each removal shifts the rest down. A forward index
            // loop would skip every other group.
            while (_favoritesPage.Groups.Count > 0)
            {
                _favoritesPage.Groups.RemovePageGroup(_favoritesPage.Groups[0].ItemId);
            }
        }

        /// <summary>
        /// Scans every command in every group and returns the first group holding the command id.
        /// Returns false with a null group when no group holds it.
        /// </summary>
        public bool TryGetFavoritesPageGroup(IPlugInRibbonCommand command, out IPlugInRibbonPageGroup commandPageGroup)
        {
            IPlugInRibbonPageGroups pageGroups = _favoritesPage.Groups;
            for (int pageGroupIndex = 0; pageGroupIndex < pageGroups.Count; pageGroupIndex++)
            {
                IPlugInRibbonPageGroup pageGroup = _favoritesPage.Groups[pageGroupIndex];
                for (int commandIndex = 0; commandIndex < pageGroup.Count; commandIndex++)
                {
                    if (pageGroup[commandIndex].ItemId == command.ItemId)
                    {
                        commandPageGroup = pageGroup;

                        return true;
                    }
                }
            }
            commandPageGroup = null;

            return false;
        }

        public void RemovePageGroup(IPlugInRibbonPageGroup pageGroup)
        {
            // Removed from the ribbon, then from saved data. Showing the message when no group
            // remains keeps the page from being blank.
            _favoritesPage.Groups.RemovePageGroup(pageGroup.ItemId);
            _favoritesDataService.RemovePageGroup(pageGroup.ItemId);
            if (_favoritesPage.Groups.Count == 0)
            {
                _favoritesEmptyPageMessageService.ShowEmptyPageMessage();
            }
        }

        /// <summary>
        /// Returns a copied list, so callers can add or remove groups while iterating it. While the
        /// empty-page message is visible, it returns an empty array instead, so menus list no
        /// target groups and caption checks find nothing.
        /// </summary>
        public IEnumerable<IPlugInRibbonPageGroup> PageGroups
        {
            get
            {
                if (_favoritesEmptyPageMessageService.IsEmptyPageMessageVisible())
                {
                    return new IPlugInRibbonPageGroup[] { };
                }
                List<IPlugInRibbonPageGroup> pageGroups = new List<IPlugInRibbonPageGroup>();
                IPlugInRibbonPageGroups pageGroupsCollection = _favoritesPage.Groups;
                for (int index = 0; index < pageGroupsCollection.Count; index++)
                {
                    pageGroups.Add(pageGroupsCollection[index]);
                }
                return pageGroups;
            }
        }

        public void AddCommandToPageGroup(IPlugInRibbonCommand command, IPlugInRibbonPageGroup pageGroup)
        {
            pageGroup.AddCommand(command.ItemId, Guid.Empty, false);
            _favoritesDataService.AddCommandToPageGroup(pageGroup.ItemId, command.ItemId);
        }

        public void AddCommandToNewPageGroup(IPlugInRibbonCommand command)
        {
            string newGroupCaption;
            // A cancelled dialog returns with nothing changed.
            if (!_favoritesDialogManager.TryGetNewPageGroupCaption(out newGroupCaption))
            {
                return;
            }
            // Hidden before the group is added, so the message is not left showing beside the new
            // group.
            _favoritesEmptyPageMessageService.HideEmptyPageMessage();
            IPlugInRibbonPageGroup pageGroup = _favoritesPage.Groups.AddPageGroup(Guid.NewGuid(),
                                                                                  Guid.Empty,
                                                                                  newGroupCaption);
            // The group is saved first, and then the command is recorded under its new id.
            _favoritesDataService.AddPageGroup(pageGroup.ItemId, pageGroup.Caption);
            pageGroup.AddCommand(command.ItemId, Guid.Empty, false);
            _favoritesDataService.AddCommandToPageGroup(pageGroup.ItemId, command.ItemId);
        }

        public void RemoveCommandFromFavorites(IPlugInRibbonCommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException(nameof(command));
            }
            // Stops at the first match. It removes the command from that group, drops the group
            // from page and data if it is now empty, and shows the message when no groups remain.
            // It then returns before the loops touch the changed collection. If no group holds the
            // command, nothing happens.
            for (int pageGroupIndex = 0; pageGroupIndex < _favoritesPage.Groups.Count; pageGroupIndex++)
            {
                IPlugInRibbonPageGroup pageGroup = _favoritesPage.Groups[pageGroupIndex];
                for (int commandIndex = 0; commandIndex < pageGroup.Count; commandIndex++)
                {
                    if (pageGroup[commandIndex].ItemId != command.ItemId)
                    {
                        continue;
                    }
                    pageGroup.RemoveCommand(command.ItemId);
                    _favoritesDataService.RemoveCommandFromPageGroup(pageGroup.ItemId, command.ItemId);
                    if (pageGroup.Count == 0)
                    {
                        _favoritesPage.Groups.RemovePageGroup(pageGroup.ItemId);
                        _favoritesDataService.RemovePageGroup(pageGroup.ItemId);
                    }
                    if (_favoritesPage.Groups.Count == 0)
                    {
                        _favoritesEmptyPageMessageService.ShowEmptyPageMessage();
                    }

                    return;
                }
            }
        }

        public void MoveCommandToPageGroup(IPlugInRibbonCommand command, IPlugInRibbonPageGroup pageGroup)
        {
            IPlugInRibbonPageGroup commandPageGroup;
            // Throws when the command is in no favourites group. The popup menu offers moves only
            // for commands found in a group.
            if (!TryGetFavoritesPageGroup(command, out commandPageGroup))
            {
                throw new Exception(
                    "The command was not added to the favorites pages and cannot be moved to other page groups.");
            }
            // Adding to the target before removing from the source means the command is never
            // missing from both. The popup menu never offers the source group itself as a target.
            pageGroup.AddCommand(command.ItemId, Guid.Empty, false);
            _favoritesDataService.AddCommandToPageGroup(pageGroup.ItemId, command.ItemId);
            commandPageGroup.RemoveCommand(command.ItemId);
            _favoritesDataService.RemoveCommandFromPageGroup(commandPageGroup.ItemId, command.ItemId);
            // A source group left empty is removed from page and data. The empty-page message is
            // not needed here, because the target group still exists.
            if (commandPageGroup.Count == 0)
            {
                _favoritesPage.Groups.RemovePageGroup(commandPageGroup.ItemId);
                _favoritesDataService.RemovePageGroup(commandPageGroup.ItemId);
            }
        }

        public void MoveCommandToNewPageGroup(IPlugInRibbonCommand command)
        {
            string newGroupCaption;
            if (!_favoritesDialogManager.TryGetNewPageGroupCaption(out newGroupCaption))
            {
                return;
            }
            // Throws ArgumentException before anything is created if another group already has
            // this caption, ignoring case.
            CheckPageGroupExists(newGroupCaption);
            IPlugInRibbonPageGroup pageGroup = _favoritesPage.Groups.AddPageGroup(Guid.NewGuid(),
                                                                                  Guid.Empty,
                                                                                  newGroupCaption);
            _favoritesDataService.AddPageGroup(pageGroup.ItemId, newGroupCaption);
            // The new group is saved first. The move then adds the command to it and removes the
            // command from its old group, dropping that group if it is left empty.
            MoveCommandToPageGroup(command, pageGroup);
        }

        /// <summary>
        /// For example, an existing group "Tools" and a new caption "tools" throw, because the
        /// comparison is ordinal and ignores case.
        /// </summary>
        private void CheckPageGroupExists(string pageGroupCaption)
        {
            foreach (IPlugInRibbonPageGroup pageGroup in PageGroups)
            {
                if (String.Equals(pageGroup.Caption,
                    pageGroupCaption,
                    StringComparison.OrdinalIgnoreCase))
                {
                    throw new ArgumentException($@"The '{pageGroupCaption}' already exists", nameof(pageGroupCaption));
                }
            }
        }

        public void RenamePageGroup(IPlugInRibbonPageGroup pageGroup)
        {
            string newCaption;
            // The dialog starts from the current caption, and cancelling leaves the group
            // unchanged.
            if (!_favoritesDialogManager.TryGetPageGroupCaption(pageGroup.Caption, out newCaption))
            {
                return;
            }
            if (!String.Equals(pageGroup.Caption, newCaption, StringComparison.OrdinalIgnoreCase))
            {
                CheckPageGroupExists(newCaption);
            }
            // The caption changes only after the duplicate check passes, and the new caption is
            // then saved under the same group id.
            pageGroup.Caption = newCaption;
            _favoritesDataService.RenamePageGroup(pageGroup.ItemId, newCaption);
        }
    }
}
