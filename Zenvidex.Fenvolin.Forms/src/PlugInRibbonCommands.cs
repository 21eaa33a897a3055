/*
 * Wraps the host's ribbon command collection for one add-on. The Add methods create a real button,
 * menu or text item through RibbonControlManager.RibbonCommands and wrap it with ownership set to
 * true. The Guid indexer wraps an existing host button or text item on first request, with
 * ownership set to false. Every wrapper handed out is cached in _itemList, so later lookups return
 * the same object. Removal deletes the real item only for owned wrappers and otherwise just drops
 * the wrapper, while Count and the int indexer follow the host collection rather than the cache.
 */
using System;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Объект: работа с пунктами меню
    /// </summary>
    public class PlugInRibbonCommands : IPlugInRibbonCommands
    {
        /// <summary>
        /// Ссылка на RibbonControl
        /// </summary>
        private readonly RibbonControlManager _ribbonControlManager;
        /// <summary>
        /// Список команд к странице
        /// </summary>
        private readonly ObjectList<BasePlugInRibbonCommand> _itemList;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="ribbonControlManager"></param>
        internal PlugInRibbonCommands(RibbonControlManager ribbonControlManager)
        {
            // The cache holds both owned and borrowed wrappers and is searched by the string form
            // of the command Guid.
            _itemList = new ObjectList<BasePlugInRibbonCommand>();
            _ribbonControlManager = ribbonControlManager;
        }

        /// <summary>
        /// Удаляет команды подключенной сборки
        /// </summary>
        public void ClearPlugInCommands()
        {
            // The loop always takes index 0 and runs until the list is empty, so it never depends
            // on shifting indexes. Owned items are deleted from the ribbon first; borrowed host
            // items stay on the ribbon and only lose their wrapper.
            while (_itemList.Count > 0)
            {
                var item = _itemList[0];
                if (item.ThisPlugIn) 
                	_ribbonControlManager.RibbonCommands.RemoveCommand(item.ItemId);

                _itemList.Remove(item);
            }
        }

        /// <summary>
        /// Добавить новую команду кнопка
        /// </summary>
        /// <param name="itemId">Идентификатор команды</param>
        /// <param name="name">Название</param>
        /// <param name="global">Глобальная команда</param>
        /// <returns>Возвращает созданную команду</returns>
        public IPlugInRibbonCommand AddButtonCommand(Guid itemId, string name, bool global)
        {
            // A duplicate identifier, whether it belongs to the host or to any add-on, is rejected
            // with a translated message before anything is created, so no half-added item is left
            // behind.
            if (_ribbonControlManager.RibbonCommands[itemId] != null)
                throw new ToolBarException(this, string.Format((string)(Translate)LangId.ItemAlreadyExists, name));

            // The cast expects the host collection to return a MainRibbonButton for a button
            // command. The wrapper gets ownership true, which later allows it to be changed and
            // deleted.
            var command = (MainRibbonButton)_ribbonControlManager.RibbonCommands.AddButtonCommand(itemId, name, global);
            var plugInMenu = new PlugInRibbonCommand(this, command, true);
            _itemList.Add(plugInMenu);
            return plugInMenu;
        }

        /// <summary>
        /// Добавить новую команду кнопка
        /// </summary>
        /// <param name="itemId">Идентификатор команды</param>
        /// <param name="name">Название</param>
        /// <param name="global">Глобальная команда</param>
        /// <returns>Возвращает созданную команду</returns>
        public IPlugInRibbonCommand AddButtonCommand(string itemId, string name, bool global)
        {
            // new Guid throws FormatException for malformed text and ArgumentNullException for
            // null, before the ribbon is checked.
            return AddButtonCommand(MainRibbonCommands.ToId(itemId), name, global);
        }

        /// <summary>
        /// Добавить новую команду кнопка выпадающее меню
        /// </summary>
        /// <param name="itemId">Идентификатор команды</param>
        /// <param name="name">Название</param>
        /// <param name="global">Глобальная команда</param>
        /// <returns>Возвращает созданную команду</returns>
        public IPlugInRibbonCommand AddMenuCommand(Guid itemId, string name, bool global)
        {
            if (_ribbonControlManager.RibbonCommands[itemId] != null)
                throw new ToolBarException(this, string.Format((string)(Translate)LangId.ItemAlreadyExists, name));

            // Follows the same steps as the button overload, but wraps a MainRibbonMenu in a
            // PlugInRibbonMenu.
            var command = (MainRibbonMenu)_ribbonControlManager.RibbonCommands.AddMenuCommand(itemId, name, global);
            var plugInMenu = new PlugInRibbonMenu(this, command, true);
            _itemList.Add(plugInMenu);
            return plugInMenu;
        }

        /// <summary>
        /// Добавить новую команду кнопка выпадающее меню
        /// </summary>
        /// <param name="itemId">Идентификатор команды</param>
        /// <param name="name">Название</param>
        /// <param name="global">Глобальная команда</param>
        /// <returns>Возвращает созданную команду</returns>
        public IPlugInRibbonCommand AddMenuCommand(string itemId, string name, bool global)
        {
            return AddMenuCommand(MainRibbonCommands.ToId(itemId), name, global);
        }

        /// <summary>
        /// Добавить новую команду текст
        /// </summary>
        /// <param name="itemId">Идентификатор команды</param>
        /// <param name="name">Название</param>
        /// <param name="global">Глобальная команда</param>
        /// <returns>Возвращает созданную команду</returns>
        public IPlugInRibbonCommand AddTextCommand(Guid itemId, string name, bool global)
        {
            if (_ribbonControlManager.RibbonCommands[itemId] != null)
                throw new ToolBarException(this, string.Format((string)(Translate)LangId.ItemAlreadyExists, name));

            // Follows the same steps as the button overload, but wraps a MainRibbonText in a
            // PlugInRibbonText.
            var command = (MainRibbonText)_ribbonControlManager.RibbonCommands.AddTextCommand(itemId, name, global);
            var plugInMenu = new PlugInRibbonText(this, command, true);
            _itemList.Add(plugInMenu);
            return plugInMenu;
        }

        /// <summary>
        /// Добавить новую команду текст
        /// </summary>
        /// <param name="itemId">Идентификатор команды</param>
        /// <param name="name">Название</param>
        /// <param name="global">Глобальная команда</param>
        /// <returns>Возвращает созданную команду</returns>
        public IPlugInRibbonCommand AddTextCommand(string itemId, string name, bool global)
        {
            return AddTextCommand(MainRibbonCommands.ToId(itemId), name, global);
        }

        /// <summary>
        /// Удалить команду
        /// </summary>
        /// <param name="itemId">Идентификатор команды</param>
        public void RemoveCommand(Guid itemId)
        {	        
            // Unknown identifiers are ignored silently, including host items that were never
            // requested through the indexer. For a borrowed host item only the cached wrapper is
            // dropped: the item stays on the ribbon, and a later lookup creates a fresh read-only
            // wrapper.
            if (!_itemList.Contains(itemId.ToString())) return;
            var command = _itemList[itemId.ToString()];
            if (command.ThisPlugIn)
                _ribbonControlManager.RibbonCommands.RemoveCommand(itemId);
            _itemList.Remove(command);
        }

        /// <summary>
        /// Удалить команду
        /// </summary>
        /// <param name="itemId">Идентификатор команды</param>
        public void RemoveCommand(string itemId)
        {
            RemoveCommand(MainRibbonCommands.ToId(itemId));
        }

        /// <summary>
        /// Возвращает элемент по его идентификатору
        /// </summary>
        public IPlugInRibbonCommand this[Guid itemId]
        {
            get 
            {
                // The cache is checked first, so an identifier keeps mapping to the same wrapper
                // object until it is removed.
                var plugInCommand = _itemList.Contains(itemId.ToString()) ? _itemList[itemId.ToString()] : null;
                if(plugInCommand != null) return plugInCommand;

                // A host item not yet cached is wrapped with ownership false and then cached. Only
                // buttons and text items are handled here, so a host menu not added through this
                // object, or an unknown identifier, yields null.
                var globalButton = _ribbonControlManager.RibbonCommands[itemId] as MainRibbonButton;
                
                if (globalButton != null)
                {
                    var plugInButton = new PlugInRibbonCommand(this, globalButton, false);
                    _itemList.Add(plugInButton);
                    return plugInButton;
                }
                var globalText = _ribbonControlManager.RibbonCommands[itemId] as MainRibbonText;

                if (globalText != null)
                {
                    var plugInText = new PlugInRibbonText(this, globalText, false);
                    _itemList.Add(plugInText);
                    return plugInText;
                }
                return null;
            }
        }

        /// <summary>
        /// Возвращает элемент по его индексу
        /// </summary>
        public IPlugInRibbonCommand this[int index]
        {
            get
            {
                // The index addresses the host command collection that Count also reads. For
                // example, index 2 takes the third host command's ItemId and resolves it through
                // the Guid indexer. A negative index, one at or beyond Count, or one past the host's
                // registered commands returns null instead of throwing.
                var command = index >= 0 && index < Count && _ribbonControlManager.RibbonCommands[index] != null ? this[_ribbonControlManager.RibbonCommands[index].ItemId] : null;
                return command;
            }
        }

        /// <summary>
        /// Возвращает элемент по его идентификатору
        /// </summary>
        public IPlugInRibbonCommand this[string itemId]
        {
            get 
            {
                return this[MainRibbonCommands.ToId(itemId)];
            }
        }

        /// <summary>
        /// Количество элементов
        /// </summary>
        public int Count { get { return _ribbonControlManager.RibbonCommands.Count; } }
    }
}
