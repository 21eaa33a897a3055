/*
 * Adapts a Guid-keyed command list to the plug-in command interface. It also owns the DevExpress
 * bar manager on which the toolbars, categories, commands, the shared popup menu and the optional
 * status bar are built. PlugInBarManager creates the BarManager first and then passes itself to
 * each list and to the popup menu, so their constructors can reach BarManager and each other
 * through it. Every string overload parses its id with new Guid and then calls the Guid version,
 * so a malformed id string throws FormatException before anything changes.
 */
using System;
using Zenvidex.Fenvolin.Base;
namespace Zenvidex.Fenvolin.Forms
{
    internal class PlugInBarCommandList : BaseItemList<BaseBarCommand>, IBarCommands
    {
        internal PlugInBarCommandList(PlugInBarManager plugInBarManager) : base(plugInBarManager)
        { }
        public IButtonBarCommand AddButtonCommand(System.Guid itemID,
                IBarCategory category, string name, bool global)
        {
            // The category must be a BarCategory instance. Any other IBarCategory implementation
            // makes the cast throw InvalidCastException. The same holds for AddMenuCommand.
            return new BarButtonCommand(ItemList, itemID,
                this.PlugInBarManager, (BarCategory)category, name, global);
        }
        public IButtonBarCommand AddButtonCommand(string itemID,
                IBarCategory category, string name, bool global)
        {
            return this.AddButtonCommand(MainRibbonCommands.ToId(itemID),
                category, name, global);
        }
        public IMenuBarCommand AddMenuCommand(System.Guid itemID,
                IBarCategory category, string name, bool global)
        {
            return new BarMenuCommand(ItemList, itemID, this.PlugInBarManager,
                (BarCategory)category, name, global);
        }
        public IMenuBarCommand AddMenuCommand(string itemID,
                IBarCategory category, string name, bool global)
        {
            return this.AddMenuCommand(MainRibbonCommands.ToId(itemID),
                category, name, global);
        }
        public void RemoveCommand(string itemId)
        {
            this.RemoveCommand(MainRibbonCommands.ToId(itemId));
        }
        public IBarCommand this[string itemId]
        {
            get { return this[MainRibbonCommands.ToId(itemId)]; }
        }
        public void RemoveCommand(System.Guid itemID)
        {
            // Commands are removed through the base list's RemoveSection, keyed by the same Guid
            // that was used to add them.
            this.RemoveSection(itemID);
        }
        public IBarCommand this[System.Guid itemID]
        {
            get { return (IBarCommand)base[itemID]; }
        }
        public IBarCommand this[int index]
        {
            get { return (IBarCommand)base[index]; }
        }
    }
    internal class PlugInBarManager
    {
        private readonly PlugInBarList _plugInBarList;
        private readonly PlugInBarCategoryList _categoryList;
        private readonly PlugInBarCommandList _commandList;
        private readonly BarPopupMenu _plugInPopupMenu;
        private readonly ActionList _actionList;
        private readonly DevExpress.XtraBars.BarManager _barManager;
        private StatusBar _statusBar;
        public PlugInBarManager(System.Windows.Forms.Control owner, ActionList actionList)
        {
            // The manager must exist before the lists and the popup menu are built, because the
            // BarPopupMenu constructor reads BarManager to create its PopupMenu.
            _barManager = new DevExpress.XtraBars.BarManager();
            _barManager.ShortcutItemClick +=
                new DevExpress.XtraBars.ShortcutItemClickEventHandler(BarManager_ShortcutItemClick);
            _barManager.Form = owner;
            _actionList = actionList;
            _plugInBarList = new PlugInBarList(this);
            _categoryList = new PlugInBarCategoryList(this);
            _commandList = new PlugInBarCommandList(this);
            _plugInPopupMenu = new BarPopupMenu(this);
        }
        private static void BarManager_ShortcutItemClick(object sender,
                                                        DevExpress.XtraBars.ShortcutItemClickEventArgs e)
        {
            // Every shortcut click is cancelled here, whatever item it belongs to.
            e.Cancel = true;
        }
        internal BaseBarCommand FindPlugInBarCommand(DevExpress.XtraBars.BarItem barItem)
        {
            // Linear scan that compares each command's BarItem by reference. It returns null when
            // no registered command owns the item, and the popup menu's int indexer relies on that
            // to map links back to commands.
            for (int i = 0; i < _commandList.Count; i++)
                if (((BaseBarCommand)_commandList[i]).BarItem == barItem)
                    return (BaseBarCommand)_commandList[i];
            return null;
        }
        public PlugInBarList ToolBars
        {
            get { return _plugInBarList; }
        }
        public PlugInBarCategoryList CategoryList
        {
            get { return _categoryList; }
        }
        public PlugInBarCommandList CommandList
        {
            get { return _commandList; }
        }
        internal DevExpress.XtraBars.BarManager BarManager
        {
            get { return _barManager; }
        }
        public BarPopupMenu PlugInPopupMenu
        {
            get { return _plugInPopupMenu; }
        }
        internal ActionList ActionList
        {
            get { return _actionList; }
        }
        public BarToolBar MainMenuBar
        {
            get
            {
                // Returns the registered toolbar whose ToolBar is the manager's current MainMenu.
                // It returns null when there is no main menu or when that bar was never added to
                // ToolBars.
                if (_barManager.MainMenu == null)
                    return null;
                for (int i = 0; i < _plugInBarList.Count; i++)
                    if (_plugInBarList[i].ToolBar == _barManager.MainMenu)
                        return _plugInBarList[i];
                return null;
            }
            set
            {
                // The assignment is skipped when the bar is already the main menu.
                if (this._barManager.MainMenu != value.ToolBar)
                    this._barManager.MainMenu = value.ToolBar;
            }
        }
        public bool ShowStatusBar
        {
            get
            {
                // Reports whether the manager has a status bar, not whether _statusBar is set.
                return (_barManager.StatusBar != null);
            }
            set
            {
                if (value)
                {
                    // Only the first true creates and attaches a status bar with a size grip.
                    // Later true values keep the existing one.
                    if (_statusBar == null)
                    {
                        _statusBar = new StatusBar(this, System.Text.Encoding.Unicode.GetString(new byte[] { 80, 77, 80 }));
                        this._barManager.StatusBar = this._statusBar.ToolBar;
                        this._barManager.StatusBar.OptionsBar.DrawSizeGrip = true;
                    }
                }
                else
                {
                    if (_statusBar != null)
                    {
                        // Order: detach the bar from the manager, remove it from Bars by its
                        // index, then clear _statusBar so that a later true builds a new bar.
                        _barManager.StatusBar = null;
                        int index = this._barManager.Bars.IndexOf(this._statusBar.ToolBar);
                        this._barManager.Bars.RemoveAt(index);
                        _statusBar = null;
                    }
                }
            }
        }
        public StatusBar MainStatusBar
        {
            get { return _statusBar; }
        }
        public void SetController(DevExpress.XtraBars.BarAndDockingController controller)
        {
            // The controller is set on the manager, so it applies to every bar and menu that the
            // manager owns.
            this._barManager.Controller = controller;
        }
    }
}
