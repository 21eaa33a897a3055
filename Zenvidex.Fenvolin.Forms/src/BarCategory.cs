/*
 * Wraps a DevExpress BarManagerCategory as a registered command category. Its Guid is both the
 * item's ID and the category's Guid, which the command items take as their CategoryGuid.
 * Construction registers the item, translates the name, and adds the category to the BarManager.
 * Removal undoes these steps in the reverse order.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraBars;

namespace Zenvidex.Fenvolin.Forms
{
    class BarCategory : BaseToolItem, IBarCategory
    {
        private readonly PlugInBarManager _commandManager;
        private readonly BarManagerCategory _category;

        /// <summary>
        /// 命令分类
        /// </summary>
        /// <param name="ownerList">该工具条的所有者容器</param>
        /// <param name="itemID">程序员自己定义的Guid编号</param>
        /// <param name="commandManager">使用该工具条的设计器的同</param>
        /// <param name="name">工具条的名字</param>
        internal BarCategory(IBaseToolList ownerList, Guid itemID, PlugInBarManager commandManager, string name)
            : base(ownerList, itemID)
        {
            this._commandManager = commandManager;

            var localizedName = TranslateHelper.GetValue(name);
            // The category is created with the same Guid as this item, so CategoryId and the
            // DevExpress category always agree.
            this._category = new BarManagerCategory(localizedName, itemID);

            // Registering the category here makes it available to command items as soon as the
            // constructor returns.
            this._commandManager.BarManager.Categories.Add(this._category);
        }

        /// <summary>
        /// 重写父类的Remove
        /// </summary>
        internal override void Remove()
        {
            // The category leaves the BarManager before the item leaves its owner list.
            this._commandManager.BarManager.Categories.Remove(this._category);
            base.Remove();
        }

        public IBarCommand this[Guid itemID]
        {
            get
            {
                IBarCommand command = this._commandManager.CommandList[itemID];
                if (command == null)
                {
                    return null;
                }

                for (int i = 0; i < this._category.GetItemCount(); i++)
                {
                    // A command belongs to this category only if its BarItem is among the
                    // category's items. For example, a command registered under a different
                    // category gives null even though CommandList knows its ID.
                    if (((BaseBarCommand)command).BarItem == this._category.GetItem(i))
                    {
                        return command;
                    }
                }

                return null;
            }
        }

        public IBarCommand this[int index]
        {
            get
            {
                // An out-of-range index returns null; otherwise the BarItem is mapped back to its
                // command by the manager.
                if (index < 0 || index >= this._category.GetItemCount())
                {
                    return null;
                }
                BarItem item = this._category.GetItem(index);
                return (IBarCommand)this._commandManager.FindPlugInBarCommand(item);
            }
        }

        public int Count
        {
            get { return this._category.GetItemCount(); }
        }

        public Guid CategoryId
        {
            get { return ItemId; }
        }

        public string Name
        {
            get { return this._category.Name; }
        }

        public void SetCaption(string caption, bool translate)
        {
            // When translate is true, the caption is converted through Translate before it is
            // stored. Otherwise the text is stored as given, and Name returns it unchanged.
            if (translate)
            {
                this._category.Name = (string)(Translate)caption;
            }
            else
            {
                this._category.Name = caption;
            }
        }
    }
}
