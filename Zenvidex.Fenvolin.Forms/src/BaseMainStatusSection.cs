/*
 * Wraps one DevExpress bar item as a status bar section of the main ribbon window, exposing its
 * caption, tooltip, colours, image, width, visibility, alignment and group start as plain
 * properties. A derived class supplies the concrete bar item through GetRealBarItem, and the
 * constructor registers that item with the ribbon and links it onto the status bar. Click and
 * double-click reach subscribers only when bar events are forwarded into BarItemClick and
 * BarItemDoubleClick. The Guid item id is fixed at construction and also serves as the list key.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
	internal abstract class BaseMainStatusSection : IStatusSection, IObjectListItem
	{
		/// <summary>
		/// The fields are assigned before GetRealBarItem because that override runs from this base
		/// constructor, before any derived constructor body. The item must be in the ribbon's Items
		/// before a status bar link is made for it.
		/// </summary>
		internal BaseMainStatusSection(RibbonControlManager ribbonControlManager, Guid itemId, Guid beforeItemId, string caption, bool beginGroup, bool shared)
		{
			this.m_shared = shared;
			this.m_ribbonControlManager = ribbonControlManager;
			this.m_itemId = itemId;
			this.m_barItem = this.GetRealBarItem(caption);
			this.ControlManager.RibbonControl.Items.Add(this.RealBarItem);
			this.PutOnStatusBar(this.RealBarItem, beforeItemId, beginGroup);
			this._clickHandler = null;
			this._doubleClickHandler = null;
		}

		private readonly RibbonControlManager m_ribbonControlManager;

		private readonly DevExpress.XtraBars.BarItem m_barItem;

		private readonly Guid m_itemId;

		internal RibbonControlManager ControlManager
		{
			get { return this.m_ribbonControlManager; }
		}

		internal DevExpress.XtraBars.BarItem RealBarItem
		{
			get { return this.m_barItem; }
		}

		/// <summary>
		/// Relays a bar click to ItemClick subscribers and does nothing when none are attached.
		/// </summary>
		internal void BarItemClick(object sender, EventArgs e)
		{
			if (this._clickHandler != null)
			{
				this._clickHandler(sender, e);
			}
		}

		internal void BarItemDoubleClick(object sender, EventArgs e)
		{
			if (this._doubleClickHandler != null)
			{
				this._doubleClickHandler(sender, e);
			}
		}

		protected abstract DevExpress.XtraBars.BarItem GetRealBarItem(string caption);

		/// <summary>
		/// With Guid.Empty, or an id that has no link on the status bar, the item is appended at
		/// the end; otherwise it is inserted at the position of that existing link.
		/// </summary>
		protected void PutOnStatusBar(DevExpress.XtraBars.BarItem barItem, Guid beforeItemId, bool beginGroup)
		{
			DevExpress.XtraBars.BarItemLink barItemLink = null;
			if (beforeItemId != Guid.Empty)
			{
				barItemLink = this.ControlManager.StatusBar.GetItemLink(beforeItemId);
			}
			if (barItemLink == null)
			{
				this.ControlManager.StatusBar.RealRibbonStatusBar.ItemLinks.Add(barItem).BeginGroup = beginGroup;
				return;
			}
			this.ControlManager.StatusBar.RealRibbonStatusBar.ItemLinks.Insert(barItemLink, barItem).BeginGroup = beginGroup;
		}

		public int Width
		{
			get
			{
				return this.RealBarItem.Width;
			}
			set
			{
				this.RealBarItem.Width = value;
			}
		}

		public string Caption
		{
			get
			{
				return this.RealBarItem.Caption;
			}
			set
			{
				this.RealBarItem.SetCaption(value);
			}
		}

		public string Tooltip
		{
			get
			{
				return this.RealBarItem.GetSuperTip();
			}
			set
			{
				this.RealBarItem.SetSuperTip(value);
			}
		}

		/// <summary>
		/// Only BarItemVisibility.Always reads as visible, so any other visibility state reports
		/// false, and setting false always uses Never.
		/// </summary>
		public bool Visible
		{
			get
			{
				return this.RealBarItem.Visibility == BarItemVisibility.Always;
			}
			set
			{
				if (value)
				{
					this.RealBarItem.Visibility = BarItemVisibility.Always;
				}
				else
				{
					this.RealBarItem.Visibility = BarItemVisibility.Never;
				}
			}
		}

		public Color BackColor
		{
			get
			{
				return this.RealBarItem.Appearance.BackColor;
			}
			set
			{
				this.RealBarItem.Appearance.BackColor = value;
			}
		}

		public Color TextColor
		{
			get
			{
				return this.RealBarItem.Appearance.ForeColor;
			}
			set
			{
				this.RealBarItem.Appearance.ForeColor = value;
			}
		}

		/// <summary>
		/// Default becomes Left, Left becomes Default and Right stays Right, and any other bar
		/// alignment throws NotSupportedException. ToBarItemLinkAlignment is the exact inverse, so
		/// a value written through Alignment reads back unchanged: Default is stored as Left and
		/// read back as Default.
		/// </summary>
		internal static Zenvidex.Fenvolin.Base.Alignment ToAlignment(DevExpress.XtraBars.BarItemLinkAlignment alignment)
		{
			switch (alignment)
			{
				case DevExpress.XtraBars.BarItemLinkAlignment.Default:
					return Zenvidex.Fenvolin.Base.Alignment.Left;
				case DevExpress.XtraBars.BarItemLinkAlignment.Left:
					return Zenvidex.Fenvolin.Base.Alignment.Default;
				case DevExpress.XtraBars.BarItemLinkAlignment.Right:
					return Zenvidex.Fenvolin.Base.Alignment.Right;
				default:
					throw new NotSupportedException();
			}
		}

		internal static DevExpress.XtraBars.BarItemLinkAlignment ToBarItemLinkAlignment(Zenvidex.Fenvolin.Base.Alignment alignment)
		{
			switch (alignment)
			{
				case Zenvidex.Fenvolin.Base.Alignment.Left:
					return DevExpress.XtraBars.BarItemLinkAlignment.Default;
				case Zenvidex.Fenvolin.Base.Alignment.Default:
					return DevExpress.XtraBars.BarItemLinkAlignment.Left;
				case Zenvidex.Fenvolin.Base.Alignment.Right:
					return DevExpress.XtraBars.BarItemLinkAlignment.Right;
				default:
					throw new NotSupportedException();
			}
		}

		public Zenvidex.Fenvolin.Base.Alignment Alignment
		{
			get
			{
				return BaseMainStatusSection.ToAlignment(this.RealBarItem.Alignment);
			}
			set
			{
				this.RealBarItem.Alignment = BaseMainStatusSection.ToBarItemLinkAlignment(value);
			}
		}

		public Image Image
		{
			get
			{
				return this.RealBarItem.Glyph;
			}
			set
			{
				this.RealBarItem.Glyph = value;
			}
		}

		public Guid ItemId
		{
			get { return this.m_itemId; }
		}

		private bool m_shared;

		public bool Shared
		{
			get { return this.m_shared; }
			set { this.m_shared = value; }
		}

		private event EventHandler _clickHandler;

		/// <summary>
		/// Removing before adding keeps a handler attached at most once, so subscribing the same
		/// delegate twice still gives one call per click.
		/// </summary>
		public event EventHandler ItemClick
		{
			add
			{
				this._clickHandler -= value;
				this._clickHandler += value;
			}
			remove
			{
				this._clickHandler -= value;
			}
		}

		private event EventHandler _doubleClickHandler;

		public event EventHandler ItemDoubleClick
		{
			add
			{
				this._doubleClickHandler -= value;
				this._doubleClickHandler += value;
			}
			remove
			{
				this._doubleClickHandler -= value;
			}
		}

		/// <summary>
		/// Looks up the status bar link by this section's item id; when no link is found the getter
		/// reports false and the setter changes nothing.
		/// </summary>
		public bool BeginGroup
		{
			get
			{
				DevExpress.XtraBars.BarItemLink itemLink = this.ControlManager.StatusBar.GetItemLink(this.ItemId);
				if (itemLink != null)
				{
					return itemLink.BeginGroup;
				}
				else
				{
					return false;
				}
			}
			set
			{
				DevExpress.XtraBars.BarItemLink itemLink = this.ControlManager.StatusBar.GetItemLink(this.ItemId);
				if (itemLink != null)
				{
					itemLink.BeginGroup = value;
				}
			}
		}

		/// <summary>
		/// The item id as a string, so two sections with the same Guid share one key.
		/// </summary>
		public string HashCode
		{
			get
			{
				return this.ItemId.ToString();
			}
		}
	}
}
