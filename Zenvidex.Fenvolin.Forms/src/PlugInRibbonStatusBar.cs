/*
 * Gives one add-in a view of the main status bar, wrapping each section it adds or looks up in a
 * text or progress-bar wrapper that records whether this add-in created it. New sections are
 * created in the main bar and cached as owned. Sections found by id that were made elsewhere are
 * wrapped as not owned and cached on first lookup. Handlers attached to Update are forwarded to
 * the main bar and also recorded, so ClearSections can both delete this add-in's own sections and
 * detach every handler it attached.
 */
using System;
using System.Collections;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    internal class PlugInRibbonStatusBar : IStatusBar
    {
        private readonly MainRibbonStatusBar _mainRibbonStatusBar;
        /// <summary>
        /// Wrappers already handed out, found by the section id's string form; one entry per id.
        /// </summary>
        private readonly ObjectList<BasePlugInStatusSection> _itemList;
        /// <summary>
        /// Every handler added through Update, in order, so each can be detached from the main bar
        /// during clearing.
        /// </summary>
        private readonly ArrayList _timerNotify;

        #region 构造函数

        internal PlugInRibbonStatusBar(MainRibbonStatusBar mainRibbonStatusBar)
        {
            _mainRibbonStatusBar = mainRibbonStatusBar;
            _itemList = new ObjectList<BasePlugInStatusSection>();
            _timerNotify = new ArrayList();
        }

        #endregion

        #region 索引

        /// <summary>
        /// A cached wrapper wins. Otherwise the main bar's section is wrapped as not owned: as a
        /// progress bar if it is a MainProgressBarStatusSection, and as text in every other case.
        /// An id unknown to the main bar returns null.
        /// </summary>
        public IStatusSection this[Guid itemId]
        {
            get
            {
                if (_itemList.Contains(itemId.ToString()))
                {
                    return _itemList[itemId.ToString()];
                }
                var mainStatusSection = _mainRibbonStatusBar[itemId];
                if (mainStatusSection != null)
                {
                    if (mainStatusSection is MainProgressBarStatusSection)
                    {
                        var plugInProgressBarSection = new PlugInProgressBarStatusSection(this, (MainProgressBarStatusSection)mainStatusSection, false);
                        _itemList.Add(plugInProgressBarSection);
                        return plugInProgressBarSection;
                    }
                    var plugInTextStatusSection = new PlugInTextStatusSection(this, (MainTextStatusSection)mainStatusSection, false);
                    _itemList.Add(plugInTextStatusSection);
                    return plugInTextStatusSection;
                }
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Reports the main bar's count, so sections of all add-ins are included.
        /// </summary>
        public int Count
        {
            get { return _mainRibbonStatusBar.Count; }
        }

        #region 添加

        /// <summary>
        /// Only ids already in the local list are rejected here, with the section's caption in the
        /// message; an id present only in the main bar passes this check and is left to the main
        /// bar's own add.
        /// </summary>
        private void CheckExistsStatusSection(Guid itemId)
        {
            if (_itemList.Contains(itemId.ToString()))
            {
                var basePlugInStatusSection = _itemList[itemId.ToString()];
                throw new ToolBarException(this, string.Format(Fenvolin.Data.Translate.FENVOLIN_ITEMEXIST, basePlugInStatusSection.Caption));
            }
        }

        /// <summary>
        /// Creates the section in the main bar and returns an owned wrapper. beginGroup and shared
        /// are passed through; shared is the flag that later lets non-owning add-ins change the
        /// section.
        /// </summary>
        public ITextStaticSection AddTextStatusSection(Guid itemId, Guid beforeItemId, string caption, Boolean beginGroup, Boolean shared)
        {
            CheckExistsStatusSection(itemId);
            var mainTextStatusSection = (MainTextStatusSection)_mainRibbonStatusBar.AddTextStatusSection(itemId, beforeItemId, caption, beginGroup, shared);
            var plugInTextStatusSection = new PlugInTextStatusSection(this, mainTextStatusSection, true);
            _itemList.Add(plugInTextStatusSection);
            return plugInTextStatusSection;
        }

        /// <summary>
        /// Same steps as for a text section, but the main bar's result is cast to
        /// MainProgressBarStatusSection and wrapped as a progress bar.
        /// </summary>
        public IProgressBarSection AddProgressBarSection(Guid itemId, Guid beforeItemId, string caption, Boolean beginGroup, Boolean shared)
        {
            CheckExistsStatusSection(itemId);
            var mainProgressBarSection = (MainProgressBarStatusSection)_mainRibbonStatusBar.AddProgressBarSection(itemId, beforeItemId, caption, beginGroup, shared);
            var plugInProgressBarStatusSection = new PlugInProgressBarStatusSection(this, mainProgressBarSection, true);
            _itemList.Add(plugInProgressBarStatusSection);
            return plugInProgressBarStatusSection;
        }

        #endregion

        #region 移除

        /// <summary>
        /// Ids not in the local list are ignored. Only owned sections leave the main bar; a
        /// borrowed section is just forgotten here.
        /// </summary>
        public void RemoveSection(Guid itemId)
        {
            if (_itemList.Contains(itemId.ToString()))
            {
                var basePlugInStatusSection = _itemList[itemId.ToString()];
                if (basePlugInStatusSection.ThisPlugIn)
                {
                    _mainRibbonStatusBar.RemoveSection(itemId);
                }
                _itemList.Remove(basePlugInStatusSection);
            }
        }

        #endregion

        /// <summary>
        /// The handler is recorded before it is attached and detached before it is forgotten, so
        /// the list mirrors what this wrapper has attached to the main bar.
        /// </summary>
        public event EventHandler Update
        {
            add
            {
                _timerNotify.Add(value);
                _mainRibbonStatusBar.Update += value;
            }
            remove
            {
                _mainRibbonStatusBar.Update -= value;
                _timerNotify.Remove(value);
            }
        }

        #region 清除

        /// <summary>
        /// First deletes owned sections from the main bar and drops all wrappers. Then it detaches
        /// every recorded handler from the main bar once per entry and takes that entry out of the
        /// list, so the second loop ends when the list is empty.
        /// </summary>
        public void ClearSections()
        {
            while (_itemList.Count > 0)
            {
                var basePlugInStatusSection = _itemList[0];
                if (basePlugInStatusSection.ThisPlugIn)
                {
                    _mainRibbonStatusBar.RemoveSection(basePlugInStatusSection.ItemId);
                }
                _itemList.Remove(basePlugInStatusSection);
            }
            while (_timerNotify.Count > 0)
            {
                var eventHandler = (EventHandler)_timerNotify[0];
                _mainRibbonStatusBar.Update -= eventHandler;
                _timerNotify.Remove(eventHandler);
            }
        }

        #endregion
    }
}
