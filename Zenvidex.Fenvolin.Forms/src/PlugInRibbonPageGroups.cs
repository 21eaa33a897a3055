/*
 * Wraps the groups of one host page for an add-on and caches a PlugInRibbonPageGroup for each
 * group handed out. AddPageGroup creates a real group and wraps it as owned. The Guid indexer
 * wraps an existing host group on first request as not owned. RemovePageGroup and ClearGroups
 * delete the real group only for owned wrappers; otherwise they just drop the cached wrapper.
 * Count and the int indexer follow the host group collection, and command access is routed to the
 * page's command collection.
 */
using System;
using System.Linq;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Объект: работа с группами страницы
    /// </summary>
    internal class PlugInRibbonPageGroups : IPlugInRibbonPageGroups
    {
        /// <summary>
        /// Доступ к главным группам
        /// </summary>
        private readonly MainRibbonPageGroups _mainRibbonPageGroups;

        /// <summary>
        /// Ссылка на страницу
        /// </summary>
        private readonly PlugInRibbonPage _plugInRibbonPage;

        /// <summary>
        /// Список групп
        /// </summary>
        private readonly ObjectList<PlugInRibbonPageGroup> _itemList;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="plugInRibbonPage"></param>
        /// <param name="mainRibbonPageGroups"></param>
        internal PlugInRibbonPageGroups(PlugInRibbonPage plugInRibbonPage, MainRibbonPageGroups mainRibbonPageGroups)
        {
            _itemList = new ObjectList<PlugInRibbonPageGroup>();
            _mainRibbonPageGroups = mainRibbonPageGroups;
            _plugInRibbonPage = plugInRibbonPage;
        }
        internal PlugInRibbonCommands PlugInRibbonCommands { get { return _plugInRibbonPage.PlugInRibbonCommands; } }

        /// <summary>
        /// Очищает список групп
        /// </summary>
        internal void ClearGroups()
        {
            // Each pass removes index 0, so the list empties from the front. Host groups the
            // add-on did not create remain on the page.
            while (_itemList.Count > 0)
            {
                if (_itemList[0].ThisPlugIn)
                    _mainRibbonPageGroups.RemovePageGroup(_itemList[0].ItemId);
                _itemList.Remove(0);
            }
        }

        /// <summary>
        /// Возвращает группу по ее идентификатору
        /// </summary>
        public IPlugInRibbonPageGroup this[Guid itemId]
        {
            get
            {
                // The cache is checked first so that repeated lookups return one wrapper, and that
                // group's list of added commands survives between calls.
                var item = _itemList.Contains(itemId.ToString()) ? _itemList[itemId.ToString()] : null;
                if (item != null) return item;

                // An existing host group is wrapped as not owned, so its setters are ignored. An
                // unknown identifier yields null rather than an exception.
                if (_mainRibbonPageGroups.Contains(itemId))
                {
                    var newItem = new PlugInRibbonPageGroup(this, (MainRibbonPageGroup)_mainRibbonPageGroups[itemId], false);
                    _itemList.Add(newItem);
                    return newItem;
                }
                return null;
            }
        }

        /// <summary>
        /// Возвращает группу по ее идентификатору
        /// </summary>
        public IPlugInRibbonPageGroup this[string itemId]
        {
            get { return this[MainRibbonCommands.ToId(itemId)]; }
        }

        /// <summary>
        /// Возвращает группу по ее индексу
        /// </summary>
        public IPlugInRibbonPageGroup this[int index]
        {
            // Index 1 means the second group of the real page, which is resolved by its ItemId
            // through the Guid indexer. An out-of-range index returns null.
            get { return index >= 0 && index < Count ? this[_mainRibbonPageGroups[index].ItemId] : null; }
        }

        /// <summary>
        /// Добавить новую группу
        /// </summary>
        /// <param name="itemId">Идентификатор группы</param>
        /// <param name="beforeItemId">
        /// Находить команду до которой будет создана новая группа
        /// Если равно Guid.Empty создает в конце.
        /// </param>
        /// <param name="name">Название группы</param>
        /// <returns>Созданная группа</returns>
        public IPlugInRibbonPageGroup AddPageGroup(Guid itemId, Guid beforeItemId, string name)
        {
            // The check runs against the real page groups, so an identifier used by a host group
            // also throws, and nothing is created.
            if (_mainRibbonPageGroups.Contains(itemId))
                throw new ToolBarException(this, string.Format((string)(Translate)LangId.ItemAlreadyExists, name));

            // The cast expects the host collection to return a MainRibbonPageGroup. The wrapper is
            // marked as owned so its setters and RemovePageGroup act on the real group.
            var plugInRibbonPageGroup = new PlugInRibbonPageGroup(this, (MainRibbonPageGroup)_mainRibbonPageGroups.AddPageGroup(itemId, beforeItemId, name), true);
            _itemList.Add(plugInRibbonPageGroup);
            return plugInRibbonPageGroup;
        }

        /// <summary>
        /// Добавить новую группу
        /// </summary>
        /// <param name="itemId">Идентификатор группы</param>
        /// <param name="beforeItemId">Находить команду до которой будет создана новая группа
        /// Если равно Guid.Empty создает в конце.</param>
        /// <param name="name">Название группы</param>
        /// <returns>Созданная группа</returns>
        public IPlugInRibbonPageGroup AddPageGroup(string itemId, Guid beforeItemId, string name)
        {
            // new Guid throws for null or malformed text before any existing group is checked.
            return AddPageGroup(MainRibbonCommands.ToId(itemId), beforeItemId, name);
        }

        /// <summary>
        /// Добавить новую группу
        /// </summary>
        /// <param name="itemId">Идентификатор группы</param>
        /// <param name="beforeItemId">Находить команду до которой будет создана новая группа
        /// Если равно Guid.Empty создает в конце.</param>
        /// <param name="name">Название группы</param>
        /// <returns>Созданная группа</returns>
        public IPlugInRibbonPageGroup AddPageGroup(Guid itemId, string beforeItemId, string name)
        {
            return AddPageGroup(itemId, MainRibbonCommands.ToId(beforeItemId), name);
        }

        /// <summary>
        /// Добавить новую группу
        /// </summary>
        /// <param name="itemId">Идентификатор группы</param>
        /// <param name="beforeItemId">Находить команду до которой будет создана новая группа
        /// Если равно Guid.Empty создает в конце.</param>
        /// <param name="name">Название группы</param>
        /// <returns>Созданная группа</returns>
        public IPlugInRibbonPageGroup AddPageGroup(string itemId, string beforeItemId, string name)
        {
            return AddPageGroup(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), name);
        }

        /// <summary>
        /// Удалить группу
        /// </summary>
        /// <param name="itemId">Идентификатор группы</param>
        public void RemovePageGroup(Guid itemId)
        {
            // Unknown or never-requested identifiers are ignored. A borrowed group stays on the
            // page and only its wrapper is dropped, so a later lookup creates a fresh wrapper
            // whose list of added commands starts empty.
            if (_itemList.Contains(itemId.ToString()))
            {
                var removeItem = _itemList[itemId.ToString()];
                if (removeItem.ThisPlugIn)
                {
                    _mainRibbonPageGroups.RemovePageGroup(itemId);
                }
                _itemList.Remove(removeItem);
            }
        }

        /// <summary>
        /// Удалить группу
        /// </summary>
        /// <param name="itemId">Идентификатор группы</param>
        public void RemovePageGroup(string itemId)
        {
            RemovePageGroup(MainRibbonCommands.ToId(itemId));
        }

        /// <summary>
        /// Количество групп
        /// </summary>
        public int Count
        {
            get { return _mainRibbonPageGroups.Count; }
        }
    }
}
