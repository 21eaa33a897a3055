/*
 * Typed exception for the NetworkErrorUnknownHost code. The base class keeps the source exception
 * and error details, and Message fills the UnknownHost resource text with the server name.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
    [Serializable]
    [ComVisible(false)]
    [SqlErrorCode(SqlErrorCode.NetworkErrorUnknownHost)]
    public sealed class UnknownHostException : SqlServerException
    {
        public UnknownHostException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public UnknownHostException(object sender, SqlException sourceException, SqlErrorInfo errorInfo)
            : base(sender, sourceException, errorInfo)
        {
        }

        public override string Message
        {
            get
            {
                // ServerName is inherited, not set here; a resource text without a {0} placeholder
                // would just leave the name out.
                return string.Format(Properties.Resources.UnknownHost, ServerName);
            }
        }
    }
}
