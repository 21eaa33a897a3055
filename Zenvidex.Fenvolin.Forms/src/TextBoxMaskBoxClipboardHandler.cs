/*
 * Adapts a DevExpress TextBoxMaskBox to the shared clipboard handler base by filling in its seven
 * Do… hooks. Each hook forwards to one member of the control. The base casts the incoming Control
 * to TextBoxMaskBox before any override runs, so each override can use the control directly.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using DevExpress.XtraEditors;

using DevExpress.XtraEditors.Mask;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// A clipboard handler for an instance of the <see cref="TextBoxMaskBox"/> class.
    /// </summary>
    sealed class TextBoxMaskBoxClipboardHandler : TextControlClipboardHandler<TextBoxMaskBox>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxMaskBoxClipboardHandler"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextBoxMaskBoxClipboardHandler()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string DoGetSelectedText(TextBoxMaskBox control)
        {
            // Reads MaskBoxSelectedText, not SelectedText. The base's HasSelectedText treats a
            // null or empty result here as no selection.
            return control.MaskBoxSelectedText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoHasText(TextBoxMaskBox control)
        {
            // Null and empty both count as no text, so an empty box reports false.
            return !string.IsNullOrEmpty(control.MaskBoxText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoCut(TextBoxMaskBox control)
        {
            control.Cut();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoCopy(TextBoxMaskBox control)
        {
            control.Copy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoPaste(TextBoxMaskBox control)
        {
            control.Paste();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoDelete(TextBoxMaskBox control)
        {
            // Replacing the selected text with an empty string removes only the selection.
            control.MaskBoxSelectedText = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoSelectAll(TextBoxMaskBox control)
        {
            // Select-all goes through MaskBoxSelectAll, which matches the MaskBox properties read
            // above.
            control.MaskBoxSelectAll();
        }
    }
}
