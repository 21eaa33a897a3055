/*
 * Maps a fixed set of SQL error codes to one exception type and builds that type by reflection.
 * IsAccepted checks a code or a type against this setup, and CreateException instantiates it.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    internal sealed class GenericSqlExceptionFactory : ISqlServerExceptionFactory
    {
        private readonly SqlErrorCode[] _errorCodes;
        private readonly Type _errorType;

        public GenericSqlExceptionFactory(SqlErrorCode[] errorCodes, Type errorType)
        {
            _errorType = errorType;
            _errorCodes = errorCodes;
        }

        public bool IsAccepted(Type exceptionType)
        {
            // Exact type match only, so a subclass of the configured type is not accepted.
            return (_errorType == exceptionType);
        }

        public bool IsAccepted(SqlErrorCode errorCode)
        {
            return _errorCodes.Contains(errorCode);
        }

        public SqlServerException CreateException(object sender, SqlException ex, IConnectionProvider connectionProvider, SqlErrorInfo errorInfo)
        {
            // The exception type needs a public (object, SqlException, SqlErrorInfo) constructor,
            // otherwise Activator throws MissingMethodException.
            return (SqlServerException)Activator.CreateInstance(_errorType, sender, ex, errorInfo);
        }
    }
}
