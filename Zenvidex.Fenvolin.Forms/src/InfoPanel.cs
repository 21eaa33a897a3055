/*
 * A borderless, transparent panel that shows one centred, underlined label with a hand cursor,
 * styled like a link. Clicks on the label are forwarded as InfoClick with the panel as sender.
 * Whenever the text or the panel size changes, UpdateInfoLabelLocation wraps the label tightly
 * inside the panel and recentres it.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Zenvidex.Fenvolin.Data;

#endregion

namespace Zenvidex.Fenvolin.Forms
{
	public class InfoPanel
		: PanelControl
	{
		private readonly LabelControl _infoLabel;
		private EventHandler _infoLabelClick;

		public InfoPanel()
		{
			_infoLabel = new LabelControl();
			SuspendLayout();

			BorderStyle = BorderStyles.NoBorder;
			BackColor = Color.Transparent;

			Appearance.Options.UseBackColor = true;

			_infoLabel.Appearance.Options.UseBackColor = true;
			_infoLabel.Appearance.Options.UseForeColor = true;
			_infoLabel.Appearance.Options.UseTextOptions = true;
			_infoLabel.Appearance.Options.UseFont = true;

			_infoLabel.Appearance.TextOptions.HAlignment
				= HorzAlignment.Center;

			_infoLabel.Appearance.TextOptions.VAlignment
				= VertAlignment.Center;

			_infoLabel.Appearance.TextOptions.WordWrap
				= WordWrap.Default;

			_infoLabel.BorderStyle = BorderStyles.NoBorder;
			_infoLabel.Font = new Font( _infoLabel.Font, FontStyle.Underline );
			_infoLabel.Appearance.ForeColor = SystemColors.HotTrack;
			_infoLabel.Cursor = Cursors.Hand;
			_infoLabel.Name = "_infoLabel";
			_infoLabel.Text = ( string )( Translate )"EN = Click To Create New Charge";

			_infoLabel.Click += InfoLabel_Click;
			_infoLabel.Parent = this;

			UpdateInfoLabelLocation();

			ResumeLayout( false );
		}

		public string InfoText
		{
			get { return _infoLabel.Text; }
			set
			{
				_infoLabel.Text = value;
				UpdateInfoLabelLocation();
			}
		}

		private void InfoLabel_Click( object sender, EventArgs e )
		{
			if (_infoLabelClick != null) { _infoLabelClick( this, new EventArgs()); }
		}

		public event EventHandler InfoClick
		{
			add
			{
				// Removing first means a handler added twice through this accessor is still called
				// only once per click.
				_infoLabelClick -= value;
				_infoLabelClick += value;
			}
			remove { _infoLabelClick -= value; }
		}

		private void UpdateInfoLabelLocation()
		{
			// Default auto-size lets the label take its single-line width, which is then compared
			// with the panel.
			_infoLabel.AutoSizeMode = LabelAutoSizeMode.Default;

			if (ClientSize.Width < _infoLabel.Width)
			{
				_infoLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
				_infoLabel.Width = ClientSize.Width;

				var height = _infoLabel.Height;

				// Shrinks the label one pixel at a time, starting from the panel's Width, until
				// its height grows, then restores the last width that kept that height. For
				// example, if the label is two lines high at 200 pixels and first grows taller at
				// 150, it ends at 151.
				for (var index = Width; index > 1; index--)
				{
					_infoLabel.Width = index - 1;
					if (_infoLabel.Height <= height) { continue; }

					_infoLabel.Width = index;
					break;
				}
			}

			var marginLeft = ( ClientSize.Width - _infoLabel.Width ) / 2;
			// Clamping keeps an oversized label at the top-left edge; a 300×100 client area with a
			// 120×20 label gives left 90 and top 40.
			if (marginLeft < 0) { marginLeft = 0; }

			var marginTop = ( ClientSize.Height - _infoLabel.Height ) / 2;
			if (marginTop < 0) { marginTop = 0; }


			_infoLabel.Left = marginLeft;
			_infoLabel.Top = marginTop;
		}

		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			UpdateInfoLabelLocation();
		}
	}
}
