/*
 * Puts a read-only progress bar into the main window's status bar and exposes its range, position,
 * look and size through IProgressBarSection. The base section asks GetRealBarItem to build the bar
 * item. Every property then reaches that item through RealBarItem, cast to a BarEditItem whose
 * editor is the progress bar repository item. Most setters call Refresh after changing the item so
 * the status bar redraws. Clicks on the item are passed on to the base section's handlers, with
 * this section as sender.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal class MainProgressBarStatusSection: BaseMainStatusSection, IProgressBarSection
    {
        internal MainProgressBarStatusSection(RibbonControlManager ribbonControlManager, Guid itemId, Guid beforeItemId, String caption, Boolean beginGroup, Boolean shared)
            : base(ribbonControlManager, itemId, beforeItemId, caption, beginGroup, shared)
        {
        }

        /// <summary>
        /// Builds a caption-style bar item whose editor is a progress bar that cannot take focus or
        /// be edited. The casts in ProgressBar and RealBarEditItem depend on exactly this pair of
        /// types being returned.
        /// </summary>
        protected override BarItem GetRealBarItem(String caption)
        {
            var repositoryItem = new RepositoryItemProgressBar()
            {
                Name = "ProgressBar",
                AllowFocused = false,
                ReadOnly = true
            };

            // CanOpenEdit false and AutoHideEdit false keep the bar always drawn but never open
            // for input. It starts 5 high until ProgressBarHeight changes it.
            var barEditItem = new BarEditItem()
            {
                CanOpenEdit = false,
                Name = ItemId.ToString(),
                Caption = caption,
                PaintStyle = BarItemPaintStyle.Caption,
                EditHeight = 5,
                AutoHideEdit = false,
                Edit = repositoryItem
            };

            barEditItem.ItemClick += BarEditItem_ItemClick;
            barEditItem.ItemDoubleClick += BarEditItem_ItemDoubleClick;
            // The id comes from the status bar's item count minus one, so with a count of 3 the
            // item gets id 2.
            barEditItem.Id = ControlManager.StatusBar.Count - 1;

            return barEditItem;
        }

        /// <summary>
        /// Forwards to the base section's double-click handling, passing this section rather than
        /// the bar item as sender; the click handler below does the same for single clicks.
        /// </summary>
        private void BarEditItem_ItemDoubleClick(Object sender, ItemClickEventArgs e)
        {
            base.BarItemDoubleClick(this, new EventArgs());
        }

        private RepositoryItemProgressBar ProgressBar
        {
            get
            {
                return (RepositoryItemProgressBar)RealBarEditItem.Edit;
            }
        }

        private BarEditItem RealBarEditItem
        {
            get
            {
                return (BarEditItem)RealBarItem;
            }
        }

        private void BarEditItem_ItemClick(Object sender, ItemClickEventArgs e)
        {
            base.BarItemClick(this, new EventArgs());
        }

        #region IProgresBarSection
        public Boolean NoBorder
        {
            get
            {
                return RealBarEditItem.Border == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            }
            set
            {
                // Turning NoBorder off always sets a simple border, not the item's earlier style,
                // so the getter reports false for every style except NoBorder.
                RealBarEditItem.Border = value ? DevExpress.XtraEditors.Controls.BorderStyles.NoBorder : DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                RealBarEditItem.Refresh();
            }
        }
        public Int32 ProgressBarHeight
        {
            get
            {
                return RealBarEditItem.EditHeight;
            }
            set
            {
                // Automatic height is switched off first so that the editor keeps the height given
                // here.
                ProgressBar.AutoHeight = false;
                RealBarEditItem.AutoHideEdit = false;
                RealBarEditItem.EditHeight = value;
            }
        }
        public Boolean AutoFill
        {
            get
            {
                return RealBarEditItem.AutoFillWidth;
            }
            set
            {
                RealBarEditItem.AutoFillWidth = value;
                RealBarEditItem.Refresh();
            }
        }
        public Int32 MinValue
        {
            get
            {
                return ProgressBar.Minimum;
            }
            set
            {
                ProgressBar.Minimum = value;
                RealBarEditItem.Refresh();
            }
        }
        public Int32 MaxValue
        {
            get
            {
                return ProgressBar.Maximum;
            }
            set
            {
                ProgressBar.Maximum = value;
                RealBarEditItem.Refresh();
            }
        }
        public Int32 Position
        {
            get
            {
                // EditValue goes through Converter.ToInt32(object); it holds
                // whatever the setter last stored.
                return Converter.ToInt32((Object)RealBarEditItem.EditValue);
            }
            set
            {
                RealBarEditItem.EditValue = value;
                // Control.Update makes the window holding the ribbon paint pending changes at
                // once, so the new position shows without waiting for the message loop.
                ControlManager.RibbonControl.Parent.Update();
                RealBarEditItem.Refresh();
            }
        }
        public Boolean IsSolid
        {
            get
            {
                return ProgressBar.ProgressViewStyle == DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            }
            set
            {
                // False selects the broken style, so IsSolid reads true only for the solid style.
                ProgressBar.ProgressViewStyle = value ? DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid : DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
                RealBarEditItem.Refresh();
            }
        }
        public Boolean ShowPercent
        {
            get
            {
                return ProgressBar.ShowTitle;
            }
            set
            {
                // The percent display is the editor's title text, switched on or off here.
                ProgressBar.ShowTitle = value;
                RealBarEditItem.Refresh();
            }
        }
        #endregion
    }
}
