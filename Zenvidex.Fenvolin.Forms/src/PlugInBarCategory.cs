/*
 * Gives a plug-in a view of the shared bar categories and records which category wrappers it has
 * handed out, so they can be released together. PlugInBarCategories creates categories in the
 * manager's CategoryList and wraps each one in a PlugInBarCategory flagged as its own. Lookups
 * wrap existing categories with that flag off. Command lookups through a category resolve via the
 * plug-in's PlugInBarCommands, not the shared command list.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;
namespace Zenvidex.Fenvolin.Forms
{
    public class PlugInBarCategory : IBarCategory
    {
        private readonly PlugInBarCommands _plugInBarCommands;
        private readonly BarCategory _barCategory;
        private readonly System.Guid _itemId;
        private readonly bool _thisCategory;
        internal PlugInBarCategory(BarCategory barCategory, PlugInBarCommands plugInBarCommands,
                                    System.Guid itenId, bool thisCategory)
        {
            _plugInBarCommands = plugInBarCommands;
            _barCategory = barCategory;
            _itemId = itenId;
            _thisCategory = thisCategory;
        }
        public System.Guid CategoryId
        {
            get { return _itemId; }
        }
        public string Name
        {
            get { return _barCategory.Name; }
        }
        public int Count
        {
            get { return _barCategory.Count; }
        }
        public IBarCommand this[System.Guid itemID]
        {
            // Does not check that the command belongs to this category; any id is resolved through
            // the plug-in's command set.
            get { return _plugInBarCommands[itemID]; }
        }
        public IBarCommand this[int index]
        {
            get
            {
                // Takes the category's command at this position, then resolves its ItemId through
                // the plug-in's command set.
                IBarCommand categoryCommand = _barCategory[index];
                if (categoryCommand == null)
                    return null;
                return _plugInBarCommands[categoryCommand.ItemId];
            }
        }
        public void SetCaption(string caption, bool translate)
        {
            _barCategory.SetCaption(caption, translate);
        }
        internal bool ThisCategory
        {
            get { return _thisCategory; }
        }
    }
    internal class PlugInBarCategories : IBarCategories
    {
        private readonly PlugInBarManager _plugInBarManager;
        private readonly ObjectList<PlugInBarCategory> _thisCategories;
        private readonly PlugInBarCommands _plugInBarCommands;
        public PlugInBarCategories(PlugInBarManager plugInBarManager, PlugInBarCommands plugInBarCommands)
        {
            _plugInBarManager = plugInBarManager;
            _plugInBarCommands = plugInBarCommands;
            _thisCategories = new ObjectList<PlugInBarCategory>();
        }
        public IBarCategory Add(System.Guid itemID, string name)
        {
            // A category id already present in the shared list throws ToolBarException with a
            // translated message that contains the id.
            if (_plugInBarManager.CategoryList[itemID] != null)
                throw new ToolBarException(this, string.Format(
                            (string)(Data.Translate)"Category use e\u7C2F\u331C\u59DC\u4EFB",
                            itemID));
            // The category is created in the shared list, wrapped with the ownership flag set to
            // true, and recorded.
            PlugInBarCategory category = new PlugInBarCategory((BarCategory)_plugInBarManager.CategoryList.Add(itemID, name),
                                                               _plugInBarCommands, itemID, true);
            _thisCategories.Add(category);
            return category;
        }
        public void Remove(System.Guid itemID)
        {
            string key = itemID.ToString();
            // Ids this object has not recorded are ignored. For a recorded id, the shared category
            // is removed only if it was added here; a looked-up one is just forgotten.
            if (!_thisCategories.Contains(key))
                return;
            bool owned = false;
            for (int i = 0; i < _thisCategories.Count; i++)
                if (_thisCategories[i].CategoryId == itemID && _thisCategories[i].ThisCategory)
                    owned = true;
            if (owned)
                _plugInBarManager.CategoryList.RemoveSection(itemID);
            _thisCategories.Remove(key);
        }
        public void ClearPlugInCategories()
        {
            // Empties the record from the front. Shared categories are deleted only for wrappers
            // created by Add; looked-up wrappers are just forgotten.
            while (_thisCategories.Count > 0)
            {
                PlugInBarCategory plugInCategory = _thisCategories[0];
                if (plugInCategory.ThisCategory)
                    _plugInBarManager.CategoryList.RemoveSection(plugInCategory.CategoryId);
                _thisCategories.Remove(plugInCategory);
            }
        }
        public IBarCategory this[System.Guid itemID]
        {
            get
            {
                IBarCategory category = _plugInBarManager.CategoryList[itemID];
                if (category != null)
                {
                    // Each successful lookup creates a new wrapper with the flag set to false and
                    // records it.
                    PlugInBarCategory plugInCategory = new PlugInBarCategory((BarCategory)category, _plugInBarCommands,
                                                                             category.CategoryId, false);
                    _thisCategories.Add(plugInCategory);
                    return plugInCategory;
                }
                return null;
            }
        }
        public IBarCategory this[int index]
        {
            get
            {
                // The index is checked against the shared list's count. The category is then
                // resolved through the Guid indexer, so it is recorded as well.
                if ((index >= 0) && (index < this.Count))
                {
                    IBarCategory category = _plugInBarManager.CategoryList[index];
                    return this[category.CategoryId];
                }
                return null;
            }
        }
        public int Count
        {
            // Counts all shared categories, not only those of this plug-in.
            get { return _plugInBarManager.CategoryList.Count; }
        }
    }
}
