/*
 * Wraps the main ribbon's page collection for one add-in, so that every page the add-in touches is
 * represented by a PlugInRibbonPage that records whether this add-in created it. Adding goes
 * through the main collection and returns an owned wrapper. Looking up a page made elsewhere
 * creates a non-owned wrapper once and caches it in the local list. Removal and clearing check
 * that ownership flag, so only pages this add-in created are deleted from the main ribbon, while
 * borrowed pages just drop out of the local list. Count and positional indexing follow the main
 * collection, so they cover pages from all add-ins.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    internal class PlugInRibbonPages : IPlugInRibbonPages
    {
        /// <summary>
        /// Shared page collection of the main ribbon; all real page creation and deletion goes
        /// through it.
        /// </summary>
        private readonly IPlugInRibbonPages _mainRibbonPages;
        /// <summary>
        /// Wrappers this add-in has created or looked up so far, found by the id's string form;
        /// each id appears at most once because lookups reuse a cached entry.
        /// </summary>
        private readonly ObjectList<PlugInRibbonPage> _itemList;
        private readonly PlugInRibbonCommands _plugInRibbonCommands;

        #region 构造函数

        internal PlugInRibbonPages(IPlugInRibbonPages mainRibbonPages, PlugInRibbonCommands plugInRibbonCommands)
        {
            _mainRibbonPages = mainRibbonPages;
            _plugInRibbonCommands = plugInRibbonCommands;
            _itemList = new ObjectList<PlugInRibbonPage>();
        }

        #endregion

        #region 属性

        internal PlugInRibbonCommands PlugInRibbonCommands
        {
            get { return _plugInRibbonCommands; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// Creates the page in the main ribbon and returns a wrapper marked as owned by this
        /// add-in. An id already present in the main collection, whoever added it, raises
        /// ToolBarException with the page name in the message; beforeItemId is passed to the main
        /// collection unchanged.
        /// </summary>
        public IPlugInRibbonPage AddPage(Guid itemId, Guid beforeItemId, string name)
        {
            if (_mainRibbonPages.Contains(itemId))
            {
                throw new ToolBarException(this, string.Format(Fenvolin.Data.Translate.FENVOLIN_ITEMEXIST, name));
            }
            var mainRibbonPage = (MainRibbonPage)_mainRibbonPages.AddPage(itemId, beforeItemId, name);
            var plugInRibbonPage = new PlugInRibbonPage(this, mainRibbonPage, true);
            _itemList.Add(plugInRibbonPage);
            return plugInRibbonPage;
        }

        /// <summary>
        /// The string overloads parse ids with new Guid, so a null or malformed id throws before
        /// anything is added.
        /// </summary>
        public IPlugInRibbonPage AddPage(string itemId, Guid beforeItemId, string name)
        {
            return AddPage(MainRibbonCommands.ToId(itemId), beforeItemId, name);
        }

        public IPlugInRibbonPage AddPage(Guid itemId, string beforeItemId, string name)
        {
            return AddPage(itemId, MainRibbonCommands.ToId(beforeItemId), name);
        }

        public IPlugInRibbonPage AddPage(string itemId, string beforeItemId, string name)
        {
            return AddPage(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), name);
        }

        #endregion

        #region 索引

        /// <summary>
        /// Returns the cached wrapper if there is one; otherwise it wraps an existing main page as
        /// not owned and caches it, so later lookups return the same object. An id unknown to both
        /// gives null rather than an exception.
        /// </summary>
        public IPlugInRibbonPage this[Guid itemId]
        {
            get
            {
                if (_itemList.Contains(itemId.ToString()))
                {
                    return _itemList[itemId.ToString()];
                }
                if (_mainRibbonPages.Contains(itemId))
                {
                    var plugInRibbonPage = new PlugInRibbonPage(this, (MainRibbonPage)_mainRibbonPages[itemId], false);
                    _itemList.Add(plugInRibbonPage);
                    return plugInRibbonPage;
                }
                return null;
            }
        }

        public IPlugInRibbonPage this[string itemId]
        {
            get
            {
                return this[MainRibbonCommands.ToId(itemId)];
            }
        }

        /// <summary>
        /// Positions follow the main collection's order, so index 0 is the first ribbon page of any
        /// add-in, and an out-of-range index gives null. The page is fetched through the Guid
        /// indexer, so reading by position also caches a non-owned wrapper.
        /// </summary>
        public IPlugInRibbonPage this[int index]
        {
            get
            {
                if ((index >= 0) && (index < Count) && (_mainRibbonPages[index] != null))
                {
                    return this[_mainRibbonPages[index].ItemId];
                }
                return null;
            }
        }

        #endregion

        #region 存在

        /// <summary>
        /// True for pages of any add-in, not only for the ones this add-in created or looked up.
        /// </summary>
        public bool Contains(Guid itemId)
        {
            return _itemList.Contains(itemId.ToString()) || _mainRibbonPages.Contains(itemId);
        }

        #endregion

        #region 移除

        /// <summary>
        /// Ids not in the local list are ignored. For an owned page its groups are cleared before
        /// the page is removed from the main ribbon; a borrowed page stays on the ribbon and is
        /// only forgotten locally.
        /// </summary>
        public void RemovePage(Guid itemId)
        {
            if (_itemList.Contains(itemId.ToString()))
            {
                var plugInRibbonPage = _itemList[itemId.ToString()];
                if (plugInRibbonPage.ThisPlugIn)
                {
                    ((PlugInRibbonPageGroups)plugInRibbonPage.Groups).ClearGroups();
                    _mainRibbonPages.RemovePage(itemId);
                }
                _itemList.Remove(plugInRibbonPage);
            }
        }

        public void RemovePage(string itemId)
        {
            RemovePage(MainRibbonCommands.ToId(itemId));
        }

        #endregion

        #region 清除

        /// <summary>
        /// Always takes the first entry and removes it, so the loop ends once every wrapper is
        /// gone. Owned pages are deleted from the main ribbon; borrowed pages stay, but their
        /// groups are cleared through the wrapper's group collection.
        /// </summary>
        public void ClearPages()
        {
            while (_itemList.Count > 0)
            {
                var plugInRibbonPage = _itemList[0];
                if (plugInRibbonPage.ThisPlugIn)
                {
                    ((PlugInRibbonPageGroups)plugInRibbonPage.Groups).ClearGroups();
                    _mainRibbonPages.RemovePage(plugInRibbonPage.ItemId);
                }
                else
                {
                    ((PlugInRibbonPageGroups)plugInRibbonPage.Groups).ClearGroups();
                }
                _itemList.Remove(plugInRibbonPage);
            }
        }

        #endregion

        /// <summary>
        /// Counts every main ribbon page, including ones this add-in never touched, and the
        /// positional indexer checks its bounds against this.
        /// </summary>
        public int Count
        {
            get { return _mainRibbonPages.Count; }
        }
    }
}
