/*
 * Keeps the older misspelled exception name working as an obsolete subclass, so catch blocks for
 * DuplicateNotationException also catch it.
 */
#region Using Directives

using System;
using System.Runtime.Serialization;

#endregion

#nullable disable

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Represents an error condition when a item both have notation exists.
    /// </summary>
    [Serializable]
    [Obsolete("Use DuplicateNotationException instead of NotaionExistsException.")]
    public class NotaionExistsException : DuplicateNotationException
    {
        /// <summary>
        /// Forwards to the base constructor, so this type reports the same
        /// DuplicateNotationException error code.
        /// </summary>
        public NotaionExistsException(object sender, string message)
            : base(sender, message)
        {
        }

        protected NotaionExistsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
