/*
 * Wraps one host page group for an add-on and uses _itemList to track the command wrappers the
 * add-on placed into it. AddCommand links a command into the real group and caches the wrapper it
 * obtains from the shared PlugInRibbonCommands. RemoveCommand and ClearCommands drop the entry and
 * also pass the command to that collection for removal. The constructor subscribes to the host
 * delete event, so commands deleted elsewhere also leave _itemList. Lookups read the real group or
 * the shared collection rather than _itemList, and setters change the host group only when the
 * add-on created it.
 */
using System;
using System.Linq;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Подключенная группа
    /// </summary>
    internal class PlugInRibbonPageGroup : IPlugInRibbonPageGroup, IObjectListItem
    {
        /// <summary>
        /// Объект работы с группами
        /// </summary>
        private readonly PlugInRibbonPageGroups _plugInRibbonPageGroups;

        /// <summary>
        /// Главная группа
        /// </summary>
        private readonly MainRibbonPageGroup _mainRibbonPageGroup;

        /// <summary>
        /// Список команд подключенной сборки
        /// </summary>
        private readonly ObjectList<PlugInRibbonCommand> _itemList;

        /// <summary>
        /// Объект создана подключенной сборкой
        /// </summary>
        private readonly bool _thisPlugIn;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="plugInRibbonPageGroups"></param>
        /// <param name="mainRibbonPageGroup"></param>
        internal PlugInRibbonPageGroup(PlugInRibbonPageGroups plugInRibbonPageGroups, MainRibbonPageGroup mainRibbonPageGroup, bool thisPlugIn)
        {
            _plugInRibbonPageGroups = plugInRibbonPageGroups;
            _mainRibbonPageGroup = mainRibbonPageGroup;
            _itemList = new ObjectList<PlugInRibbonCommand>();
            _thisPlugIn = thisPlugIn;
            // Without this subscription, a command deleted through PlugInRibbonCommands or by the
            // host would stay listed in _itemList after the command is gone.
            ((MainRibbonCommands)_mainRibbonPageGroup.RibbonControlManager.RibbonCommands).DeleteCommandEventHandler += CommandList_DeleteCommandEventHandler;
        }
        /// <summary>
        /// Событие удаление команды выполнено
        /// </summary>
        private void CommandList_DeleteCommandEventHandler(object sender, DeleteMainRibbonCommandEventArgs e)
        {
            // The handler is attached to the whole command collection, so it also sees commands of
            // other groups; those are skipped by this check.
            if (_itemList.Contains(e.ItemId.ToString()))
            {
                _itemList.Remove(e.ItemId.ToString());
            }
        }

        internal bool ThisPlugIn { get { return _thisPlugIn; } }

        /// <summary>
        /// Добавить команду в группу
        /// </summary>
        /// <param name="itemId">Созданный идентификатор команды</param>
        /// <param name="beforeItemId">Идентификатор команды</param>
        /// <param name="beginGroup">Начало группы</param>
        public void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup)
        {
            // A command already in the real group is skipped entirely, so a repeated call neither
            // moves it nor adds a second wrapper. The command must already exist in
            // PlugInRibbonCommands, because the wrapper comes from its Guid indexer and is cast to
            // PlugInRibbonCommand.
            if (_mainRibbonPageGroup.ContainsCommand(itemId)) return;
            _mainRibbonPageGroup.AddCommand(itemId, beforeItemId, beginGroup);
            _itemList.Add((PlugInRibbonCommand)_plugInRibbonPageGroups.PlugInRibbonCommands[itemId]);
        }

        /// <summary>
        /// Добавить команду в группу
        /// </summary>
        /// <param name="itemId">Созданный идентификатор команды</param>
        /// <param name="beforeItemId">Идентификатор команды</param>
        /// <param name="beginGroup">Начало группы</param>
        public void AddCommand(Guid itemId, string beforeItemId, bool beginGroup)
        {
            // Converting the string throws for null or malformed text before the group is touched.
            AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        /// <summary>
        /// Добавить команду в группу
        /// </summary>
        /// <param name="itemId">Созданный идентификатор команды</param>
        /// <param name="beforeItemId">Идентификатор команды</param>
        /// <param name="beginGroup">Начало группы</param>
        public void AddCommand(string itemId, Guid beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
        }

        /// <summary>
        /// Добавить команду в группу
        /// </summary>
        /// <param name="itemId">Созданный идентификатор команды</param>
        /// <param name="beforeItemId">Идентификатор команды</param>
        /// <param name="beginGroup">Начало группы</param>
        public void AddCommand(string itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        /// <summary>
        /// Удалить команду из группы
        /// </summary>
        /// <param name="itemId">Идентификатор команды</param>
        public void RemoveCommand(Guid itemId)
        {
            // Only commands added through this wrapper are handled. The entry leaves _itemList
            // first, then PlugInRibbonCommands.RemoveCommand deletes the command from the ribbon
            // only if the add-on owns it.
            if (_itemList.Contains(itemId.ToString()))
            {
                _itemList.Remove(itemId.ToString());
                _plugInRibbonPageGroups.PlugInRibbonCommands.RemoveCommand(itemId);
            }
        }

        /// <summary>
        /// Удалить команду из группы
        /// </summary>
        /// <param name="itemId">Идентификатор команды</param>
        public void RemoveCommand(string itemId)
        {
            RemoveCommand(MainRibbonCommands.ToId(itemId));
        }

        /// <summary>
        /// Удалить все созданные команды в данной группе
        /// </summary>
        public void ClearCommands()
        {
            // RemoveCommand removes the first entry from _itemList before doing anything else, so
            // each pass shrinks the list by one and the loop ends when the list is empty.
            while (_itemList.Count > 0)
            {
                RemoveCommand(_itemList[0].ItemId);
            }
        }

        /// <summary>
        /// Установить название группы
        /// </summary>
        public void SetCaption(string caption, bool translate)
        {
            _mainRibbonPageGroup.SetCaption(caption, translate);
        }

        /// <summary>
        /// Возвращает команду по ее индексу
        /// </summary>
        public IPlugInRibbonCommand this[int index]
        {
            // The index counts every link in the real group, not only add-on commands. The linked
            // item's Name is parsed as the command Guid, so a Name that is not a Guid makes new
            // Guid throw. An out-of-range index returns null.
            get { return index >= 0 && index < _mainRibbonPageGroup.RealPageGroup.ItemLinks.Count ? this[new Guid(_mainRibbonPageGroup.RealPageGroup.ItemLinks[index].Item.Name)] : null; }
        }

        /// <summary>
        /// Возвращает команду по ее идентификатору
        /// </summary>
        public IPlugInRibbonCommand this[Guid itemId]
        {
            // Membership in this group is not checked: any identifier known to the shared command
            // collection is returned.
            get { return _plugInRibbonPageGroups.PlugInRibbonCommands[itemId]; }
        }

        /// <summary>
        /// Возвращает команду по ее идентификатору
        /// </summary>
        public IPlugInRibbonCommand this[string itemId]
        {
            get { return this[MainRibbonCommands.ToId(itemId)]; }
        }

        /// <summary>
        /// Идентификатор группы
        /// </summary>
        public Guid ItemId { get { return _mainRibbonPageGroup.ItemId; } }

        /// <summary>
        /// Данные, хранящие с группой
        /// </summary>
        public object Tag
        {
            get { return _mainRibbonPageGroup.Tag; }
            set
            {
                // If the add-on did not create the group, the assignment is ignored without error.
                if (ThisPlugIn)
                    _mainRibbonPageGroup.Tag = value;
            }
        }

        /// <summary>
        /// Название группы
        /// </summary>
        public string Caption
        {
            get { return _mainRibbonPageGroup.Caption; }
            set
            {
                if (ThisPlugIn)
                    _mainRibbonPageGroup.SetCaption(value,true);
            }
        }

        /// <summary>
        /// Видимость группы
        /// </summary>
        public bool Visible
        {
            get { return _mainRibbonPageGroup.Visible; }
            set
            {
                if (ThisPlugIn)
                    _mainRibbonPageGroup.Visible = value;
            }
        }

        /// <summary>
        /// Количество команд
        /// </summary>
        public int Count { get { return _mainRibbonPageGroup.Count; } }
        /// <summary>
        /// Returns the string form of the group Guid, which matches the keys PlugInRibbonPageGroups
        /// searches its cache by.
        /// </summary>
        public string HashCode
        {
            get { return _mainRibbonPageGroup.ItemId.ToString(); }
        }
    }
}
