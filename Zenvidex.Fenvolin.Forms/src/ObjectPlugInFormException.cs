/*
 * Exception type that tags every instance with ErrorCode.Generic and passes the sender and
 * message on to CustomException. The protected constructor taking SerializationInfo and
 * StreamingContext lets a serialized instance be rebuilt, which the Serializable attribute relies
 * on.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    [Serializable]
    [ComVisible(false)]
    public class ObjectPlugInFormException : CustomException
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ObjectPlugInFormException(object sender, string message)
            : base(sender, message, ErrorCode.Generic)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected ObjectPlugInFormException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
