/*
 * Wraps one host ribbon page for an add-on and pairs it with a PlugInRibbonPageGroups built over
 * that page's groups. The getters always read the host page. The KeyTip, Caption and Visible
 * setters pass through only when the add-on created the page; otherwise the assignment is ignored
 * without error. Groups reach the add-on's command collection through this page and the owning
 * PlugInRibbonPages.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Страница подключенной сборки
    /// </summary>
    internal class PlugInRibbonPage : IPlugInRibbonPage, IObjectListItem
    {
        /// <summary>
        /// Объект работы с страницами
        /// </summary>
        private readonly PlugInRibbonPages _plugInRibbonPages;

        /// <summary>
        /// Настоящая страница
        /// </summary>
        private readonly MainRibbonPage _mainRibbonPage;

        /// <summary>
        /// Страница создана подключенным плагином
        /// </summary>
        private readonly bool _thisPlugIn;

        /// <summary>
        /// Объект работы с группами элементов
        /// </summary>
        private readonly PlugInRibbonPageGroups _plugInRibbonPageGroups;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="plugInRibbonPages"></param>
        /// <param name="mainRibbonPage"></param>
        internal PlugInRibbonPage(PlugInRibbonPages plugInRibbonPages, MainRibbonPage mainRibbonPage, bool thisPlugIn)
        {
            _plugInRibbonPages = plugInRibbonPages;
            _mainRibbonPage = mainRibbonPage;
            _thisPlugIn = thisPlugIn;

            // The groups wrapper is created once, here, so Groups always returns the same object
            // and its cache of group wrappers lives as long as this page. The cast expects the
            // host page's Groups to be a MainRibbonPageGroups.
            _plugInRibbonPageGroups = new PlugInRibbonPageGroups(this, (MainRibbonPageGroups)_mainRibbonPage.Groups);
        }

        internal bool ThisPlugIn { get { return _thisPlugIn; } }
        internal PlugInRibbonCommands PlugInRibbonCommands { get { return _plugInRibbonPages.PlugInRibbonCommands; } }

        /// <summary>
        /// Установить название страницы
        /// </summary>
        public void SetCaption(string caption, bool translate)
        {
            // Unlike the Caption setter, this method forwards whatever the ownership flag is, and
            // it lets the caller choose the translate flag.
            _mainRibbonPage.SetCaption(caption, translate);
        }

        /// <summary>
        /// Список групп
        /// </summary>
        public IPlugInRibbonPageGroups Groups
        {
            get { return _plugInRibbonPageGroups; }
        }

        /// <summary>
        /// Подсказка клавиатуры
        /// </summary>
        public string KeyTip
        {
            get { return _mainRibbonPage.KeyTip; }
            set
            {
                if (ThisPlugIn) _mainRibbonPage.KeyTip = value;
            }
        }

        /// <summary>
        /// Название страницы
        /// </summary>
        public string Caption
        {
            get { return _mainRibbonPage.Caption; }
            set
            {
                // Assignments through this property are always forwarded with translate set to
                // true; SetCaption lets the caller choose.
                if (ThisPlugIn) _mainRibbonPage.SetCaption(value,true);
            }
        }

        /// <summary>
        /// Идентификатор информационной страницы
        /// </summary>
        public Guid ItemId
        {
            get { return _mainRibbonPage.ItemId; }
        }

        /// <summary>
        /// Видимость страницы 
        /// </summary>
        public bool Visible
        {
            get { return _mainRibbonPage.Visible; }
            set
            {
                if (ThisPlugIn) _mainRibbonPage.Visible = value;
            }
        }

        /// <summary>
        /// Returns the string form of the page Guid, which matches the ItemId.ToString() keys the
        /// wrapper lists search by.
        /// </summary>
        public string HashCode
        {
            get { return _mainRibbonPage.ItemId.ToString(); }
        }
    }
}
