/*
 * Serializable exception for list errors that passes its sender and message to CustomException
 * with the generic error code. The protected constructor supports deserialization.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [Serializable]
    [ComVisible(false)]
    public class BaseObjectListException : CustomException
    {
        public BaseObjectListException(object sender, string message)
          : base(sender, message, ErrorCode.Generic)
        {
        }

        protected BaseObjectListException(SerializationInfo info, StreamingContext context)
          : base(info, context)
        {
        }
    }
}
