/*
 * Builds and holds the main ribbon's managers for one RibbonControl: commands, quick-access and
 * caption toolbars, pages, application menu, popup menu and status bar. Each manager is given this
 * object so it can reach the control and the action list. The constructor first empties the
 * control's status-bar links and items, so construction starts from an empty item set. It then
 * registers two bar categories with fixed ids, one for commands and one for status sections. After
 * construction the manager is only read through its properties, and SetController is its only
 * later change.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class RibbonControlManager : IPlugInRibbonControlManager
    {
        private readonly MainApplicationMenu _applicationMenu;

        #region Guid

        /// <summary>
        /// Fixed category ids, assigned once in the static constructor, so every instance registers
        /// categories with the same ids.
        /// </summary>
        private static readonly Guid CommandCategoryId;
        private static readonly Guid StatusSectionCategoryId;

        static RibbonControlManager()
        {
            CommandCategoryId = new Guid("d55f9459-5a67-47f6-a75b-6da3a1ae22d4");
            StatusSectionCategoryId = new Guid("0f4d5eff-e4f9-4a90-903c-8d3ce3b483a9");
        }

        #endregion

        private readonly BarManagerCategory _commandCategory;
        private readonly BarManagerCategory _statusSectionCategory;
        private readonly RibbonControl _ribbonControl;
        private readonly ActionList _actionList;
        private readonly MainRibbonStatusBar _statusBar;
        private readonly MainPopupMenu _mainPopupMenu;
        private readonly IPlugInRibbonCommands _ribbonCommands;
        private readonly IRibbonQuickAccessToolBar _quickAccessToolBar;
        private readonly IRibbonCaptionToolBar _captionToolBar;
        private readonly IPlugInRibbonPages _ribbonPages;

        #region 构造函数

        internal RibbonControlManager(RibbonControl ribbonControl, ActionList actionList)
        {
            _ribbonControl = ribbonControl;
            // Clearing comes before any sub-manager is built, so nothing they set up is affected
            // by it.
            RibbonControl.StatusBar.ItemLinks.Clear();
            RibbonControl.Items.Clear();
            _actionList = actionList;
            _ribbonCommands = new MainRibbonCommands(this);
            _quickAccessToolBar = new MainRibbonQuickAccessToolBar(this);
            _captionToolBar = new MainRibbonCaptionToolBar(this);
            _ribbonPages = new MainRibbonPages(this);
            _applicationMenu = new MainApplicationMenu(this);
            _mainPopupMenu = new MainPopupMenu(this);
            _statusBar = new MainRibbonStatusBar(this);
            // Captions come from the Translate resources and ids from the static fields.
            _commandCategory = new BarManagerCategory(Fenvolin.Data.Translate.FENVOLIN_COMMANDS_CATEGORY, CommandCategoryId, true);
            _statusSectionCategory = new BarManagerCategory(Fenvolin.Data.Translate.FENVOLIN_STATUS_SECTION_CATEGORY, StatusSectionCategoryId, true);
            // The properties return the fields assigned just above, so both categories must be
            // created before this point.
            RibbonControl.Categories.Add(CommandCategory);
            RibbonControl.Categories.Add(StatusSectionCategory);
        }

        #endregion

        #region 属性

        internal BarManagerCategory CommandCategory
        {
            get { return _commandCategory; }
        }

        internal BarManagerCategory StatusSectionCategory
        {
            get { return _statusSectionCategory; }
        }

        internal RibbonControl RibbonControl
        {
            get { return _ribbonControl; }
        }

        internal ActionList ActionList
        {
            get { return _actionList; }
        }

        internal MainRibbonStatusBar StatusBar
        {
            get { return _statusBar; }
        }

        public MainPopupMenu MainPopupMenu
        {
            get { return _mainPopupMenu; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// Replaces the control's BarAndDockingController; nothing else in this manager depends on
        /// it, so it can be called at any time after construction.
        /// </summary>
        public void SetController(BarAndDockingController controller)
        {
            RibbonControl.Controller = controller;
        }

        #endregion

        #region 菜单对象

        public IPlugInRibbonCommands RibbonCommands
        {
            get { return _ribbonCommands; }
        }

        public IRibbonQuickAccessToolBar QuickAccessToolBar
        {
            get { return _quickAccessToolBar; }
        }

        public IRibbonCaptionToolBar CaptionToolBar
        {
            get { return _captionToolBar; }
        }

        public IPlugInRibbonPages RibbonPages
        {
            get { return _ribbonPages; }
        }

        public IPlugInApplicationMenu ApplicationMenu
        {
            get { return _applicationMenu; }
        }

        #endregion
    }
}
