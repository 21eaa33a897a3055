/*
 * Supplies the text kind of status-bar section by building a BarStaticItem for the base section
 * class to place. The item is named after the section's Guid and kept at a fixed size, without
 * auto-sizing.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal class MainTextStatusSection : BaseMainStatusSection, ITextStaticSection
    {
        internal MainTextStatusSection(RibbonControlManager ribbonControlManager, Guid itemId, Guid beforeItemId, String caption, Boolean beginGroup, bool shared)
            : base(ribbonControlManager, itemId, beforeItemId, caption, beginGroup, shared) 
        { }

        protected override BarItem GetRealBarItem(String caption) 
        {
            var item = new BarStaticItem();
            item.Category = this.ControlManager.StatusSectionCategory;
            item.Name = this.ItemId.ToString();
            item.Caption = caption;
            item.AutoSize = BarStaticItemSize.None;
            item.PaintStyle = BarItemPaintStyle.Caption;
            item.Border = BorderStyles.Simple;
            // The Id comes from the status bar's current Count minus one. For example, with 3
            // entries the new item gets Id 2.
            item.Id = this.ControlManager.StatusBar.Count - 1;
            // Click and double-click are routed to the base class's handlers.
            item.ItemClick += BarItemClick;
            item.ItemDoubleClick += BarItemDoubleClick;
            return item; 
        }
    }
}
