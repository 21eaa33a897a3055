/*
 * Wraps one toolbar item, built by a subclass through CreateBarItem, and links it to an Action
 * registered in the manager's ActionList. After that link the Action holds the caption, tooltip,
 * tag, shortcut, visibility and enabled state, so those properties read and write the Action
 * rather than the item. Clicks, double clicks and presses on the item all arrive through the
 * single EventHandler event, each tagged with its BarCommandEventType. Subclasses that hold
 * children override SubItemCount, GetSubItem and GetItemLink, which drive the indexers, Count and
 * BeginGroup. Remove undoes the construction in reverse: it detaches the item, unregisters the
 * action, and drops the item from the BarManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Base.Common;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace Zenvidex.Fenvolin.Forms
{
    internal class BaseBarCommand : BaseToolItem
    {
        private BarCommandPaintStyle _barCommandPaintStyle;
        private readonly Action _itemAction;
        private EventHandler<BarCommandEventArgs> _itemHandler;
        private readonly BarItem _menuItem;
        private readonly PlugInBarManager _plugInBarManager;
        private readonly BarCategory _plugInBarCategory;

        internal BaseBarCommand(IBaseToolList ownerList, Guid itemID,
            PlugInBarManager commandManager, BarCategory plugInBarCategory,
            string name, bool global) : base(ownerList, itemID)
        {
            ErrControl.NotNull("commandManager", this, commandManager);
            ErrControl.NotNull("plugInBarCategory", this, plugInBarCategory);

            _plugInBarManager = commandManager;
            _plugInBarCategory = plugInBarCategory;

            // A null or empty name leaves the caption empty; only a non-empty name goes through
            // TranslateHelper.
            var itemName = "";
            if (!string.IsNullOrEmpty(name))
                itemName = TranslateHelper.GetValue(name);

            // The virtual CreateBarItem runs inside this base constructor, so an override cannot
            // use anything a derived constructor body assigns.
            _menuItem = GetBarItem(itemName);
            // The numeric Id comes from the Guid's hash, so the same Guid always gives the same
            // Id.
            _menuItem.Id = ItemId.GetHashCode();
            _menuItem.ItemClick += BarItem_ItemClick;
            _menuItem.ItemDoubleClick += BarItem_ItemDoubleClick;
            _menuItem.ItemPress += BarItem_ItemPress;

            // The Action starts with the item's current Tag and its translated caption, so both
            // sources agree before AddControl links them.
            _itemAction = new Action(PlugInBarManager.ActionList, itemID, global)
            {
                Tag = _menuItem.Tag,
                Text = _menuItem.Caption
            };
            Action.AddControl(_menuItem);
        }

        internal Action Action => _itemAction;

        private BarItem GetBarItem(string name)
        {
            return CreateBarItem(name);
        }

        protected virtual BarItem CreateBarItem(string name)
        {
            return null;
        }

        protected EventHandler<BarCommandEventArgs> InternalEventHandler => _itemHandler;

        /// <summary>
        /// Removing before adding means the same handler subscribed twice is still called once per
        /// event.
        /// </summary>
        public event EventHandler<BarCommandEventArgs> EventHandler
        {
            add
            {
                _itemHandler -= value;
                _itemHandler += value;
            }
            remove => _itemHandler -= value;
        }

        private void BarItem_ItemPress(object sender, ItemClickEventArgs e)
        {
            _itemHandler?.Invoke(this, new BarCommandEventArgsCode(BarCommandEventType.Press));
        }

        private void BarItem_ItemDoubleClick(object sender, ItemClickEventArgs e)
        {
            _itemHandler?.Invoke(this, new BarCommandEventArgsCode(BarCommandEventType.DoubleClick));
        }

        private void BarItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            _itemHandler?.Invoke(this, new BarCommandEventArgsCode(BarCommandEventType.Click));
        }

        /// <summary>
        /// Count reports the value returned here, and the index indexer rejects every index against
        /// it. With the base value of -1, index 0 fails 0 &gt;= -1, so commands without sub items
        /// always return null.
        /// </summary>
        protected virtual int SubItemCount()
        {
            return -1;
        }

        internal override void Remove()
        {
            // The item is detached from the action before the action is unregistered, so no linked
            // control remains on an unregistered action.
            _itemAction.RemoveControl(_menuItem);
            PlugInBarManager.ActionList.UnRegisterAction(_itemAction);

            // The Contains check makes removal tolerate an item that is not, or no longer, in the
            // manager's collection.
            if (PlugInBarManager.BarManager.Items.Contains(_menuItem))
                PlugInBarManager.BarManager.Items.Remove(_menuItem);
            base.Remove();
        }

        protected virtual BarItemLink GetItemLink(Guid itemID)
        {
            return null;
        }

        protected virtual BarItem GetSubItem(int index)
        {
            return null;
        }

        #region IBarCommand  成员

        public virtual void AddCommand(Guid itemID, Guid beforeItemID, bool beginGroup)
        {
        }

        public virtual void RemoveCommand(Guid itemID)
        {
        }

        public bool Global => Action.IsGlobal;

        internal BarItem BarItem
        {
            get { return _menuItem; }
        }

        /// <summary>
        /// A new style is stored and pushed to the item only when it differs from the current one.
        /// </summary>
        public BarCommandPaintStyle PaintStyle
        {
            get => _barCommandPaintStyle;
            set
            {
                if (_barCommandPaintStyle == value)
                    return;
                _barCommandPaintStyle = value;
                if (_menuItem != null)
                    _menuItem.PaintStyle = (BarItemPaintStyle)value;
            }
        }

        protected PlugInBarManager PlugInBarManager => _plugInBarManager;

        protected BarCategory PlugInBarCategory => _plugInBarCategory;

        public Guid CategoryId => PlugInBarCategory.ItemId;

        public event EventHandler<ActionExecuteEventArgs> ActionExecute
        {
            add => Action.ActionExecute += value;
            remove => Action.ActionExecute -= value;
        }

        public event EventHandler<ActionUpdateEventArgs> ActionUpdate
        {
            add => Action.ActionUpdate += value;
            remove => Action.ActionUpdate -= value;
        }

        public bool Enabled
        {
            get => Action.Enabled;
            set => Action.Enabled = value;
        }

        /// <summary>
        /// A Guid resolves only when this command holds a link for it; the command itself then
        /// comes from the manager's shared CommandList.
        /// </summary>
        public IBarCommand this[Guid itemID]
        {
            get
            {
                if (GetItemLink(itemID) == null)
                    return null;
                return PlugInBarManager.CommandList[itemID];
            }
        }

        public IBarCommand this[int index]
        {
            get
            {
                if (index < 0 || index >= SubItemCount())
                    return null;
                var sl = GetSubItem(index);
                return (IBarCommand)PlugInBarManager.FindPlugInBarCommand(sl);
            }
        }

        public int Count => SubItemCount();

        public Image IconGlyph
        {
            get => _menuItem.Glyph;
            set => _menuItem.Glyph = value;
        }

        public ISvgImage SvgImage
        {
            get => _menuItem.ImageOptions.SvgImage.ToISvgImage();
            set => _menuItem.ImageOptions.SvgImage = value.ToSvgImage();
        }

        public string Name
        {
            get => _menuItem.Name;
            set
            {
                if (_menuItem.Name != value)
                    _menuItem.Name = value;
            }
        }

        /// <summary>
        /// Assigning Caption always translates the value; use SetCaption with translate false to
        /// store raw text.
        /// </summary>
        public string Caption
        {
            get => _itemAction.Text;
            set => SetCaption(value, true);
        }

        public string ToolTip
        {
            get => _itemAction.ToolTipText;
            set => SetToolTip(value, true);
        }

        /// <summary>
        /// The text goes to the Action, and the Action updates every control linked to it.
        /// </summary>
        public void SetCaption(string caption, bool translate)
        {
            _itemAction.Text = translate ? TranslateHelper.GetValue(caption) : caption;
        }

        public void SetToolTip(string tooltip, bool translate)
        {
            _itemAction.ToolTipText = translate ? TranslateHelper.GetValue(tooltip) : tooltip;
        }

        public object Tag
        {
            get => _itemAction.Tag;
            set => _itemAction.Tag = value;
        }

        public Shortcut Shortcut
        {
            get => _itemAction.Shortcut;
            set => _itemAction.Shortcut = value;
        }

        public bool Visible
        {
            get => _itemAction.Visible;
            set => _itemAction.Visible = value;
        }

        #endregion

        public void Execute()
        {
            Action.Execute(_menuItem);
        }

        /// <summary>
        /// Returns false both when no link exists for the id and when the link does not start a
        /// group.
        /// </summary>
        internal bool BeginGroup(Guid itemId)
        {
            var bl = GetItemLink(itemId);
            return bl != null && bl.BeginGroup;
        }
    }
}
