/*
 * Clipboard handler for DevExpress rich-text editors that works through the editor's Document.
 * Selected text, deletion and select-all act on the document and its selection. Cut, copy and
 * delete do nothing when there is no document or selection, while paste always calls the editor.
 */
using DevExpress.XtraRichEdit;

namespace Zenvidex.Fenvolin.Forms
{
	sealed class RichEditClipboardHandler : TextControlClipboardHandler<RichEditControl>
	{
		#region Overrides
		protected override string DoGetSelectedText( RichEditControl control )
		{
			return control.Document?.Selection == null
				? string.Empty
				: control.Document.GetText(control.Document.Selection);
		}

		protected override bool DoHasText( RichEditControl control )
		{
			// A missing document counts as no text.
			return control.Document != null && control.Document.Length > 0;
		}

		protected override void DoCut( RichEditControl control )
		{
			if(control.Document?.Selection != null)
				control.Cut();
		}

		protected override void DoCopy( RichEditControl control )
		{
			if(control.Document?.Selection != null)
				control.Copy();
		}

		protected override void DoPaste( RichEditControl control )
		{
			control.Paste();
		}

		protected override void DoDelete( RichEditControl control )
		{
			if(control.Document?.Selection != null)
				control.Document.Delete(control.Document.Selection);
		}

		protected override void DoSelectAll( RichEditControl control )
		{
			if(control.Document != null)
				control.Document.SelectAll();
		}
		#endregion
	}
}
