/*
 * Base for ribbon commands that plug-ins drive: it creates a DevExpress bar item through the
 * abstract CreateBarItem, registers it in the ribbon and binds it to an Action. That Action holds
 * the caption, tooltip, enabled, visible, shortcut and tag state and raises the execute and update
 * events. Bar item click, double-click and press events are folded into one EventHandler event
 * tagged with the event type. Derived classes decide how child commands are added, removed,
 * counted and found by link, and the string overloads here parse Guids and forward to them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Base.Common;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
	public abstract class BaseRibbonCommand : IPlugInRibbonCommand, IObjectListItem
	{
		/// <summary>
		/// The bar item's Name and Tag carry the Guid, and the action gets the same Tag. The
		/// caption is set last, after the bar item has been added to the action, so the translated
		/// name goes through the action.
		/// </summary>
		internal BaseRibbonCommand(Guid itemId, RibbonControlManager ribbonControlManager, string name, bool global)
		{
			this._itemId = itemId;
			this._ribbonControlManager = ribbonControlManager;

			this._barItem = this.CreateBarItem();
			this._ribbonControlManager.RibbonControl.Items.Add(this._barItem);
			this._barItem.Name = this._itemId.ToString();
			this._barItem.Tag = this._itemId;
			this._barItem.ItemClick += BarButtonItem_ItemClick;
			this._barItem.ItemDoubleClick += BarButtonItem_ItemDoubleClick;
			this._barItem.ItemPress += BarButtonItem_ItemPress;

			this._action = new Action(this._ribbonControlManager.ActionList, this._itemId, global);
			this._action.Tag = this._barItem.Tag;
			this._action.Text = this._barItem.Caption;
			this._action.AddControl(this._barItem);
			this._barItem.Category = this._ribbonControlManager.CommandCategory;

			this.SetCaption(name, true);
		}

		protected abstract DevExpress.XtraBars.BarItem CreateBarItem();

		protected Action Action
		{
			get { return this._action; }
		}

		public abstract void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup);

		public abstract void RemoveCommand(Guid itemId);

		/// <summary>
		/// True when the derived GetItemLink finds a link for the id, false otherwise.
		/// </summary>
		internal bool ContainsCommand(Guid itemId)
		{
			if (this.GetItemLink(itemId) != null)
			{
				return true;
			}
			return false;
		}

		public abstract void ClearCommands();

		public abstract int Count { get; }

		public abstract IPlugInRibbonCommand this[int index] { get; }

		protected abstract DevExpress.XtraBars.BarItemLink GetItemLink(Guid itemID);

		internal RibbonControlManager RibbonControlManager
		{
			get { return this._ribbonControlManager; }
		}

		protected internal DevExpress.XtraBars.BarItem RealBarItem
		{
			get { return this._barItem; }
		}

		/// <summary>
		/// The three handlers share one pattern: each raises EventHandler with this command as
		/// sender and the matching BarCommandEventType, and does nothing when there is no
		/// subscriber.
		/// </summary>
		private void BarButtonItem_ItemPress(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (this._eventHandler != null)
			{
				this._eventHandler(this, new BarCommandEventArgsCode(BarCommandEventType.Press));
			}
		}

		private void BarButtonItem_ItemDoubleClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (this._eventHandler != null)
			{
				this._eventHandler(this, new BarCommandEventArgsCode(BarCommandEventType.DoubleClick));
			}
		}

		private void BarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (this._eventHandler != null)
			{
				this._eventHandler(this, new BarCommandEventArgsCode(BarCommandEventType.Click));
			}
		}

		public Guid ItemId
		{
			get
			{
				return this._itemId;
			}
		}

		private Guid _itemId;

		/// <summary>
		/// The getter reads the bar item's caption, while the setter writes the translated text to
		/// the action, which was given the bar item through AddControl.
		/// </summary>
		public string Caption
		{
			get
			{
				return this._barItem.Caption;
			}
			set
			{
				this.SetCaption(value, true);
			}
		}

		public string ToolTip
		{
			get
			{
				return this._action.ToolTipText;
			}
			set
			{
				this.SetToolTip(value, true);
			}
		}

		/// <summary>
		/// With translate true the text passes through the Translate conversions before reaching
		/// the action; with false it is stored exactly as given.
		/// </summary>
		public void SetCaption(string caption, bool translate)
		{
			if (translate)
			{
				this._action.Text = (string)(Translate)caption;
			}
			else
			{
				this._action.Text = caption;
			}
		}

		public void SetToolTip(string tooltip, bool translate)
		{
			if (translate)
			{
				this._action.ToolTipText = (string)(Translate)tooltip;
			}
			else
			{
				this._action.ToolTipText = tooltip;
			}
		}
		
		public Image IconGlyph
		{
			get
			{
				return this._barItem.ImageOptions.Image;
			}
			set
			{
				this._barItem.ImageOptions.Image = value;
			}
		}

		public Image LargeIconGlyph
		{
			get
			{
				return this._barItem.ImageOptions.LargeImage;
			}
			set
			{
				this._barItem.ImageOptions.LargeImage = value;
			}
		}

		public ISvgImage SvgImage {
			get
			{
				return SvgImageExtensions.ToISvgImage(this._barItem.ImageOptions.SvgImage);
			}
			set
			{
				this._barItem.ImageOptions.SvgImage = SvgImageExtensions.ToSvgImage(value);
			}
		}

		public event EventHandler<ActionExecuteEventArgs> ActionExecute
		{
			add
			{
				this._action.ActionExecute += value;
			}
			remove
			{
				this._action.ActionExecute -= value;
			}
		}

		public event EventHandler<ActionUpdateEventArgs> ActionUpdate
		{
			add
			{
				this._action.ActionUpdate += value;
			}
			remove
			{
				this._action.ActionUpdate -= value;
			}
		}

		/// <summary>
		/// A plain cast both ways, so BarCommandPaintStyle members must share numeric values with
		/// DevExpress BarItemPaintStyle.
		/// </summary>
		public BarCommandPaintStyle PaintStyle
		{
			get
			{
				return (BarCommandPaintStyle)this._barItem.PaintStyle;
			}
			set
			{
				this._barItem.PaintStyle = (DevExpress.XtraBars.BarItemPaintStyle)value;
			}
		}

		/// <summary>
		/// These overloads parse the string ids with the Guid constructor, which throws on null or
		/// malformed text before the abstract overload is reached.
		/// </summary>
		public void AddCommand(Guid itemId, string beforeItemId, bool beginGroup)
		{
			this.AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
		}

		public void AddCommand(string itemId, Guid beforeItemId, bool beginGroup)
		{
			this.AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
		}

		public void AddCommand(string itemId, string beforeItemId, bool beginGroup)
		{
			this.AddCommand(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), beginGroup);
		}

		public void RemoveCommand(string itemId)
		{
			this.RemoveCommand(MainRibbonCommands.ToId(itemId));
		}

		public object Tag
		{
			get
			{
				return this._action.Tag;
			}
			set
			{
				this._action.Tag = value;
			}
		}

		/// <summary>
		/// Returns null unless this command holds a link for the id; a found id is then resolved
		/// through the manager's RibbonCommands list, not through the link.
		/// </summary>
		public IPlugInRibbonCommand this[Guid itemId]
		{
			get
			{
				DevExpress.XtraBars.BarItemLink barItemLink = this.GetItemLink(itemId);
				if (barItemLink == null)
				{
					return null;
				}
				else
				{
					return this._ribbonControlManager.RibbonCommands[itemId];
				}
			}
		}

		public IPlugInRibbonCommand this[string itemId]
		{
			get
			{
				return this[MainRibbonCommands.ToId(itemId)];
			}
		}

		public bool Enabled
		{
			get
			{
				return this._action.Enabled;
			}
			set
			{
				this._action.Enabled = value;
			}
		}

		public System.Windows.Forms.Shortcut Shortcut
		{
			get
			{
				return this._action.Shortcut;
			}
			set
			{
				this._action.Shortcut = value;
			}
		}

		public bool Visible
		{
			get
			{
				return this._action.Visible;
			}
			set
			{
				this._action.Visible = value;
			}
		}

		/// <summary>
		/// Set once from the constructor's global argument, with no setter.
		/// </summary>
		public bool Global
		{
			get
			{
				return this._action.IsGlobal;
			}
		}

		private readonly DevExpress.XtraBars.BarItem _barItem;

		private readonly RibbonControlManager _ribbonControlManager;

		private readonly Action _action;

		public void Execute()
		{
			this._action.Execute();
		}

		private event EventHandler<Zenvidex.Fenvolin.Base.BarCommandEventArgs> _eventHandler;

		/// <summary>
		/// Removing before adding keeps a handler attached at most once.
		/// </summary>
		public event EventHandler<Zenvidex.Fenvolin.Base.BarCommandEventArgs> EventHandler
		{
			add
			{
				this._eventHandler -= value;
				this._eventHandler += value;
			}
			remove
			{
				this._eventHandler -= value;
			}
		}

		/// <summary>
		/// The item id as a string, used as this command's key.
		/// </summary>
		public string HashCode
		{
			get
			{
				return this._itemId.ToString();
			}
		}

		protected abstract DevExpress.XtraBars.BarItem GetSubItem(int index);
	}
}
