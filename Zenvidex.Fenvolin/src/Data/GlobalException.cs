/*
 * Defines data-layer exceptions derived from CustomException. One is for internal errors and
 * always carries ErrorCode.InternalError. The other two cover invalid folder and file names, and
 * each has a helper that fills a format text converted through Translate.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.QB;

    public class InternalErrorException : CustomException
    {
        /// <summary>
        /// Passes sender and message to the base with ErrorCode.InternalError fixed, so a caller
        /// cannot pick another code through this constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InternalErrorException(object sender, string message) : base(sender, message, ErrorCode.InternalError)
        {
        }

        /// <summary>
        /// Restores state only through the base serialization constructor, since this class adds no
        /// fields of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected InternalErrorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [ComVisible(false)]
    public class InvalidFolderNameException : CustomException
    {
        public InvalidFolderNameException(object sender, string folderName)
            : base(sender, FormatMessage(LangId.InvalidFolderName, folderName), ErrorCode.InvalidFolderName)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static string FormatMessage(string format, string parameter)
        {
            // The format is first cast to Translate and back to string, and the resulting text is
            // used as the format. Its {0} receives parameter, and any placeholder index above 0
            // makes string.Format throw FormatException.
            return string.Format((string)(Translate)format, parameter);
        }
    }

    [ComVisible(false)]
    public class InvalidFileNameException : CustomException
    {
        public InvalidFileNameException(object sender, string fileName)
            : base(sender, FormatMessage(LangId.InvalidFileName, fileName), ErrorCode.InvalidFileName)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static string FormatMessage(string format, string parameter)
        {
            return string.Format((string)(Translate)format, parameter);
        }
    }
}
