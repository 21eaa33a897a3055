/*
 * A user control holding one docked, info-coloured label with an icon at its top left. The control
 * keeps its size matched to the label, whose vertical auto-size follows the text.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace Zenvidex.Fenvolin.Forms
{
	public class NotePanel
		: XtraUserControl
	{
		private IContainer components;
		private LabelControl textLabel;

		public NotePanel()
		{
			InitializeComponent();

			// If the control starts taller than the label, that size becomes the label's minimum
			// so the label fills it; otherwise the control shrinks to fit the label.
			if (Size.Height > textLabel.Height)
			{
				textLabel.MinimumSize = Size;
				return;
			}

			Size = textLabel.Size;
		}

		public string Text
		{
			get { return textLabel.Text; }
			set { textLabel.Text = value; }
		}

		public Image Image
		{
			get { return textLabel.Appearance.Image; }
			set
			{
				// Setting null substitutes the shared information icon resource rather than
				// clearing the image.
				if (value == null)
				{
					textLabel.Appearance.Image = ( Image )CommonResources.Resources[ "information_16x16" ];

					return;
				}

				textLabel.Appearance.Image = value;
			}
		}

		private void textLabel_SizeChanged( object sender, EventArgs e )
		{
			// The control follows the label only when the height differs, so a change in width
			// alone does not resize it.
			if (Size.Height == textLabel.Size.Height) { return; }

			Size = textLabel.Size;
		}

		#region Designer Generated Code

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null) { components.Dispose(); }

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			textLabel = new LabelControl();
			SuspendLayout();

			textLabel.Appearance.BackColor = SystemColors.Info;
			textLabel.Appearance.Image = Properties.Resources.InfoIcon;
			textLabel.Appearance.ImageAlign = ContentAlignment.TopLeft;
			textLabel.Appearance.Options.UseBackColor = true;
			textLabel.Appearance.Options.UseImage = true;
			textLabel.Appearance.Options.UseTextOptions = true;
			textLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
			textLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
			textLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
			textLabel.Dock = DockStyle.Fill;
			textLabel.ImageAlignToText = ImageAlignToText.LeftTop;
			textLabel.Location = new Point( 0, 0 );
			textLabel.Name = "textLabel";
			textLabel.Padding = new Padding( 0, 2, 2, 4 );
			textLabel.ShowToolTips = false;
			textLabel.Size = new Size( 473, 40 );
			textLabel.TabIndex = 1;
			textLabel.SizeChanged += textLabel_SizeChanged;

			AutoScaleDimensions = new SizeF( 6F, 13F );
			Controls.Add( textLabel );
			Name = "NotePanel";
			Size = new Size( 473, 42 );
			ResumeLayout( false );
		}
		#endregion
	}
}
