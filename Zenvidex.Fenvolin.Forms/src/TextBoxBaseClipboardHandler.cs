/*
 * Clipboard handler for Windows Forms text boxes that passes each operation straight to the
 * matching TextBoxBase member.
 */
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
	sealed class TextBoxBaseClipboardHandler : TextControlClipboardHandler<TextBoxBase>
	{
		#region Overrides
		protected override string DoGetSelectedText( TextBoxBase control )
		{
			return control.SelectedText;
		}

		protected override bool DoHasText( TextBoxBase control )
		{
			return !string.IsNullOrEmpty(control.Text);
		}

		protected override void DoCut( TextBoxBase control )
		{
			control.Cut();
		}

		protected override void DoCopy( TextBoxBase control )
		{
			control.Copy();
		}

		protected override void DoPaste( TextBoxBase control )
		{
			control.Paste();
		}

		protected override void DoDelete( TextBoxBase control )
		{
			// Replacing the selected text with an empty string removes only the selection.
			control.SelectedText = string.Empty;
		}

		protected override void DoSelectAll( TextBoxBase control )
		{
			control.SelectAll();
		}
		#endregion
	}
}
