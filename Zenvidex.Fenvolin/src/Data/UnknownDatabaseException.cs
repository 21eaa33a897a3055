/*
 * Wraps a SqlException for the InaccessibleDatabase error code into a typed exception whose
 * message names the database. The attribute also names a factory type to build it, and the base
 * class holds the database name.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
    [Serializable]
    [ComVisible(false)]
    [SqlErrorCode(typeof(SqlError4060Factory), SqlErrorCode.InaccessibleDatabase)]
    public sealed class UnknownDatabaseException : SqlServerException
    {
        /// <summary>
        /// Used by runtime deserialization to rebuild the exception.
        /// </summary>
        public UnknownDatabaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public UnknownDatabaseException(object sender, SqlException sourceException, SqlErrorInfo errorInfo)
            : base(sender, sourceException, errorInfo)
        {
        }

        public override string Message
        {
            get
            {
                return string.Format(Properties.Resources.UnknownDatabase, Database);
            }
        }
    }
}
