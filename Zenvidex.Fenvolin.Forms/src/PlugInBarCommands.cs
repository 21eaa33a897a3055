/*
 * Gives one plug-in its own view of the manager's shared CommandList. Wrappers are cached in
 * _thisCommands under the Guid string. ThisPlugIn is true for commands this plug-in created and
 * false for existing commands wrapped on lookup. Only owned commands are ever deleted from the
 * manager. New commands are checked for duplicates and get their category resolved through the
 * manager before they are created.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    internal class PlugInBarCommands : IBarCommands
    {
        private readonly PlugInBarManager _commandManager;
        private readonly ObjectList<PlugInBarCommand> _thisCommands;

        public PlugInBarCommands(PlugInBarManager commandManager)
        {
            ErrControl.NotNull("commandManager", this, commandManager);

            _commandManager = commandManager;
            _thisCommands = new ObjectList<PlugInBarCommand>();
        }

        /// <summary>
        /// Each pass takes the first entry and removes it, so the loop ends once the list is empty.
        /// Borrowed wrappers are dropped without touching the shared list.
        /// </summary>
        public void ClearPlugInCommands()
        {
            while (_thisCommands.Count > 0)
            {
                var command = _thisCommands[0];
                if (command.ThisPlugIn)
                    _commandManager.CommandList.RemoveCommand(command.ItemId);
                _thisCommands.Remove(command);
            }
        }

        public IButtonBarCommand AddButtonCommand(Guid itemID, IBarCategory category,
            string name, bool global)
        {
            // The duplicate check covers the whole shared list, so an id already used by the host
            // or another plug-in also throws.
            if (_commandManager.CommandList[itemID] != null)
                throw new ToolBarException(this,
                    string.Format(Translate.Message((int) MsgCode.ToolMenuExist), name));

            var thisCategory = GetThisCategory(category);
            var baseCommand = _commandManager.CommandList.AddButtonCommand(itemID, thisCategory, name, global);
            // The wrapper is marked as owned, so RemoveCommand and ClearPlugInCommands will later
            // delete the underlying command.
            var command = new PlugInBarButtonCommand(this, (BaseBarCommand) baseCommand, true);
            _thisCommands.Add(command);
            return command;
        }

        /// <summary>
        /// A string id is Guid text or a command name, as for the ribbon commands (MainRibbonCommands.ToId);
        /// the same holds for every string overload here.
        /// </summary>
        public IButtonBarCommand AddButtonCommand(string itemID, IBarCategory category, string name, bool global)
        {
            return AddButtonCommand(MainRibbonCommands.ToId(itemID), category, name, global);
        }

        public void RemoveCommand(string itemId)
        {
            RemoveCommand(MainRibbonCommands.ToId(itemId));
        }

        public IBarCommand this[string itemId] => this[MainRibbonCommands.ToId(itemId)];

        /// <summary>
        /// The category is looked up again by CategoryId, so any IBarCategory whose id is
        /// registered with the manager is accepted. An unknown id throws.
        /// </summary>
        private IBarCategory GetThisCategory(IBarCategory category)
        {
            var barCategory = _commandManager.CategoryList[category.CategoryId];
            if (barCategory == null)
                throw new ToolBarException(this,
                    string.Format(Translate.Message((int) MsgCode.ToolNotExist), category.CategoryId));
            return barCategory;
        }

        public IMenuBarCommand AddMenuCommand(Guid itemID, IBarCategory category, string name, bool global)
        {
            if (_commandManager.CommandList[itemID] != null)
                throw new ToolBarException(this,
                    string.Format(Translate.Message((int) MsgCode.ToolMenuExist), itemID));

            var thisCategory = GetThisCategory(category);
            var baseCommand = _commandManager.CommandList.AddMenuCommand(itemID, thisCategory, name, global);
            var command = new PlugInBarMenuCommand(this, (BaseBarCommand) baseCommand, true);
            _thisCommands.Add(command);
            return command;
        }

        public IMenuBarCommand AddMenuCommand(string itemID, IBarCategory category, string name, bool global)
        {
            return AddMenuCommand(MainRibbonCommands.ToId(itemID), category, name, global);
        }

        /// <summary>
        /// Ids this plug-in has never added or looked up are ignored without error.
        /// </summary>
        public void RemoveCommand(Guid itemID)
        {
            if (!_thisCommands.Contains(itemID.ToString()))
                return;
            var command = _thisCommands[itemID.ToString()];
            if (command.ThisPlugIn)
                _commandManager.CommandList.RemoveSection(command.TrueItem.ItemId);
            _thisCommands.Remove(itemID.ToString());
        }

        /// <summary>
        /// The first lookup of a command that is not cached wraps it as not owned and caches it, so
        /// later lookups return the same wrapper. The menu test runs after the button test, so a
        /// command matching both ends up with a menu wrapper.
        /// </summary>
        public IBarCommand this[Guid itemID]
        {
            get
            {
                if (_thisCommands.Contains(itemID.ToString()))
                    return _thisCommands[itemID.ToString()];

                var baseCommand = _commandManager.CommandList[itemID];
                if (baseCommand != null)
                {
                    PlugInBarCommand result = null;
                    if (baseCommand is IButtonBarCommand)
                        result = new PlugInBarButtonCommand(this, (BarButtonCommand) baseCommand, false);
                    if (baseCommand is IMenuBarCommand)
                        result = new PlugInBarMenuCommand(this, (BarMenuCommand) baseCommand, false);
                    _thisCommands.Add(result);
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// The index and Count both refer to the manager's full list, not to this plug-in's cached
        /// wrappers. An out-of-range index gives null here instead of throwing.
        /// </summary>
        public IBarCommand this[int index]
        {
            get
            {
                if (index >= 0 && index < Count)
                    return this[_commandManager.CommandList[index].ItemId];
                return null;
            }
        }

        public int Count => _commandManager.CommandList.Count;
    }
}
