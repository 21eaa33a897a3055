/*
 * Acts as the registry of ribbon commands, shared by the page groups and the caption toolbar. They
 * resolve Guids through it before linking bar items. Each Add method builds a button, menu or text
 * command and stores it in an ObjectList keyed by the Guid string. Removal takes the bar item off
 * the ribbon control, drops the registry entry and then raises DeleteCommandEventHandler so that
 * listeners can react to the removed id.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class MainRibbonCommands : IPlugInRibbonCommands
    {
        private readonly ObjectList<BaseRibbonCommand> _itemList;
        private readonly RibbonControlManager _plugInRibbonManager;

        internal MainRibbonCommands(RibbonControlManager plugInRibbonManager)
        {
            _itemList = new ObjectList<BaseRibbonCommand>();
            _plugInRibbonManager = plugInRibbonManager;
        }

        /// <summary>
        /// A string id is either Guid text or a command name (callers pass both); a name always
        /// gives the same Guid, and distinct names give distinct ones.
        /// </summary>
        internal static Guid ToId(String itemId)
        {
            if (Guid.TryParse(itemId, out var id)) return id;
            using var md5 = System.Security.Cryptography.MD5.Create();
            return new Guid(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(itemId)));
        }

        internal Boolean Contains(Guid itemId)
        {
            return _itemList.Contains(itemId.ToString());
        }

        /// <summary>
        /// The event uses a private delegate field with explicit add and remove accessors.
        /// RemoveCommand invokes it only when at least one handler is attached.
        /// </summary>
        private EventHandler<DeleteMainRibbonCommandEventArgs> _eventHandler;
        internal event EventHandler<DeleteMainRibbonCommandEventArgs> DeleteCommandEventHandler
        {
            add { _eventHandler += value; }
            remove { _eventHandler -= value; }
        }

        /// <summary>
        /// The command's constructor receives the manager, so any bar item set-up it does happens
        /// before the command enters the registry.
        /// </summary>
        public IPlugInRibbonCommand AddButtonCommand(Guid itemId, String name, Boolean global)
        {
            var button = new MainRibbonButton(itemId, _plugInRibbonManager, name, global);
            _itemList.Add(button);
            return button;
        }

        public IPlugInRibbonCommand AddButtonCommand(String itemId, String name, Boolean global)
        {
            return AddButtonCommand(ToId(itemId), name, global);
        }

        public IPlugInRibbonCommand AddMenuCommand(Guid itemId, String name, Boolean global)
        {
            var command = new MainRibbonMenu(itemId, _plugInRibbonManager, name, global);
            _itemList.Add(command);
            return command;
        }

        public IPlugInRibbonCommand AddMenuCommand(String itemId, String name, Boolean global)
        {
            return AddMenuCommand(ToId(itemId), name, global);
        }

        public IPlugInRibbonCommand AddTextCommand(Guid itemId, String name, Boolean global)
        {
            var command = new MainRibbonText(itemId, _plugInRibbonManager, name, global);
            _itemList.Add(command);
            return command;
        }

        public IPlugInRibbonCommand AddTextCommand(String itemId, String name, Boolean global)
        {
            return AddTextCommand(ToId(itemId), name, global);
        }

        /// <summary>
        /// Steps run in this order: remove the bar item from the ribbon, drop the registry entry,
        /// then notify. By the time handlers run, looking up the id here already returns null.
        /// Unknown ids do nothing and raise no event.
        /// </summary>
        public void RemoveCommand(Guid itemId)
        {
            if (_itemList.Contains(itemId.ToString()))
            {
                var command = _itemList[itemId.ToString()];
                _plugInRibbonManager.RibbonControl.Items.Remove(command.RealBarItem);
                _itemList.Remove(command);
                if (_eventHandler != null)
                    _eventHandler(this, new DeleteMainRibbonCommandEventArgs(itemId));
            }
        }

        public void RemoveCommand(String itemId)
        {
            RemoveCommand(ToId(itemId));
        }

        public IPlugInRibbonCommand this[Guid itemId]
        {
            get
            {
                if (!_itemList.Contains(itemId.ToString()))
                    return null;
                return _itemList[itemId.ToString()];
            }
        }

        /// <summary>
        /// The bounds check uses the number of entries in the registry list. The item
        /// itself is read from the registry list by position and resolved again by its ItemId.
        /// </summary>
        public IPlugInRibbonCommand this[int index]
        {
            get
            {
                if (index >= 0 && index < _itemList.Count)
                    return this[_itemList[index].ItemId];
                return null;
            }
        }

        public IPlugInRibbonCommand this[String itemId]
        {
            get { return this[ToId(itemId)]; }
        }

        /// <summary>
        /// Counts every item of the ribbon control, so status sections and other bar items are
        /// included.
        /// </summary>
        public int Count
        {
            get { return _plugInRibbonManager.RibbonControl.Items.Count; }
        }
    }
}
