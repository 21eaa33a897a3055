/*
 * Internal contract for the live SQL Server session. It covers connection settings, the open
 * SqlConnection and current SqlTransaction, open, close and transaction control, id generators,
 * and helpers for running stored procedures and SQL. Most helpers take a commit flag alongside the
 * SQL or procedure name and its parameters, and return nothing, a KeyValueList or a DataTable.
 */
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	internal interface IDBConnectionInternals : IConnectionProvider
	{
		string ServerName
		{
			get;
			set;
		}

		string Database
		{
			get;
			set;
		}

		bool IntegratedSecurity
		{
			get;
		}

		/// <summary>
		/// Password is write-only, so it cannot be read back through this contract.
		/// </summary>
		string Password
		{
			set;
		}

		string UserName
		{
			get;
			set;
		}

		SqlConnection Connection
		{
			get;
		}

		SqlTransaction Transaction
		{
			get;
		}

		bool IsActive
		{
			get;
		}

		bool InTransaction
		{
			get;
		}

		int CommandTimeout
		{
			get;
			set;
		}

		bool SkipCheckAlive
		{
			get;
			set;
		}

		bool IsClosing
		{
			get;
		}

		short ProcessId
		{
			get;
		}

		event StateChangeEventHandler StateChange;

		/// <summary>
		/// forceCheck defaults to false, so a bare CheckAlive() call passes false.
		/// </summary>
		void CheckAlive(bool forceCheck = false);

		void Open();

		void Close();

		void ReOpen();

		void BeginTransaction(IsolationLevel isolationLevel);

		void Commit();

		void Rollback();

		long GetNewID(string genName);

		/// <summary>
		/// Returns an array of ids from the named generator for the requested totalCount.
		/// </summary>
		long[] GetNewIds(string genName, int totalCount);

		void ProcExec(string procName, bool commit, params object[] procParams);

		/// <summary>
		/// Takes parameters as a name-to-value dictionary instead of a params array.
		/// </summary>
		void ProcExecEx(string procName, bool commit, System.Collections.Generic.IDictionary<string, object> procParams);

		void ProcExecTypedParams(string procName, bool commit, params object[] procParams);

		void LongProcExec(string procName, bool commit, params object[] procParams);

		void SqlExec(string querySql, bool commit, params object[] queryParams);

		KeyValueList ProcQuery(string procName, bool commit, params object[] procParams);

		DataTable SqlQueryTable(string querySql, bool commit, params object[] queryParams);

		KeyValueList SqlQuery(string querySql, bool commit, params object[] queryParams);

		/// <summary>
		/// ReportQuery is the only query helper here without a commit flag.
		/// </summary>
		DataTable ReportQuery(string querySql, params object[] queryParams);
	}
}
