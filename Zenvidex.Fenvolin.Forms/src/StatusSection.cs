/*
 * Wraps one section of the main status bar. The section is backed either by a borderless,
 * zero-width static item used as a separator, or by an edit item that shows a caption, an image,
 * colours or a progress bar. The constructor decides which backing item exists, and every property
 * branches on IsSeparator, which is true exactly when the static item is present. The display
 * flags feed SetPaintStyle. Progress settings live on a repository item that is created on demand.
 * Group and visibility settings go through the item's link on the main status bar. Clicks on the
 * edit item are re-raised with the section as sender.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	internal class StatusSection : BaseToolItem, IStatusSection
	{
		/// <summary>
		/// Supplies the BarManager that owns the backing item and the main status bar that is
		/// searched for the item's link.
		/// </summary>
		private PlugInBarManager _commandManager;
		/// <summary>
		/// Exactly one of this field and _barStaticItem is non-null after construction, and
		/// IsSeparator and Remove rely on that.
		/// </summary>
		private BarEditItem _barEditItem;
		private BarStaticItem _barStaticItem;
		/// <summary>
		/// Null whenever the section is not in progress-bar mode, and every progress-related
		/// property tests it before use.
		/// </summary>
		private RepositoryItemProgressBar _repositoryItemProgressBar;
		/// <summary>
		/// These two flags are kept here because SetPaintStyle derives the style from both of them
		/// together, not from either PaintStyle value alone.
		/// </summary>
		private bool _useCaption;
		private bool _useImage;

		internal StatusSection(IBaseToolList ownerList, Guid itemId, PlugInBarManager commandManager, bool shared, bool isSeparator)
			: base(ownerList, itemId)
		{
			this._commandManager = commandManager;

			if (isSeparator)
			{
				this._barEditItem = null;
				this._useCaption = false;
				this._useImage = false;
				// A separator gets no click handlers, so ItemClick and ItemDoubleClick never fire
				// for it.
				this._barStaticItem = new BarStaticItem();
				this._barStaticItem.Manager = this._commandManager.BarManager;
				this._barStaticItem.PaintStyle = BarItemPaintStyle.Caption;
				this._barStaticItem.AutoSize = BarStaticItemSize.None;
				this._barStaticItem.Width = 0;
				this._barStaticItem.Border = BorderStyles.NoBorder;
			}
			else
			{
				this._barStaticItem = null;
				// _barStaticItem is already null here, so the property setters below pass
				// CheckNotSeparator.
				this._barEditItem = new BarEditItem(this._commandManager.BarManager);
				this._barEditItem.PaintStyle = BarItemPaintStyle.Caption;
				this._barEditItem.CanOpenEdit = false;
				this._barEditItem.ItemClick += new ItemClickEventHandler(_barEditItem_ItemClick);
				this._barEditItem.ItemDoubleClick += new ItemClickEventHandler(_barEditItem_ItemDoubleClick);
				// Order matters here. With the image on and the caption still off, SetPaintStyle
				// first picks CaptionInMenu, and turning the caption on then gives CaptionGlyph.
				// UseProgressBar = false clears any editor, so the item starts as a plain caption.
				this.UseImage = true;
				this.UseCaption = true;
				this.UseProgressBar = false;
				this.NoBorder = false;
				this.AutoFill = false;
			}

			this.Shared = shared;
		}

		/// <summary>
		/// Both handlers re-raise with the section as sender and EventArgs.Empty, so subscribers
		/// never see the DevExpress item or its link.
		/// </summary>
		private void _barEditItem_ItemDoubleClick(object sender, ItemClickEventArgs e)
		{
			if (this.ItemDoubleClick != null)
				this.ItemDoubleClick(this, EventArgs.Empty);
		}

		private void _barEditItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.ItemClick != null)
				this.ItemClick(this, EventArgs.Empty);
		}

		#region "任务栏项触发事件"

		public event EventHandler ItemClick;
		public event EventHandler ItemDoubleClick;

		#endregion

		/// <summary>
		/// Every setter that touches the edit item calls this guard. On a separator it throws
		/// NotSupportedException instead of dereferencing the null edit item.
		/// </summary>
		public void CheckNotSeparator()
		{
			if (this.IsSeparator)
				throw new NotSupportedException();
		}

		internal override void Remove()
		{
			// Only the backing item that exists is removed from the manager, and this happens
			// before the base removal runs.
			if (this._barEditItem != null)
				this._commandManager.BarManager.Items.Remove(this._barEditItem);
			else
				this._commandManager.BarManager.Items.Remove(this._barStaticItem);

			base.Remove();
		}

		/// <summary>
		/// Maps the two flags to a paint style. Both flags on gives CaptionGlyph, the image alone
		/// gives CaptionInMenu, and the caption alone gives Caption. With both off, the style is
		/// left as it was.
		/// </summary>
		private void SetPaintStyle()
		{
			if (this._useImage && this._useCaption)
			{
				this._barEditItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
				return;
			}
			else if (this._useImage)
			{
				this._barEditItem.PaintStyle = BarItemPaintStyle.CaptionInMenu;
				return;
			}
			else if (this._useCaption)
				this._barEditItem.PaintStyle = BarItemPaintStyle.Caption;

			this._barEditItem.Refresh();
		}

		#region IToolItem 成员

		/// <summary>
		///		获取可用于在菜单和工具栏中加入的子命令点。
		/// </summary>
		internal BarItem BarItem
		{
			get
			{
				// Returns whichever backing item exists, so callers can place the section in bar
				// links without checking its kind.
				return this.IsSeparator ? (BarItem)this._barStaticItem : (BarItem)this._barEditItem;
			}
		}

		/// <summary>
		///		指示某一命令点是否是共享的命令点。即它是否是插件所需的，或者它是否是被多个
		///		插件所公用的命令点。
		/// </summary>
		public bool Shared { get; set; }

		/// <summary>
		///		获取命令点对应的菜单或工具栏项所使用的连接。
		/// </summary>
		private BarItemLink GetItemLink()
		{
			BarItemLink itemLink = null;
			// Scans the main status bar's links in order. It returns null when the item has not
			// been linked there; BeginGroup and Visible then read false and ignore their setters.
			foreach (BarItemLink l in this._commandManager.MainStatusBar.ToolBar.ItemLinks)
			{
				if (l.Item == this._barEditItem || l.Item == this._barStaticItem)
				{
					itemLink = l;
					break;
				}
			}
			return itemLink;
		}

		/// <summary>
		///		获取或设置命令点的宽度。
		/// </summary>
		public int Width
		{
			get
			{
				return this.IsSeparator ? this._barStaticItem.Width : this._barEditItem.Width;
			}
			set
			{
				// Reads through the getter, so the same comparison works for both backing items
				// and an unchanged width causes no assignment.
				if (this.Width == value)
					return;

				if (this.IsSeparator)
					this._barStaticItem.Width = value;
				else
					this._barEditItem.Width = value;
			}
		}

		/// <summary>
		///		获取或设置命令点的高度。该属性只对进度条起作用。
		/// </summary>
		public int Height
		{
			get
			{
				// A separator reports the height of its rendered size, while an edit item reports
				// EditHeight, which is the only value the setter changes.
				return this.IsSeparator ? this._barStaticItem.Size.Height : this._barEditItem.EditHeight;
			}
			set
			{
				this.CheckNotSeparator();

				if (this._barEditItem.EditHeight != value)
					this._barEditItem.EditHeight = value;
			}
		}

		/// <summary>
		///		获取或设置一个值，指示命令点是否有边框。
		/// </summary>
		public bool NoBorder
		{
			get
			{
				// A separator always reads as borderless, even though the setter rejects
				// separators.
				return this.IsSeparator ? true : (this._barEditItem.Border == BorderStyles.NoBorder);
			}
			set
			{
				this.CheckNotSeparator();

				this._barEditItem.Border = value ? BorderStyles.NoBorder : BorderStyles.Simple;
				this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取或设置命令点的对齐方式。
		/// </summary>
		public Alignment Alignment
		{
			get
			{
				// BaseMainStatusSection converts between the shell's Alignment and the DevExpress
				// link alignment in both directions.
				return this.IsSeparator ? BaseMainStatusSection.ToAlignment(this._barStaticItem.Alignment) : BaseMainStatusSection.ToAlignment(this._barEditItem.Alignment);
			}
			set
			{
				if (this.IsSeparator)
				{
					this._barStaticItem.Alignment = BaseMainStatusSection.ToBarItemLinkAlignment(value);
					this._barStaticItem.Refresh();
				}
				else
				{
					this._barEditItem.Alignment = BaseMainStatusSection.ToBarItemLinkAlignment(value);
					this._barEditItem.Refresh();
				}
			}
		}

		/// <summary>
		///		获取或设置一个值，它指示命令点是否显示标题。
		/// </summary>
		public bool UseCaption
		{
			get
			{
				return this._useCaption;
			}
			set
			{
				this.CheckNotSeparator();

				// The early return avoids recomputing the paint style when the flag does not
				// change.
				if (this._useCaption == value)
					return;

				this._useCaption = value;
				this.SetPaintStyle();
			}
		}

		/// <summary>
		///		获取或设置菜单命令点的标题。可用在快捷菜单上面。
		/// </summary>
		public string Caption
		{
			get
			{
				return this.IsSeparator ? null : this._barEditItem.Caption;
			}
			set
			{
				this.CheckNotSeparator();

				// The item is refreshed only when SetCaption reports true.
				if (this._barEditItem.SetCaption(value) == true)
					this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取或设置该状态命令点的工具提示信息。
		/// </summary>
		public string Tooltip
		{
			get
			{
				return this.IsSeparator ? null : this._barEditItem.GetSuperTip();
			}
			set
			{
				this.CheckNotSeparator();

				if (this._barEditItem.SetSuperTip(value) == true)
					this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取或设置该命令点的背景色。
		/// </summary>
		public Color BackColor
		{
			get
			{
				return this.IsSeparator ? Color.Empty : this._barEditItem.Appearance.BackColor;
			}
			set
			{
				this.CheckNotSeparator();

				if (this._barEditItem.Appearance.BackColor == value)
					return;

				this._barEditItem.Appearance.BackColor = value;
				this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取或设置一个值，它指示该状态命令点是否显示图标。
		/// </summary>
		public bool UseImage
		{
			get
			{
				// A separator always reads false, whatever the stored flag holds.
				return this.IsSeparator ? false : this._useImage;
			}
			set
			{
				this.CheckNotSeparator();

				if (this._useImage == value)
					return;

				this._useImage = value;
				this.SetPaintStyle();
			}
		}

		/// <summary>
		///		获取或设置状态命令点的图标。命令点已 UseImage 属性为前提。
		/// </summary>
		public Image Image
		{
			get
			{
				return this.IsSeparator ? null : this._barEditItem.Glyph;
			}
			set
			{
				this.CheckNotSeparator();

				// Setting the same Image instance does nothing, but a different instance with
				// identical pixels still triggers a refresh.
				if (this._barEditItem.Glyph == value)
					return;

				this._barEditItem.Glyph = value;
				this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取或设置命令点上文件的颜色。标题命令点才支持这种颜色。
		/// </summary>
		public Color TextColor
		{
			get
			{
				return this.IsSeparator ? Color.Empty : this._barEditItem.Appearance.ForeColor;
			}
			set
			{
				this.CheckNotSeparator();

				if (this._barEditItem.Appearance.ForeColor == value)
					return;

				this._barEditItem.Appearance.ForeColor = value;
				this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取或设置一个值，它指示命令点是否使用的是进度条。
		/// </summary>
		public bool UseProgressBar
		{
			get
			{
				// Progress-bar mode is defined by whether the repository item exists, not by a
				// separate flag.
				return this._repositoryItemProgressBar != null;
			}
			set
			{
				this.CheckNotSeparator();

				if (value)
				{
					// Enabling again while the mode is already on keeps the existing repository
					// item, together with its Minimum, Maximum and view style.
					if (this._repositoryItemProgressBar == null)
					{
						this._repositoryItemProgressBar = new RepositoryItemProgressBar();
						// The repository item becomes the edit item's editor. It starts with the
						// Solid style, cannot take focus, and its position is 0.
						this._barEditItem.Edit = this._repositoryItemProgressBar;
						this._repositoryItemProgressBar.Name = "ProcessBar";
						this._repositoryItemProgressBar.ProgressViewStyle = ProgressViewStyle.Solid;
						this._repositoryItemProgressBar.AllowFocused = false;
						this._repositoryItemProgressBar.BorderStyle = BorderStyles.Default;
						this._barEditItem.EditValue = 0;
					}
				}
				else
				{
					// Turning the mode off discards the repository item. A later re-enable builds
					// a fresh one, so earlier Minimum, Maximum, IsSolid and ShowPercent settings
					// are lost.
					this._barEditItem.Edit = null;
					this._repositoryItemProgressBar = null;
				}

				this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取或设置该命令点的最小进度值。该属性仅对进度条起作用。
		/// </summary>
		public int MinValue
		{
			get
			{
				// A return value of -1 signals that there is no progress bar, and MaxValue and
				// Position use the same sentinel.
				if (this.UseProgressBar == false)
					return -1;

				return this._repositoryItemProgressBar.Minimum;
			}
			set
			{
				this.CheckNotSeparator();

				// Outside progress-bar mode the value is dropped silently rather than stored for
				// later.
				if (this.UseProgressBar == false)
					return;

				this._repositoryItemProgressBar.Minimum = value;
				this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取或设置该命令点的最大进度值。该属性仅对进度条起作用。
		/// </summary>
		public int MaxValue
		{
			get
			{
				if (this.UseProgressBar == false)
					return -1;

				return this._repositoryItemProgressBar.Maximum;
			}
			set
			{
				this.CheckNotSeparator();

				if (this.UseProgressBar == false)
					return;

				this._repositoryItemProgressBar.Maximum = value;
				this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取或设置命令点的当前进度值。该属性仅对进度条起作用。
		/// </summary>
		public int Position
		{
			get
			{
				if (this.UseProgressBar == false)
					return -1;

				// EditValue is held as an object, so it is converted back to an integer. It was
				// set to 0 when the progress bar was created.
				return Fenvolin.Tools.Converter.ToInt32(this._barEditItem.EditValue);
			}
			set
			{
				this.CheckNotSeparator();

				if (this.UseProgressBar == false)
					return;

				this._barEditItem.EditValue = value;
				this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取一个值，它指示命令点是否是一个分隔符点。分隔符点没有进度条，不可以显示文件，
		///		但可以显示缺省的背景图。
		/// </summary>
		public bool IsSeparator
		{
			get
			{
				return this._barStaticItem != null;
			}
		}

		/// <summary>
		///		获取或设置一个值，它指示命令点是否是实心的进度条。
		/// </summary>
		public bool IsSolid
		{
			get
			{
				return this.UseProgressBar == false ? false : (this._repositoryItemProgressBar.ProgressViewStyle == ProgressViewStyle.Solid);
			}
			set
			{
				this.CheckNotSeparator();

				if (this.UseProgressBar == false)
					return;

				// A value of false selects the Broken view style.
				this._repositoryItemProgressBar.ProgressViewStyle = value ? ProgressViewStyle.Solid : ProgressViewStyle.Broken;
				this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取或设置一个值，它指示命令点是否显示进度的百分比。
		/// </summary>
		public bool ShowPercent
		{
			get
			{
				return this.UseProgressBar == false ? false : this._repositoryItemProgressBar.ShowTitle;
			}
			set
			{
				this.CheckNotSeparator();

				if (this.UseProgressBar == false)
					return;

				// ShowTitle controls the percent text drawn on the progress bar.
				this._repositoryItemProgressBar.ShowTitle = value;
				this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取或设置一个值，它指示命令点是否自动剩余的空间。
		/// </summary>
		public bool AutoFill
		{
			get
			{
				return this.IsSeparator ? false : this._barEditItem.AutoFillWidth;
			}
			set
			{
				this.CheckNotSeparator();
				// AutoFillWidth makes the item take up the remaining width of the bar.
				this._barEditItem.AutoFillWidth = value;
				this._barEditItem.Refresh();
			}
		}

		/// <summary>
		///		获取或设置一个值，它指示命令点是否换行。
		/// </summary>
		public bool BeginGroup
		{
			get
			{
				// The group break and visibility belong to the link on the main status bar rather
				// than to the item, so both properties go through GetItemLink.
				BarItemLink link = this.GetItemLink();
				return link != null ? link.BeginGroup : false;
			}
			set
			{
				BarItemLink link = this.GetItemLink();
				if (link != null)
					link.BeginGroup = value;
			}
		}

		/// <summary>
		///		获取或设置一个值，它指示命令点是否可见。
		/// </summary>
		public bool Visible
		{
			get
			{
				BarItemLink link = this.GetItemLink();
				return link != null ? link.Visible : false;
			}
			set
			{
				BarItemLink link = this.GetItemLink();
				if (link != null)
					link.Visible = value;
			}
		}

		#endregion
	}
}
