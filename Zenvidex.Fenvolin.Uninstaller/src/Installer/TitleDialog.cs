/*
 * A wizard page with a white band at its top that shows the page's title and description.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Installer
{
    public class TitleDialog : BaseDialog
    {
        private readonly Label _titleLabel;
        private readonly Label _descriptionLabel;

        public TitleDialog()
        {
            var band = new Panel { Dock = DockStyle.Top, Height = 60, BackColor = Color.White };
            _titleLabel = new Label { Location = new Point(12, 8), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            _descriptionLabel = new Label { Location = new Point(24, 30), Size = new Size(440, 28) };
            band.Controls.Add(_titleLabel);
            band.Controls.Add(_descriptionLabel);
            Controls.Add(band);
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            _titleLabel.Text = Title;
            _descriptionLabel.Text = Description;
        }
    }
}
