/*
 * Exposes a DBConnection through .NET Remoting by wrapping it in a MarshalByRefObject. Nearly
 * every member forwards straight to the wrapped connection, covering connection settings,
 * transactions, procedure and SQL execution, queries and id generation. The lifetime lease is set
 * to zero so the remote object does not expire. CheckSerialNumber throttles a licence query with a
 * lock and two fields that remember when the last check ran and whether it finished.
 * RemoteServerDBConnection only passes the application to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Lifetime;
using Zenvidex.Fenvolin.Data.Licensing;
using Zenvidex.Fenvolin.Data.Properties;
using Zenvidex.Fenvolin.Data.Reporting;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	internal class RemoteServerDBConnection : RemoteDBConnection
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RemoteServerDBConnection(IApplicationInternals app)
			: base(app)
		{
		}

	}

	[ComVisible(false)]
	internal class RemoteDBConnection : MarshalByRefObject, IConnectionProvider
	{
		/// <summary>
		/// Target of all forwarded calls; only the internal constructor assigns it, through
		/// SetDBConnection.
		/// </summary>
		private IDBConnectionInternals _dbConnection;
		private readonly object _lockObject;
		/// <summary>
		/// Time the last licence check started; CheckSerialNumber compares the current time against
		/// it.
		/// </summary>
		private DateTime _lastCheckSerialNumberTime;
		/// <summary>
		/// True when the last licence check finished, which selects the 300-second interval instead
		/// of 60.
		/// </summary>
		private bool _lastCheckState;

		/// <summary>
		/// Starting with the current time and state true means the first licence check runs only
		/// after 300 seconds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RemoteDBConnection(IApplicationInternals app)
		{
			_lockObject = new object();
			_lastCheckSerialNumberTime = DateTime.Now;
			_lastCheckState = true;
			this.SetDBConnection(app);
		}

		/// <summary>
		/// Sets the same licence-check state as the other constructor but creates no DBConnection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RemoteDBConnection()
		{
			_lockObject = new object();
			_lastCheckSerialNumberTime = DateTime.Now;
			_lastCheckState = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetDBConnection(IApplicationInternals app)
		{
			_dbConnection = new DBConnection(app);
		}


#pragma warning disable 67 // Event never used (emission from dbConnection)

		internal event StateChangeEventHandler StateChange
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add { _dbConnection.StateChange += value; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove { _dbConnection.StateChange -= value; }
		}

#pragma warning restore 67

		#region IDBConnection Members

		public string ServerName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _dbConnection.ServerName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _dbConnection.ServerName = value; }
		}

		public string UserName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _dbConnection.UserName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _dbConnection.UserName = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckAlive(bool forceCheck = false)
		{
			_dbConnection.CheckAlive(forceCheck);
		}

		public bool IntegratedSecurity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _dbConnection.IntegratedSecurity; }
		}

		/// <summary>
		/// Write-only: the password is handed to the wrapped connection and cannot be read back
		/// here.
		/// </summary>
		public string Password
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _dbConnection.Password = value; }
		}

		public string Database
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _dbConnection.Database; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _dbConnection.Database = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReOpen()
		{
			_dbConnection.ReOpen();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Open()
		{
			_dbConnection.Open();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Close()
		{
			_dbConnection.Close();
		}

		public int CommandTimeout
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _dbConnection.CommandTimeout; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _dbConnection.CommandTimeout = value; }
		}

		public bool IsActive
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _dbConnection.IsActive; }
		}

		public SqlConnection Connection
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _dbConnection.Connection; }
		}

		public SqlTransaction Transaction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _dbConnection.Transaction; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BeginTransaction(IsolationLevel isolationLevel)
		{
			_dbConnection.BeginTransaction(isolationLevel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Commit()
		{
			_dbConnection.Commit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Rollback()
		{
			_dbConnection.Rollback();
		}

		public bool InTransaction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _dbConnection.InTransaction; }
		}

		public int ProcessId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _dbConnection.ProcessId; }
		}

		/// <summary>
		/// Makes the same call as CheckAlive with forceCheck false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckAliveWithSpidUpdate()
		{
			_dbConnection.CheckAlive(false);
		}

		/// <summary>
		/// Forwards to the wrapped connection, which produces the value from the named generator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public long GetNewID(string genName)
		{
			return _dbConnection.GetNewID(genName);
		}

		/// <summary>
		/// valueCount sets how many ids the wrapped connection is asked for in one call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public long[] GetNewIds(string genName, int valueCount)
		{
			return _dbConnection.GetNewIds(genName, valueCount);
		}

		public bool SkipCheckAlive
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _dbConnection.SkipCheckAlive; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _dbConnection.SkipCheckAlive = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcExec(string procName, bool commit, params object[] procParams)
		{
			_dbConnection.ProcExec(procName, commit, procParams);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcExecEx(string procName, bool commit, IDictionary<string, object> procParams)
		{
			_dbConnection.ProcExecEx(procName, commit, procParams);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LongProcExec(string procName, bool commit, params object[] procParams)
		{
			_dbConnection.LongProcExec(procName, commit, procParams);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcExecTypedParams(string procName, bool commit, params object[] procParams)
		{
			_dbConnection.ProcExecTypedParams(procName, commit, procParams);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SqlExec(string querySql, bool commit, params object[] queryParams)
		{
			_dbConnection.SqlExec(querySql, commit, queryParams);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyValueList ProcQuery(string procName, bool commit, params object[] procParams)
		{
			return _dbConnection.ProcQuery(procName, commit, procParams);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataTable SqlQueryTable(string querySql, bool commit, params object[] queryParams)
		{
			return _dbConnection.SqlQueryTable(querySql, commit, queryParams);
		}

		/// <summary>
		/// Forwards to ReportQuery on the wrapped connection; unlike SqlQueryTable it takes no
		/// commit flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataTable ReportSqlQuery(string querySql, params object[] queryParams)
		{
			return _dbConnection.ReportQuery(querySql, queryParams);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyValueList SqlQuery(string querySql, bool commit, params object[] queryParams)
		{
			return _dbConnection.SqlQuery(querySql, commit, queryParams);
		}

		/// <summary>
		/// The adapter receives this wrapper and a copy of the current CommandTimeout at creation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Data.DataAdapter CreateDataAdapter()
		{
			return new Data.DataAdapter(this) { CommandTimeout = this.CommandTimeout };
		}

		/// <summary>
		/// Builds a command on the current connection and runs ExecuteScalar through
		/// ExecuteWithTransaction with the current transaction. The command is disposed when the
		/// value is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetScalar(string sql, int timeout)
		{
			using (SqlCommand cmd = new SqlCommand(sql, this.Connection))
			{
				cmd.CommandTimeout = timeout;
				return cmd.ExecuteWithTransaction(transCmd => transCmd.ExecuteScalar(), this.Transaction, this.Connection, false);
			}
		}

		/// <summary>
		/// Uses the connection's CommandTimeout as the timeout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetScalar(string sql)
		{
			return this.GetScalar(sql, this.CommandTimeout);
		}
		#endregion

		/// <summary>
		/// Lease properties can only be changed while the lease is in its Initial state. A zero
		/// InitialLeaseTime gives the object an infinite lifetime, so the remoting lease manager
		/// never disconnects it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object InitializeLifetimeService()
		{
			ILease lease = (ILease)base.InitializeLifetimeService();

			if (lease.CurrentState == LeaseState.Initial)
			{
				lease.InitialLeaseTime = TimeSpan.Zero;
			}
			return lease;
		}		

		#region IConnectionProvider Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		SqlConnection IConnectionProvider.GetCurrentConnection()
		{
			return _dbConnection.GetCurrentConnection();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		SqlConnection IConnectionProvider.CloneConnection(string databaseName)
		{
			return _dbConnection.CloneConnection(databaseName);
		}

		/// <summary>
		/// The method is not on IDBConnectionInternals, so the field is cast through object to the
		/// concrete DBConnection. Any other implementation would throw InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void GetConnectionParameters(IConnectionParameters parameters)
		{
            DBConnection dbConnection = (DBConnection)_dbConnection;
            dbConnection.GetConnectionParameters(parameters);
		}

		#endregion

		/// <summary>
		/// Runs the statement stored under the AlterTrustworthyOnLicense resource with no
		/// parameters and commit false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CheckTrustworthyOn()
		{
			this.SqlExec(ResourceLoader.LoadString("AlterTrustworthyOnLicense"), false);
		}

		/// <summary>
		/// The check is skipped while the wrapped connection is closing. The lock lets only one
		/// thread check per interval. The time is stamped and the state cleared before the query,
		/// and the state is set back to true only after it returns. If SqlExec throws, the
		/// exception propagates and the state stays false. For example, after a check at time t
		/// that succeeds, the next runs at t+300 s; after one that throws, the next runs at t+60 s.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CheckSerialNumber()
		{
			if (_dbConnection.IsClosing)
				return;

			lock (_lockObject)
			{
				var nextCheckDate = _lastCheckSerialNumberTime.AddSeconds(_lastCheckState ? 300 : 60);

				if (DateTime.Now < nextCheckDate)
					return;

				_lastCheckSerialNumberTime = DateTime.Now;
				_lastCheckState = false;

				this.SqlExec(ResourceLoader.LoadString("CheckLicenseSerialNumber"), false, "@serialNumber", LicenseInfo.SerialNumber);
				_lastCheckState = true;
			}
		}

    }
}
