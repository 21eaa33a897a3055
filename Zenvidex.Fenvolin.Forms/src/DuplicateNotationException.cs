/*
 * Defines a serializable exception for two items sharing one notation, built on CustomException
 * with a fixed error code.
 */
#region Using Directives

using System;
using System.Runtime.Serialization;
using Zenvidex.Fenvolin.Data;

#endregion

#nullable disable

namespace Zenvidex.Fenvolin.Forms
{
    [Serializable]
    public class DuplicateNotationException : CustomException
    {
        /// <summary>
        /// Callers supply only sender and message; the error code passed to the base is always
        /// DuplicateNotationException.
        /// </summary>
        public DuplicateNotationException(object sender, string message)
            : base(sender, message, ErrorCode.Generic)
        {
        }

        protected DuplicateNotationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
