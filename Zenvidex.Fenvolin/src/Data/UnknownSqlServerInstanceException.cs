/*
 * Typed exception for the NetworkErrorUnknownSqlServerInstance code, built from the caught
 * SqlException and its SqlErrorInfo; its message reports the server name kept by the base class.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
    [Serializable]
    [SqlErrorCode(SqlErrorCode.NetworkErrorUnknownSqlServerInstance)]
    [ComVisible(false)]
    public sealed class UnknownSqlServerInstanceException : SqlServerException
    {
        public UnknownSqlServerInstanceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Matches the (sender, SqlException, SqlErrorInfo) argument list that
        /// GenericSqlExceptionFactory passes to Activator.CreateInstance.
        /// </summary>
        public UnknownSqlServerInstanceException(object sender, SqlException sourceException, SqlErrorInfo errorInfo)
            : base(sender, sourceException, errorInfo)
        {
        }

        public override string Message
        {
            get
            {
                return string.Format(Properties.Resources.UnknownSqlServerInstance, ServerName);
            }
        }
    }
}
