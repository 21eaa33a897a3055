using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Represents a plug-in form exception.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class PlugInFormException : CustomException
    {
        /// <summary>
        /// Initializes a new instance of the PlugInFormException class.
        /// </summary>
        /// <param name="sender">Object which thrown the exception.</param>
        /// <param name="message">Exception message.</param>
        public PlugInFormException(object sender, string message) :
            base(sender, message, ErrorCode.Generic)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PlugInFormException exception with serialized data.
        /// </summary>
        /// <param name="info">The SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The StreamingContext that contains contextual information about the source or destination.</param>
        protected PlugInFormException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }

    /// <summary>
    /// Represents the exception thrown when a plug-in form has no parent form assigned.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class ParentFormNotAssignedException : PlugInFormException
    {
        public ParentFormNotAssignedException(object sender) :
            base(sender, "Parent form is not assigned.")
        {
        }

        /// <summary>
        /// Initializes a new instance of the ParentFormNotAssignedException exception with serialized data.
        /// </summary>
        /// <param name="info">The SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The StreamingContext that contains contextual information about the source or destination.</param>
        protected ParentFormNotAssignedException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
