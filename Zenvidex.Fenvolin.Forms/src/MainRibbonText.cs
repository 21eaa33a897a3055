/*
 * Turns a ribbon command into a static text label backed by a BarStaticItem. It cannot hold child
 * commands: adding throws, removing and clearing do nothing, and it reports zero children. Its
 * extra properties read and write the label's appearance colours and border directly on the real
 * bar item.
 */
using System;
using System.Drawing;
using DevExpress.XtraBars;
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraEditors.Controls;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class MainRibbonText : BaseRibbonCommand, IPlugInRibbonTextCommand
    {
        internal MainRibbonText(Guid itemId, RibbonControlManager ribbonControlManager, String name, Boolean global)
            : base(itemId, ribbonControlManager, name, global)
        { }

        /// <summary>
        /// The base class calls this to create the real bar item. The colour and border properties
        /// below cast RealBarItem to BarStaticItem, and they rely on this type.
        /// </summary>
        protected override BarItem CreateBarItem() { return new BarStaticItem(); }

        /// <summary>
        /// There are no links, so child lookups always come back empty.
        /// </summary>
        protected override BarItemLink GetItemLink(Guid itemId) { return null; }

        protected override BarItem GetSubItem(Int32 index) { return null; }

        /// <summary>
        /// Adding a child always throws NotSupportedException, whatever the arguments are.
        /// </summary>
        public override void AddCommand(Guid itemId, Guid beforeItemId, Boolean beginGroup)
        {
            throw new NotSupportedException("该命令不支持AddCommad操作！");
        }

        /// <summary>
        /// This is a silent no-op, so callers can remove from any command without checking its
        /// type.
        /// </summary>
        public override void RemoveCommand(Guid itemId)
        {
        }

        public override void ClearCommands()
        {
        }

        public override int Count { get { return 0; } }

        public override IPlugInRibbonCommand this[int index]
        {
            get
            {
                return null;
            }
        }

        public Color BackColor
        {
            get { return ((BarStaticItem)RealBarItem).Appearance.BackColor; }
            set { ((BarStaticItem)RealBarItem).Appearance.BackColor = value; }
        }

        public Color TextColor
        {
            get { return ((BarStaticItem)RealBarItem).Appearance.ForeColor; }
            set { ((BarStaticItem)RealBarItem).Appearance.ForeColor = value; }
        }

        /// <summary>
        /// Maps a single flag onto two border styles. Setting false gives Simple, so any other
        /// border style read back returns false.
        /// </summary>
        public bool NoBorder
        {
            get { return ((BarStaticItem)RealBarItem).Border == BorderStyles.NoBorder; }
            set { ((BarStaticItem)RealBarItem).Border = value ? BorderStyles.NoBorder : BorderStyles.Simple; }
        }
    }
}
