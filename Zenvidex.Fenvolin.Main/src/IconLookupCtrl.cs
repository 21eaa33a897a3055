/*
 * Icon lookup field built on the shared lookup edit control; when the lookup is set up it names a
 * tree-shaped form as the chooser to open. Its fixed height follows the choose button rather than
 * the full control size.
 */
namespace Zenvidex.Fenvolin.Main
{
    using Zenvidex.Fenvolin.Forms;
    using Zenvidex.Fenvolin.Forms.Controls;
    using System.ComponentModel;
    using System.Resources;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public class IconLookupCtrl : IconLookupEditCtrl
    {
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IconLookupCtrl()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ((ISupportInitialize) this.picLock).BeginInit();
            ((ISupportInitialize) this.picEdited).BeginInit();
            this.SuspendLayout();
            this.Name = "IconLookupCtrl";
            this.Size = new System.Drawing.Size(0xb2, 0xd7);
            ((ISupportInitialize) this.picLock).EndInit();
            ((ISupportInitialize) this.picEdited).EndInit();
            this.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeLookup()
        {
            base.InitializeLookup();
            // Assigned after the base call, so any form type the base chose is replaced.
            this.LookupFormType = typeof(IconsCardForm).ToString();
        }

        public override int FixedHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The height ends just below the choose button, plus a 4-pixel gap scaled for the
                // screen's DPI.
                return (base.btnChoose.Bottom + Display.ScaleToDpi(4));
            }
        }
    }
}
