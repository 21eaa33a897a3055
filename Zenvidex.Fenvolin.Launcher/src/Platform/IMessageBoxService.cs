using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Platform
{
    /// <summary>
    /// A contract which defines do-able operations for showing message boxes.
    /// </summary>
    public interface IMessageBoxService
    {
        #region Methods

        /// <summary>
        /// Shows an error message box with the specified <paramref name="message"/>.
        /// </summary>
        /// <param name="message">
        /// The message to display within the message box.
        /// </param>
        /// <returns>
        /// A <see cref="DialogResult"/> object.
        /// </returns>
        DialogResult ShowError(string message);

        /// <summary>
        /// Shows a message box which prompts the user with a message.
        /// </summary>
        /// <param name="message">
        /// The message to display in the message box.
        /// </param>
        /// <param name="buttons">
        /// Specifies the buttons to be displayed in the message box.
        /// </param>
        /// <param name="defaultButton">
        /// Specifies the default button for a message box when multiple buttons are present.
        /// </param>
        /// <param name="options">
        /// Specifies which message box options to use, such as whether to display a Help button.
        /// </param>
        /// <param name="icon">
        /// Specifies the icon to be displayed in the message box.
        /// </param>
        /// <returns>
        /// A <see cref="DialogResult" /> which specifies which button the user clicked to close the message box.
        /// </returns>
        DialogResult ShowMessage(string message, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1,
                                 MessageBoxOptions options = MessageBoxOptions.DefaultDesktopOnly,
                                 MessageBoxIcon icon = MessageBoxIcon.None);

        #endregion
    }
}
