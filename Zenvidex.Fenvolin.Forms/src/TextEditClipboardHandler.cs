/*
 * Adapts the DevExpress TextEdit editor to the shared clipboard handler base, with each Do… hook
 * forwarding to a single TextEdit member. The base accepts T and its subclasses, so this handler
 * also applies to controls derived from TextEdit.
 */
using DevExpress.XtraEditors;

using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// A clipboard handler for an instance of the <see cref="TextEdit"/> class.
    /// </summary>
    sealed class TextEditClipboardHandler : TextControlClipboardHandler<TextEdit>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextEditClipboardHandler"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextEditClipboardHandler()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string DoGetSelectedText(TextEdit control)
        {
            // SelectedText feeds both HasSelectedText and GetSelectedText in the base.
            return control.SelectedText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoHasText(TextEdit control)
        {
            // Tests the Text property; null and empty both give false.
            return !string.IsNullOrEmpty(control.Text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoCut(TextEdit control)
        {
            control.Cut();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoCopy(TextEdit control)
        {
            control.Copy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoPaste(TextEdit control)
        {
            control.Paste();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoDelete(TextEdit control)
        {
            // Delete maps to ResetSelection on the editor, while the mask-box handler empties the
            // selected text instead.
            control.ResetSelection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoSelectAll(TextEdit control)
        {
            control.SelectAll();
        }
    }
}
