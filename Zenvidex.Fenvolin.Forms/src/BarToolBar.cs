/*
 * Wraps a DevExpress Bar as a registered toolbar that plug-ins fill with commands by Guid. The
 * constructor first registers the item through BaseToolItem, then creates the Bar in the manager's
 * BarManager with a translated caption. Commands are resolved through the shared CommandList, and
 * their existing BarItem is linked into the bar. Lookups in the other direction, from a link back
 * to a command, go through FindPlugInBarCommand. Removing the toolbar takes the Bar out of
 * BarManager.Bars before dropping the item from its owner list. The string overloads only parse
 * GUID text and delegate to the Guid versions.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraBars;

namespace Zenvidex.Fenvolin.Forms
{
    class BarToolBar : BaseToolItem, IToolBar
    {
        private readonly Bar _toolBar;
        private readonly PlugInBarManager _commandManager;

        /// <summary>
        /// 构造工具条的实例函数
        /// </summary>
        /// <param name="ownerList">该工具条的所有者容器</param>
        /// <param name="itemID">程序员自己定义的Guid编号</param>
        /// <param name="commandManager">使用该工具条的设计器的同</param>
        /// <param name="name">工具条的名字</param>
        internal BarToolBar(IBaseToolList ownerList, Guid itemID, PlugInBarManager commandManager, string name)
            : base(ownerList, itemID)
        {
            _commandManager = commandManager;
            // The Bar's name stays untranslated while its Text is translated. It starts docked at
            // the top and may be docked on any of the four sides.
            _toolBar = new Bar(_commandManager.BarManager, name)
            {
                Text = TranslateHelper.GetValue(name), DockStyle = BarDockStyle.Top, CanDockStyle = BarCanDockStyle.Top | BarCanDockStyle.Bottom | BarCanDockStyle.Left | BarCanDockStyle.Right,
            };
        }

        /// <summary>
        /// 重写父类的Remove
        /// </summary>
        internal override void Remove()
        {
            // The Bar is removed by its position in the manager's Bars collection.
            var index = _commandManager.BarManager.Bars.IndexOf(_toolBar);
            _commandManager.BarManager.Bars.RemoveAt(index);
            // The base call runs last, after the Bar is gone, so the owner list and the BarManager
            // are updated in that order.
            base.Remove();
        }

        /// <summary>
        /// 根据编号得到该编号的PluginBarCommand在该工具中对应的BarItemLink
        /// </summary>
        /// <param name="itemID">指定的Command编号</param>
        /// <returns>如果成功则返回指定命令在该工具条上对应的Link,否则返回Null</returns>
        private BarItemLink GetItemLink(Guid itemID)
        {
            // A Guid that CommandList does not resolve gives null at once, without scanning the
            // toolbar.
            var barCommand = (BaseBarCommand)_commandManager.CommandList[itemID];

            if (barCommand == null)
            {
                return null;
            }

            var each = _toolBar.ItemLinks;
            int count = each.Count;

            // 直接通过Barltem取得BarlternLink
            for (int i = 0; i < count; i++)
            {
                var eachLink = each[i];
                // Matching is by reference to the command's BarItem, which is shared by every menu
                // and toolbar that links it.
                if (eachLink.Item == barCommand.BarItem)
                {
                    return eachLink;
                }
            }
            return null;
        }

        /// <summary>
        /// 以插件命令的方式添加PlugInCommand到工具条上
        /// </summary>
        /// <param name="itemID">指定的命令编号</param>
        /// <param name="beforeItemID">指定要添加的命令编号之前的编号用以确定要添加的命令的位置,如果编号为Guid.Empty则添加到命令列表的尾部</param>
        /// <param name="beginGroup">指定是否为此命令开始分组</param>
        public void AddPlugInBarCommand(Guid itemID, Guid beforeItemID, bool beginGroup)
        {
            BarItemLink before = null;

            var barCommand = (BaseBarCommand)_commandManager.CommandList[itemID];

            if (barCommand == null)
            {
                throw new ToolBarException(this, string.Format(Translate.Message(236), itemID));
            }

            // Guid.Empty skips the lookup. An unknown or unlinked beforeItemID also leaves before
            // null, so the command is appended at the end instead of raising an error.
            if (beforeItemID != Guid.Empty)
            {
                before = GetItemLink(beforeItemID);
            }

            // For example, with links A, B, C and beforeItemID pointing at C, the new command
            // lands between B and C.
            BarItemLink barItemLink = (before != null) ? _toolBar.ItemLinks.Insert(before, barCommand.BarItem) : _toolBar.ItemLinks.Add(barCommand.BarItem);

            if (barItemLink != null)
            {
                barItemLink.BeginGroup = beginGroup;
            }
        }

        /// <summary>
        /// 从工具条删除指定的命令
        /// </summary>
        /// <param name="itemID">指定要删除的命令编号</param>
        public void RemovePlugInBarCommand(Guid itemID)
        {
            BarItemLink itemLink = GetItemLink(itemID);

            if (itemLink != null)
            {
                _toolBar.ItemLinks.Remove(itemLink);
            }
        }

        /// <summary>
        /// 返回工具条
        /// </summary>
        internal Bar ToolBar
        {
            get { return _toolBar; }
        }

        public BarOptions BarOptions
        {
            get { return _toolBar.OptionsBar; }
        }

        #region IToolBar Members

        /// <summary>
        /// 用于给工具栏添加一个命令
        /// </summary>
        /// <param name="itemID">要加入的命令ID</param>
        /// <param name="beforeItemID">插入到该ID对应的命令之前</param>
        /// <param name="beginGroup">是否用间隔线与之前的命令分开</param>
        public void AddCommand(Guid itemID, Guid beforeItemID, bool beginGroup)
        {
            AddPlugInBarCommand(itemID, beforeItemID, beginGroup);
        }

        public void RemoveCommand(Guid itemID)
        {
            RemovePlugInBarCommand(itemID);
        }

        public int Count
        {
            get { return _toolBar.ItemLinks.Count; }
        }

        public IBarCommand this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing.
                if (index < 0 || index >= _toolBar.ItemLinks.Count)
                {
                    return null;
                }
                BarItem item = _toolBar.ItemLinks[index].Item;
                // The link's BarItem is mapped back to its command through the manager, which
                // finds the command that owns that item.
                return (IBarCommand)_commandManager.FindPlugInBarCommand(item);
            }
        }

        public IBarCommand this[Guid itemID]
        {
            get
            {
                // The command is returned only if it is linked on this toolbar; a command
                // registered elsewhere gives null.
                if (GetItemLink(itemID) == null)
                {
                    return null;
                }

                return _commandManager.CommandList[itemID];
            }
        }

        public bool Visible
        {
            get { return _toolBar.Visible; }
            set
            {
                // The Bar is touched only when visibility actually changes.
                if (_toolBar.Visible == value)
                {
                    return;
                }
                _toolBar.Visible = value;
            }
        }

        public void AddCommand(string itemId, string beforeItemId, bool beginGroup)
        {
            // Both strings must be valid GUID text, otherwise new Guid throws FormatException
            // before any toolbar change is made.
            AddCommand(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        public void RemoveCommand(string itemId)
        {
            RemoveCommand(MainRibbonCommands.ToId(itemId));
        }

        public IBarCommand this[string itemId]
        {
            get { return this[MainRibbonCommands.ToId(itemId)]; }
        }

        public void AddCommand(Guid itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        public void AddCommand(string itemId, Guid beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
        }
        #endregion
    }
}
