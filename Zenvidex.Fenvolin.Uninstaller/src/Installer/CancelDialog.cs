/*
 * Final wizard page shown after cancellation. It sets a translated title and a product-specific
 * description, and leaves Close as the only visible, enabled button.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace Zenvidex.Fenvolin.Installer
{
    public class CancelDialog : TitleDialog
    {
        private IContainer components;
        protected Label label1;

        public CancelDialog()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            base.Initialize();
            Title = (string)(Translate)Translate.msgCancelTitle;
            Description = string.Format((string)(Translate)Translate.msgCancelDescription, CommonString.ProductName);
            VisibleButtons = DialogButtons.Close;
            EnabledButtons = DialogButtons.Close;
        }

        protected override bool Activate()
        {
            // Clearing these dialog types before activation makes ExecuteItem refuse the Welcome
            // and Error steps afterwards, so the wizard cannot move on from this page.
            Application.Sequence[CommonSequenceItemName.Error].DialogType = null;
            Application.Sequence[CommonSequenceItemName.Welcome].DialogType = null;
            return base.Activate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(CancelDialog));
            label1 = new Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.Font = null;
            label1.Name = "label1";
            // 
            // CancelDialog
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            BackgroundImage = null;
            Controls.Add(label1);
            Name = "CancelDialog";
            Controls.SetChildIndex(label1, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
