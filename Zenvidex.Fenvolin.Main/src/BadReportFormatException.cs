/*
 * Raised when a file dropped or chosen as a report template cannot be read as a report layout;
 * the serializer's exception is kept as the inner exception.
 */
using System;
using System.Runtime.Serialization;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    [Serializable]
    public class BadReportFormatException : CustomException
    {
        public BadReportFormatException(object sender, Exception innerException)
            : base(sender, innerException.Message, (ErrorCode)0x60000000, innerException)
        {
        }

        protected BadReportFormatException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
