/*
 * Keeps the plug-in ribbon pages in a list keyed by each page's GUID string and works against the
 * ribbon control's own page collection. Every string overload parses its text into a Guid and
 * calls the Guid version, so all lookups share one key form. AddPage builds a MainRibbonPage that
 * holds a reference back to this collection. RemovePage first empties the page's groups, then
 * drops the page from the list and from the ribbon's pages. ClearPages repeats RemovePage until
 * the list is empty.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;
using DevExpress.XtraBars.Ribbon;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 标题工具条页集合
    /// </summary>
    class MainRibbonPages : IPlugInRibbonPages
    {
        /// <summary>
        /// 主程序的标题工具箱管理器
        /// </summary>
        private readonly RibbonControlManager _plugInRibbonManager;

        /// <summary>
        /// 插件按钮列表
        /// </summary>
        private readonly ObjectList<MainRibbonPage> _itemList = new ObjectList<MainRibbonPage>();

        /// <summary> 构造函数
        /// </summary>
        /// <param name="plugInRibbonManager">主程序的标题工具箱管理器</param>
        internal MainRibbonPages(RibbonControlManager plugInRibbonManager)
        {
            // The manager is the only route to the ribbon control; RealPages and the pages built
            // here reach the ribbon through it.
            _plugInRibbonManager = plugInRibbonManager;
        }

        /// <summary> 主程序的标题工具箱管理器
        /// </summary>
        internal RibbonControlManager RibbonControlManager
        {
            get { return _plugInRibbonManager; }
        }

        /// <summary> 页集合
        /// </summary>
        internal RibbonPageCollection RealPages
        {
            // Read from the control on every access, so it always reflects the ribbon's current
            // pages.
            get { return _plugInRibbonManager.RibbonControl.Pages; }
        }

        /// <summary> 检查是否存在工具栏页
        /// </summary>
        /// <param name="itemId">工具栏页ID</param>
        /// <returns>true - 存在;false - 不存在 </returns>
        public bool Contains(Guid itemId)
        {
            // The key is Guid.ToString(), which is the same form the indexer and RemovePage use,
            // so the same GUID always maps to the same entry.
            return _itemList.Contains(itemId.ToString());
        }

        /// <summary> 增加工具栏页
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <param name="beforeItemId">前一个工具栏页ID;Guid.Empty表示在最后</param>
        /// <param name="name">工具栏页名称</param>
        /// <returns>工具栏页,不是以插件传入名称命名的标题工具条页</returns>
        public IPlugInRibbonPage AddPage(Guid itemId, Guid beforeItemId, string name)
        {
            // The page is built first and given this collection, its position ID and its name, and
            // is then recorded in the keyed list. Nothing here checks whether itemId is already
            // present.
            MainRibbonPage plugInRibbonPage = new MainRibbonPage(this, itemId, beforeItemId, name);
            _itemList.Add(plugInRibbonPage);
            return plugInRibbonPage;
        }

        /// <summary> 增加工具栏页
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <param name="beforeItemId">前一个工具栏页ID;Guid.Empty表示在最后</param>
        /// <param name="name">工具栏页名称</param>
        /// <returns>工具栏页,不是以插件传入名称命名的标题工具条页</returns>
        public IPlugInRibbonPage AddPage(string itemId, Guid beforeItemId, string name)
        {
            // new Guid(string) throws on null or malformed text, so a bad ID fails before anything
            // is added.
            return AddPage(MainRibbonCommands.ToId(itemId), beforeItemId, name);
        }

        /// <summary> 增加工具栏页
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <param name="beforeItemId">前一个工具栏页ID;Guid.Empty表示在最后</param>
        /// <param name="name">工具栏页名称</param>
        /// <returns>工具栏页,不是以插件传入名称命名的标题工具条页</returns>
        public IPlugInRibbonPage AddPage(Guid itemId, string beforeItemId, string name)
        {
            return AddPage(itemId, MainRibbonCommands.ToId(beforeItemId), name);
        }

        /// <summary> 增加工具栏页
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <param name="beforeItemId">前一个工具栏页ID;Guid.Empty表示在最后</param>
        /// <param name="name">工具栏页名称</param>
        /// <returns>工具栏页,不是以插件传入名称命名的标题工具条页</returns>
        public IPlugInRibbonPage AddPage(string itemId, string beforeItemId, string name)
        {
            // Both IDs are parsed. Either one can throw before the Guid overload runs.
            return AddPage(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), name);
        }

        /// <summary>
        /// 获取ID对应的工具栏页
        /// </summary>
        /// <param name="itemId">工具栏页ID</param>
        /// <returns>工具栏页;没找到返回null</returns>
        public IPlugInRibbonPage this[Guid itemId]
        {
            get
            {
                // The key is checked first so that a missing ID returns null and the list's string
                // indexer is never reached.
                if (_itemList.Contains(itemId.ToString()))
                {
                    return _itemList[itemId.ToString()];
                }
                return null;
            }
        }

        /// <summary>
        /// 获取ID对应的工具栏页
        /// </summary><param name="itemId">工具栏页ID</param>
        /// <returns>工具栏页;没找到返回null</returns>
        public IPlugInRibbonPage this[string itemId]
        {
            get { return this[MainRibbonCommands.ToId(itemId)]; }
        }

        /// <summary>
        /// 按索引获取插件工具栏页
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>工具栏页;没找到返回null</returns>
        public IPlugInRibbonPage this[int index]
        {
            get
            {
                // Out-of-range indexes return null. Otherwise the entry at that position in the
                // plug-in list is looked up again through the GUID indexer by its ItemId.
                return (index < 0 || index >= _itemList.Count) ? null : this[_itemList[index].ItemId];
            }
        }

        /// <summary>
        /// 移除工具栏页
        /// </summary>
        /// <param name="itemId">工具栏页ID</param>
        public void RemovePage(Guid itemId)
        {
            // The cast holds because AddPage only stores MainRibbonPage instances. An unknown ID
            // gives null, and the method then does nothing.
            MainRibbonPage ribbonPage = (MainRibbonPage)this[itemId];
            if (ribbonPage != null) 
            {
                // Groups are always removed from index 0. Each RemovePageGroup call shrinks the
                // collection, so the loop ends once the page has no groups left. For example,
                // three groups take three passes.
                while (ribbonPage.Groups.Count > 0)
                {
                    ribbonPage.Groups.RemovePageGroup(ribbonPage.Groups[0].ItemId);
                }
                // The list entry is removed first, and then the page's real DevExpress page is
                // taken out of the ribbon.
                _itemList.Remove(ribbonPage);
                RealPages.Remove(ribbonPage.RealPage);
            }
        }

        /// <summary>
        /// 移除工具栏页
        /// </summary>
        /// <param name="itemId">工具栏页ID</param>
        public void RemovePage(string itemId)
        {
            RemovePage(MainRibbonCommands.ToId(itemId));
        }

        /// <summary>
        /// 工具栏页个数
        /// </summary>
        public int Count
        {
            // Counts every page on the ribbon control, including pages that were not added through
            // this collection.
            get { return RealPages.Count; }
        }

        /// <summary>
        /// 清除工具栏页
        /// </summary>
        public void ClearPages()
        {
            // RemovePage always drops _itemList[0], so each pass shortens the list by one. With
            // four pages the loop runs four times and stops at zero.
            while (_itemList.Count > 0)
            {
                RemovePage(_itemList[0].ItemId);
            }
        }
    }
}
