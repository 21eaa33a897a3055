/*
 * Wraps the WinForms MessageBox so callers can show either a fixed error box or a box with their
 * own buttons, icon and options. Both methods reject null, empty or white-space text before
 * showing anything, and both use the same caption. The returned DialogResult tells the caller
 * which button was pressed.
 */
using System;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Platform
{
    public sealed class MessageBoxService : IMessageBoxService
    {
        public DialogResult ShowError(string message)
        {
            if (string.IsNullOrWhiteSpace(message))
                throw new ArgumentException("Parameter cannot be null, empty, or a white-space.", nameof(message));

            return MessageBox.Show(
                message,
                "Ошибка",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        /// <summary>
        /// Only the buttons are required. The default button, options and icon fall back to the
        /// first button, DefaultDesktopOnly and no icon.
        /// </summary>
        public DialogResult ShowMessage(
            string message,
            MessageBoxButtons buttons,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1,
            MessageBoxOptions options = MessageBoxOptions.DefaultDesktopOnly,
            MessageBoxIcon icon = MessageBoxIcon.None)
        {
            if (string.IsNullOrWhiteSpace(message))
                throw new ArgumentException("Parameter cannot be null, empty, or a white-space.", nameof(message));

            return MessageBox.Show(
                message,
                "Ошибка",
                buttons,
                icon,
                defaultButton,
                options);
        }
    }
}
