/*
 * The wizard window. It starts the sequence once it is shown and hosts the page of each item the
 * sequence opens, with the buttons that page asks for. A button hands its result to the item of
 * the page: Next, Back and Cancel as such, Finish and Close as Finish; an opened page's item is
 * then run with Start, which lets a working step such as progress do its work. A timer refreshes
 * the page and the buttons while it is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Installer
{
    internal class MainForm : Form
    {
        private readonly IApplication _application;
        private readonly Panel _pagePanel;
        private readonly Timer _timer;
        private readonly Button _backButton;
        private readonly Button _nextButton;
        private readonly Button _finishButton;
        private readonly Button _closeButton;
        private readonly Button _cancelButton;
        private IDialog _dialog;

        public MainForm(IApplication application)
        {
            _application = application;
            Text = application.Context.ProductName;
            ClientSize = new Size(500, 360);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;

            var buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            _cancelButton = AddButton(buttonPanel, "Cancel", ExecuteResult.Cancel);
            _closeButton = AddButton(buttonPanel, "Close", ExecuteResult.Finish);
            _finishButton = AddButton(buttonPanel, "Finish", ExecuteResult.Finish);
            _nextButton = AddButton(buttonPanel, "Next >", ExecuteResult.Next);
            _backButton = AddButton(buttonPanel, "< Back", ExecuteResult.Back);
            _pagePanel = new Panel { Dock = DockStyle.Fill };
            Controls.Add(_pagePanel);
            Controls.Add(new Divider { Dock = DockStyle.Bottom, Height = 2 });
            Controls.Add(buttonPanel);

            _timer = new Timer { Interval = 200 };
            _timer.Tick += (sender, e) => UpdateView();
            Shown += (sender, e) => _application.Sequence.Execute();
        }

        public void OpenDialog(IDialog dialog)
        {
            _timer.Stop();
            if (_dialog != null && _dialog != dialog)
            {
                ((Control)_dialog).Visible = false;
            }

            _dialog = dialog;
            dialog.SetParentControl(_pagePanel);
            ((Control)dialog).Visible = true;
            dialog.Activate();
            UpdateButtons();
            _timer.Start();
            dialog.SequenceItem.ExecuteSilently(ExecuteResult.Start);
        }

        private Button AddButton(Control panel, string text, ExecuteResult result)
        {
            var button = new Button { Text = text, Name = text.Trim('<', '>', ' ') + "Button" };
            button.Click += (sender, e) => OnButton(result);
            panel.Controls.Add(button);
            return button;
        }

        private void OnButton(ExecuteResult result)
        {
            IDialog dialog = _dialog;
            if (result == ExecuteResult.Cancel ? !dialog.Cancel() : !dialog.Deactivate())
            {
                return;
            }

            dialog.SequenceItem.ExecuteSilently(result);
        }

        private void UpdateView()
        {
            try
            {
                _dialog.UpdateView();
                UpdateButtons();
            }
            catch (Exception)
            {
                _timer.Stop();
                throw;
            }
        }

        private void UpdateButtons()
        {
            SetButton(_backButton, DialogButtons.Back);
            SetButton(_nextButton, DialogButtons.Next);
            SetButton(_finishButton, DialogButtons.Finish);
            SetButton(_closeButton, DialogButtons.Close);
            SetButton(_cancelButton, DialogButtons.Cancel);
        }

        private void SetButton(Button button, DialogButtons flag)
        {
            button.Visible = (_dialog.VisibleButtons & flag) != 0;
            button.Enabled = (_dialog.EnabledButtons & flag) != 0;
        }
    }
}
