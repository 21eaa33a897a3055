/*
 * Declares serializable exceptions for out-of-range arguments, required updates and denied access
 * to the install folder. The update exception also records an UpdateMode and exposes a list of
 * file names through read-only fields.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.QB;

    [Serializable]
    [ComVisible(false)]
    public class ArgumentOutOfRangeException : CustomException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ArgumentOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ArgumentOutOfRangeException(string paramName, string message) : base(null, message + " (" + paramName + ")", ErrorCode.Undefined, null)
        {
        }

        public ArgumentOutOfRangeException(object sender, int index) : base(sender, "Index out of range (" + index + ")", ErrorCode.Undefined, null)
        {
        }

        public ArgumentOutOfRangeException(string message) : base(null, message, ErrorCode.Undefined, null)
        {
        }

    }

    [Serializable]
    [ComVisible(false)]
    public class UpdateRequiredException : CustomException
    {
        readonly UpdateMode fUpdateMode;
        readonly List<string> fUpdateFiles = new List<string>();

        /// <summary>
        /// Stores updateMode in the read-only field after the base constructor has recorded sender,
        /// message and errorCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected UpdateRequiredException(object sender, UpdateMode updateMode, string message, ErrorCode errorCode) : base(sender, message, errorCode)
        {
            fUpdateMode = updateMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected UpdateRequiredException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public UpdateRequiredException(object sender, List<string> updateFiles, UpdateMode updateMode) : this(sender, updateMode, null, ErrorCode.UpdateRequired)
        {
            fUpdateFiles = updateFiles;
        }

        /// <summary>
        /// Both getters return the fields as they are, so a caller of UpdateFiles gets the List
        /// instance itself and any change made to it is visible to every other holder of the
        /// exception.
        /// </summary>
        public UpdateMode UpdateMode { get { return fUpdateMode; } }
        public List<string> UpdateFiles { get { return fUpdateFiles; } }
    }

    [ComVisible(false)]
    [Serializable]
    public sealed class InstallFolderAccessDeniedException : Exception
    {
        /// <summary>
        /// This is the only constructor, and it is internal, so an instance is created only by code
        /// in this assembly or by deserialization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal InstallFolderAccessDeniedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        internal InstallFolderAccessDeniedException(Exception innerException) : base(innerException.Message, innerException)
        {
        }
    }
}
