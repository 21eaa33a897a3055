/*
 * Concrete lists for toolbars and toolbar categories, both built on BaseItemList. Each Add
 * constructs the item with the shared ItemList and the manager. The category list also exposes
 * interface-typed indexers and a Remove that goes through RemoveSection.
 */
using System;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    #region 工作条列表

    internal class PlugInBarList : BaseItemList<BarToolBar>
    {
        internal PlugInBarList(PlugInBarManager plugInBarManager) : base(plugInBarManager)
        {
        }

        public BarToolBar Add(Guid itemID, string name)
        {
            return new BarToolBar(ItemList, itemID, PlugInBarManager, name);
        }
    }

    #endregion

    #region 工作条类别列表

    internal class PlugInBarCategoryList : BaseItemList<BarCategory>, IBarCategories
    {
        internal PlugInBarCategoryList(PlugInBarManager plugInBarManager) : base(plugInBarManager)
        {
        }

        public IBarCategory Add(Guid itemID, string name)
        {
            return new BarCategory(ItemList, itemID, PlugInBarManager, name);
        }

        public void Remove(Guid itemId)
        {
            RemoveSection(itemId);
        }

        /// <summary>
        /// new hides the base indexers so callers get IBarCategory, while keeping the base
        /// null-for-unknown-id rule and the base throwing rule for indexes.
        /// </summary>
        public new IBarCategory this[Guid itemID] => base[itemID];

        public new IBarCategory this[int index] => base[index];
    }

    #endregion
}
