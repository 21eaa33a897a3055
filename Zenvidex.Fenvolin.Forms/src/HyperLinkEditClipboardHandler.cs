/*
 * Clipboard handler for DevExpress hyperlink editors that treats them as read-only. It reports
 * cut, paste and delete as unsupported and leaves those hooks empty, while copy, select-all,
 * selected text and the has-text check go straight to the editor.
 */
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
	sealed class HyperLinkEditClipboardHandler : TextControlClipboardHandler<HyperLinkEdit>
	{
		#region Overrides

		public override bool SupportsCut
		{
			get { return false; }
		}

		public override bool SupportsPaste
		{
			get { return false; }
		}

		public override bool SupportsDelete
		{
			get { return false; }
		}

		protected override string DoGetSelectedText( HyperLinkEdit control )
		{
			return control.SelectedText;
		}

		/// <summary>
		/// Text that is null or empty counts as no text.
		/// </summary>
		protected override bool DoHasText( HyperLinkEdit control )
		{
			return !string.IsNullOrEmpty(control.Text);
		}

		protected override void DoCut( HyperLinkEdit control )
		{
			// HyperLinkEdit通常是只读的，不支持剪切操作
			// 这个方法保留为空实现
		}

		protected override void DoCopy( HyperLinkEdit control )
		{
			control.Copy();
		}

		protected override void DoPaste( HyperLinkEdit control )
		{
			// HyperLinkEdit通常是只读的，不支持粘贴操作
			// 这个方法保留为空实现
		}

		protected override void DoDelete( HyperLinkEdit control )
		{
			// HyperLinkEdit通常是只读的，不支持删除操作
			// 这个方法保留为空实现
		}

		protected override void DoSelectAll( HyperLinkEdit control )
		{
			control.SelectAll();
		}

		#endregion
	}
}
