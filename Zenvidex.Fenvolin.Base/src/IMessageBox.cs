/*
 * Wraps a message box as an object: set Owner, Caption, Text, Icon, Buttons and DefaultButton,
 * then call Show, which returns the DialogResult of the user's choice.
 */
namespace Zenvidex.Fenvolin.Base
{
	/// <summary>
	/// 类似系统中的MessageBox的消息盒子
	/// </summary>
	public interface IMessageBox
	{
		System.Windows.Forms.IWin32Window Owner { get; set; }
		string Caption { get; set; }
		string Text { get; set; }
		System.Windows.Forms.MessageBoxIcon Icon { get; set; }
		System.Windows.Forms.MessageBoxButtons Buttons { get; set; }
		System.Windows.Forms.MessageBoxDefaultButton DefaultButton { get; set; }

		System.Windows.Forms.DialogResult Show();
	}
}
