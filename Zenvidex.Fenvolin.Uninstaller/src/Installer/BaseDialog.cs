/*
 * A wizard page: a user control the main window hosts for one sequence item. It keeps the title,
 * description and button flags the page sets, and derived pages override Initialize, Activate,
 * Deactivate and UpdateView. Every page shows Back, Next and Cancel unless it asks otherwise.
 */
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Installer
{
    public class BaseDialog : UserControl, IDialog
    {
        public BaseDialog()
        {
            VisibleButtons = DialogButtons.Back | DialogButtons.Next | DialogButtons.Cancel;
            EnabledButtons = DialogButtons.Back | DialogButtons.Next | DialogButtons.Cancel;
        }

        public IApplication Application { get; set; }

        public ISequenceItem SequenceItem { get; set; }

        public string Title { get; protected set; }

        public string Description { get; protected set; }

        public DialogButtons VisibleButtons { get; protected set; }

        public DialogButtons EnabledButtons { get; protected set; }

        protected virtual void Initialize()
        {
        }

        protected virtual bool Activate()
        {
            UpdateView();
            return true;
        }

        protected virtual bool Deactivate()
        {
            return true;
        }

        protected virtual void UpdateView()
        {
        }

        public virtual bool Cancel()
        {
            return true;
        }

        public void Close()
        {
            Parent = null;
            Dispose();
        }

        public void SetParentControl(Control parentControl)
        {
            Dock = DockStyle.Fill;
            Parent = parentControl;
        }

        void IDialog.Initialize() => Initialize();

        bool IDialog.Activate() => Activate();

        bool IDialog.Deactivate() => Deactivate();

        void IDialog.UpdateView() => UpdateView();
    }
}
