using System;

namespace Zenvidex.Fenvolin.Platform
{
    /// <summary>
    /// A contract which defines do-able operations for a logger.
    /// </summary>
    internal interface ILogger
    {
        #region Methods

        /// <summary>
        /// Writes a message in the logger.
        /// </summary>
        /// <param name="message">
        /// The message to write.
        /// </param>
        void WriteMessage(string message);

        /// <summary>
        /// Writes an exception in the logger file.
        /// </summary>
        /// <param name="ex">
        /// The exception to write.
        /// </param>
        void WriteError(Exception ex);

        #endregion
    }
}
