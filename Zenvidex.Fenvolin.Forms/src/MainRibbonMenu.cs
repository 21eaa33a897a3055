/*
 * Provides two ribbon building blocks for plug-ins. MainRibbonMenu is a command whose bar item is
 * a BarSubItem, and it fills in BaseRibbonCommand's hooks so that other registered commands can be
 * linked into, looked up in and removed from its drop-down. MainRibbonPage creates a DevExpress
 * RibbonPage when it is constructed and places it in its MainRibbonPages owner's RealPages, either
 * before a named page or at the end. It then exposes the page's caption, key tip, visibility and a
 * MainRibbonPageGroups collection for adding groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal class MainRibbonMenu : BaseRibbonCommand, IPlugInRibbonMenuCommand
    {
        internal MainRibbonMenu(Guid itemId, RibbonControlManager ribbonControlManager, string name, bool global)
            : base(itemId, ribbonControlManager, name, global)
        {
        }

        /// <summary>
        /// Supplies the BarSubItem that becomes RealBarItem; every other member casts RealBarItem
        /// back to BarSubItem and relies on this.
        /// </summary>
        protected override BarItem CreateBarItem()
        {
            return new BarSubItem();
        }

        /// <summary>
        /// Finds the link whose Item is the registered command's bar item. It returns null for an
        /// unknown id or for a command that is not linked into this sub-menu.
        /// </summary>
        protected override BarItemLink GetItemLink(Guid itemId)
        {
            BaseRibbonCommand ribbonCommand = (BaseRibbonCommand)RibbonControlManager.RibbonCommands[itemId];
            if (ribbonCommand == null)
            {
                return null;
            }

            foreach (BarItemLink barItemLink in ((BarSubItem)RealBarItem).ItemLinks)
            {
                if (barItemLink.Item == ribbonCommand.RealBarItem)
                {
                    return barItemLink;
                }
            }

            return null;
        }

        /// <summary>
        /// Does no range check, so it throws for a bad index; the int indexer validates the index
        /// before calling it.
        /// </summary>
        protected override BarItem GetSubItem(int index)
        {
            return ((BarSubItem)RealBarItem).ItemLinks[index].Item;
        }

        /// <summary>
        /// Throws ToolBarException for an unregistered command. An empty or absent before-id
        /// appends the item, so with links [A, B], adding C before a missing X gives [A, B, C].
        /// </summary>
        public override void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup)
        {
            BaseRibbonCommand ribbonCommand = (BaseRibbonCommand)RibbonControlManager.RibbonCommands[itemId];
            if (ribbonCommand == null)
            {
                throw new ToolBarException(this, string.Format((string)(Translate)"禁止对不存在的工具栏进行操作!({0})", itemId));
            }

            BarItemLink beforeBarItemLink = null;
            if (beforeItemId != Guid.Empty)
            {
                beforeBarItemLink = GetItemLink(beforeItemId);
            }

            BarItemLink barItemLink = beforeBarItemLink != null ?
                ((BarSubItem)RealBarItem).ItemLinks.Insert(beforeBarItemLink, ribbonCommand.RealBarItem) :
                ((BarSubItem)RealBarItem).ItemLinks.Add(ribbonCommand.RealBarItem);
            if (barItemLink != null)
            {
                barItemLink.BeginGroup = beginGroup;
            }
        }

        public override IPlugInRibbonCommand this[int index]
        {
            get
            {
                if (index < 0 || index >= ((BarSubItem)RealBarItem).ItemLinks.Count)
                {
                    return null;
                }

                BarItem barItem = GetSubItem(index);
                return RibbonControlManager.RibbonCommands[barItem.Name];
            }
        }

        public override void RemoveCommand(Guid itemId)
        {
            BarItemLink barItemLink = GetItemLink(itemId);
            if (barItemLink != null)
            {
                ((BarSubItem)RealBarItem).ItemLinks.Remove(barItemLink);
            }
        }

        /// <summary>
        /// Removes every link from the sub-menu; the linked commands stay in RibbonCommands and can
        /// be added again.
        /// </summary>
        public override void ClearCommands()
        {
            ((BarSubItem)RealBarItem).ItemLinks.Clear();
        }

        public override int Count { get => ((BarSubItem)RealBarItem).ItemLinks.Count; }
    }

    /// <summary>
    /// Each page's identity is its Guid. That value is stored in _itemId and also written to
    /// RibbonPage.Name as a string, and HashCode returns the same string.
    /// </summary>
    internal class MainRibbonPage : IPlugInRibbonPage, Tools.IObjectListItem
    {
        private readonly MainRibbonPages _pages;
        private readonly MainRibbonPageGroups _groups;
        private readonly RibbonPage _realRibbonPage;
        private Guid _itemId;

        /// <summary>
        /// Constructs the page and places it immediately. The caption is always translated at
        /// creation. If the before-page exists in the collection, the new page is inserted at that
        /// page's index in RealPages; otherwise it is appended. For example, with pages [P1, P2],
        /// inserting before P2 finds index 1 and gives [P1, new, P2].
        /// </summary>
        internal MainRibbonPage(MainRibbonPages pages, Guid itemId, Guid beforeItemId, string name)
        {
            _pages = pages;
            _realRibbonPage = new RibbonPage
            {
                Name = itemId.ToString(),
                KeyTip = ""
            };

            SetCaption(name, true);
            if (beforeItemId != Guid.Empty && _pages.Contains(beforeItemId))
            {
                int index = _pages.RealPages.IndexOf(((MainRibbonPage)_pages[beforeItemId]).RealPage);
                _pages.RealPages.Insert(index, _realRibbonPage);
            }
            else
            {
                _pages.RealPages.Add(_realRibbonPage);
            }

            // The groups collection is created last and receives this page, so it can reach
            // RealGroups and RibbonControlManager through it.
            _itemId = itemId;
            _groups = new MainRibbonPageGroups(this);
        }

        internal RibbonPage RealPage
        {
            get => _realRibbonPage;
        }

        internal RibbonPageGroupCollection RealGroups
        {
            get => _realRibbonPage.Groups;
        }

        internal RibbonControlManager RibbonControlManager
        {
            get => _pages.RibbonControlManager;
        }

        /// <summary>
        /// The translate flag passes the caption through the Translate conversion; the Caption
        /// setter below never translates.
        /// </summary>
        public void SetCaption(string caption, bool translate)
        {
            if (translate)
            {
                _realRibbonPage.Text = (string)(Translate)caption;
            }
            else
            {
                _realRibbonPage.Text = caption;
            }
        }

        public IPlugInRibbonPageGroups Groups { get => _groups; }

        public string KeyTip
        {
            get => _realRibbonPage.KeyTip;
            set => _realRibbonPage.KeyTip = value;
        }

        public string Caption
        {
            get => _realRibbonPage.Text;
            set => _realRibbonPage.Text = value;
        }

        public Guid ItemId
        {
            get => _itemId;
        }

        public bool Visible
        {
            get => _realRibbonPage.Visible;
            set => _realRibbonPage.Visible = value;
        }

        public string HashCode
        {
            get => _itemId.ToString();
        }
    }
}
