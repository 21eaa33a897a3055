/*
 * Internal factories turn a SqlClient SqlException into a SqlServerException. IsAccepted reports,
 * by exception type or error code, whether a factory handles the error. ISqlErrorContext carries
 * the server, database, user and connection provider.
 */
using Zenvidex.Fenvolin.Data;
using System;

namespace Zenvidex.Fenvolin.Data {
	internal interface ISqlErrorContext {
		string			ServerName			{ get; }
		string			Database			{ get; }
		string			UserName			{ get; }
		IConnectionProvider		ConnectionProvider		{ get; }
	}

	internal interface ISqlServerExceptionFactory {
		bool				IsAccepted (Type exceptionType);
		bool				IsAccepted (SqlErrorCode errorCode);
		SqlServerException	CreateException (object sender, System.Data.SqlClient.SqlException ex, IConnectionProvider connectionProvider, SqlErrorInfo errorInfo);
	}
}
