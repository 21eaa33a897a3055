/*
 * Wraps one SQL Server connection for the application. Settings are set while the connection is
 * closed, Open builds a connection string from them and opens it, and Close rolls back any open
 * transaction before closing. At most one explicit transaction exists at a time, in _transact.
 * Every execution method passes that transaction to its command, or starts and finishes its own
 * when asked to commit outside one. Commands are cached in fields and refilled on each call, so
 * calls on one instance must not overlap. Nearly every operation first calls CheckAlive, and SQL
 * errors are routed through SqlExceptionFilter.ThrowError.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Zenvidex.Fenvolin.Data.Licensing;
using Zenvidex.Fenvolin.Tools;
using DevExpress.DataAccess;
using DevExpress.DataAccess.ConnectionParameters;

namespace Zenvidex.Fenvolin.Data
{
  /// <summary>
  /// Owns the SqlConnection in _connect and reports connection progress through _app as Connecting,
  /// Connected, Disconnecting and Disconnected events.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  internal sealed class DBConnection : IDBConnectionInternals, IConnectionProvider, IDisposable
  {
    /// <summary>
    /// Subscribers are attached straight to the underlying SqlConnection, so they also see the
    /// close and reopen that happen inside Open and ReOpen.
    /// </summary>
    public event StateChangeEventHandler StateChange
    {
      add { _connect.StateChange += value; }
      remove { _connect.StateChange -= value; }
    }

    /// <summary>
    /// _spid stays -1 until a full probe reads the session id; the SqlConnection has no connection
    /// string until Open builds one.
    /// </summary>
    internal DBConnection(IApplicationInternals app)
    {
      _spid = -1;
      _lastAliveCheckTime = DateTime.Now;

      _app = app;
      _connect = new SqlConnection();
    }

    /// <summary>
    /// Closes and reopens with the connection string already set, raising no Connecting or
    /// Connected events and leaving _transact as it is.
    /// </summary>
    public void ReOpen()
    {
      _connect.Close();
      _connect.OpenAndConfigure();
    }

    /// <summary>
    /// Guards the setters of ServerName, UserName, Password and Database and the start of Open:
    /// settings may change only while the connection is Closed, otherwise ConnectionOpenException
    /// is thrown.
    /// </summary>
    private void CheckOpen()
    {
      if (_connect != null && _connect.State != ConnectionState.Closed)
      {
        throw new ConnectionOpenException(this);
      }
    }

    public short ProcessId
    {
      get { return _spid; }
    }

    public bool SkipCheckAlive
    {
      get { return _skipCheckAlive; }
      set { _skipCheckAlive = value; }
    }

    /// <summary>
    /// Probes the connection before an operation. A full probe runs when forceCheck is set or more
    /// than 10 seconds have passed since the last successful check; otherwise the cheap path runs.
    /// For example, a call 4 seconds after a check takes the cheap path, and one 11 seconds after
    /// takes the full one.
    /// </summary>
    public void CheckAlive(bool forceCheck = false)
    {
      // No probing while the application is closing, and none when SkipCheckAlive is set.
      if (IsClosing)
        return;

      if (SkipCheckAlive)
        return;
      try
      {
        DateTime lastAliveCheckTimeValue;

        // The timestamp is read and written under a lock, while the probe itself runs outside it.
        lock (_lastAliveCheckLockObject)
        {
          lastAliveCheckTimeValue = _lastAliveCheckTime;
        }

        if (forceCheck || (DateTime.Now - lastAliveCheckTimeValue).TotalSeconds > 10)
        {
          CheckAliveWithSpidUpdate();
        }
        else
        {
          // Switching to the database already in use makes the connection do work without the
          // session update of the full probe, and it throws when the connection is not open.
          _connect.ChangeDatabase(_connect.Database);
        }

        // Reached only when the probe succeeded, so a failed probe keeps the old time and a later
        // call probes fully once 10 seconds have passed.
        lock (_lastAliveCheckLockObject)
        {
          _lastAliveCheckTime = DateTime.Now;
        }
      }
      catch(InvalidOperationException ex)
      {
        throw ex;
      }
      catch (SqlServerException)
      {
        // While the application state is Open, server errors from the probe are swallowed and the
        // call returns normally; in any other state they propagate.
        if (_app.State != ApplicationState.Open)
          throw;
      }
      catch (SqlException ex)
      {
        // Outside the Open state, error number 233 is handled by reopening the connection between
        // Connecting and Connected events, and any other number propagates. In the Open state
        // every SqlException is swallowed.
        if (_app.State != ApplicationState.Open)
        {
          if (ex.Number == (int)SqlErrorCode.ConnectionLost)
          {
            _app.RaiseEvent(AppEventType.Connecting);
            _connect.OpenAndConfigure();
            _app.RaiseEvent(AppEventType.Connected);
          }
          else
          {
            throw;
          }
        }
      }
    }

    private void CheckAliveWithSpidUpdate()
    {
      // _database is embedded in the text with each single quote doubled so it stays inside the
      // N'...' literal; for example O'Neil becomes O''Neil. A null name becomes an empty string.
      using (SqlCommand cmd = new SqlCommand("SELECT @@SPID; IF EXISTS (SELECT [name] FROM dbo.[sysdatabases] WHERE ([name] = N'" + (_database ?? string.Empty).Replace("'", "''") + "')) UPDATE [sysprocesses] SET [hostname] = @hostname, [program_name] = @program_name WHERE [spid] = @@SPID", _connect))
      {
        cmd.Parameters.AddWithValue("@hostname", _spid);
        cmd.Parameters.AddWithValue("@program_name", LicenseInfo.SerialNumber);
        cmd.Parameters.AddWithValue("@login_name", LicenseInfo.LicenseCount);

        try
        {
          // emulate ExecuteNonQueryWithTransaction without extra actions
          if (InTransaction && Transaction != null && Transaction.Connection != null)
          {
            // Inside an open explicit transaction the batch runs on that transaction, and nothing
            // else is started on the connection.
            cmd.Transaction = Transaction;
            cmd.ExecuteNonQuery();
          }
          else
          {
            // Outside one, _transact is cleared before a local transaction is begun for the batch.
            _transact = null;
            using (SqlTransaction tran = _connect.BeginTransaction())
            {
              cmd.Transaction = tran;

              try
              {
                try
                {
                  cmd.ExecuteNonQuery();
                }
                catch (SqlException se)
                {
                  // Errors from the batch go through SqlExceptionFilter. A resulting
                  // SqlServerException whose message starts with "Spid " is caught, and the text
                  // after that prefix is parsed as the session id; for example "Spid 57" sets
                  // _spid to 57. Text that does not parse as a short throws FormatException.
                  SqlExceptionFilter.ThrowError(this, se, SqlErrorContext.Create(this));
                }
              }
              catch (SqlServerException ss) when (ss.Message.StartsWith("Spid "))
              {
                _spid = short.Parse(ss.Message.Substring("Spid ".Length));
              }
            }
          }
        }
        catch (InvalidOperationException)
        {
          // If beginning or using a transaction throws InvalidOperationException, the batch is run
          // once more with no transaction at all.
          _transact = null;
          cmd.Transaction = null;
          cmd.ExecuteNonQuery();
        }
      }
    }

    public string ServerName
    {
      get { return _server; }
      set
      {
        CheckOpen();
        _server = value;
      }
    }

    /// <summary>
    /// When connected and no user name is known, as with integrated security or after Close, the
    /// login is read once with SELECT system_user through SqlQuery and cached in _user.
    /// </summary>
    public string UserName
    {
      get
      {
        if (IsActive && string.IsNullOrEmpty(_user))
        {
          KeyValueList lst = SqlQuery("SELECT system_user", false);
          if (lst.Count > 0)
          {
			  _user = lst[0].Value.ToString();
          }
        }

        return _user;
      }
      set
      {
        CheckOpen();
        _user = value;
      }
    }

    /// <summary>
    /// Set by Open: true when both user and password were empty, so Windows authentication was
    /// used.
    /// </summary>
    public bool IntegratedSecurity
    {
      get { return _integratedSecurity; }
    }

    /// <summary>
    /// Write-only; the value kept in _password is also reused by CloneConnection and
    /// GetConnectionParameters.
    /// </summary>
    public string Password
    {
      set
      {
        CheckOpen();
        _password = value;
      }
    }

    public string Database
    {
      get { return _database; }
      set
      {
        CheckOpen();
        _database = value;
      }
    }

    /// <summary>
    /// Opens (if needed) and sets a connection.
    /// </summary>
    /// 
    public void Open()
    {
      // Throws ConnectionOpenException when the connection is already open, so Open works only on
      // a closed connection.
      CheckOpen();

      _app.RaiseEvent(AppEventType.Connecting);

      SqlConnectionStringBuilder stringBuilder = new SqlConnectionStringBuilder();
      stringBuilder.DataSource = _server;
      stringBuilder.InitialCatalog = _database;

      // Integrated security is chosen only when both user and password are empty; if either is
      // non-empty, both values are sent as a SQL login.
      if ((string.IsNullOrEmpty(_user) && string.IsNullOrEmpty(_password)))
      {
        stringBuilder.IntegratedSecurity = true;
      }
      else
      {
        stringBuilder.IntegratedSecurity = false;
        stringBuilder.UserID = _user;
        stringBuilder.Password = _password;
      }

      _integratedSecurity = stringBuilder.IntegratedSecurity;

      // With pooling off, Close ends the server session rather than returning it to a pool.
      stringBuilder.Pooling = false;

      stringBuilder.ApplicationName = CommonProductInfo.ProgramName;
      stringBuilder.TypeSystemVersion = "SQL Server 2008";
      stringBuilder.ConnectTimeout = 30;
      // Encryption is requested for every server except LocalDB, as judged by
      // SqlServerEdition.IsLocalDb.
      stringBuilder.Encrypt = !SqlServerEdition.IsLocalDb(_server);

      _connect.ConnectionString = stringBuilder.ConnectionString;

      try
      {
        _connect.OpenAndConfigure();

        // The builder's PacketSize still holds its default of 8000 here. If the server reports a
        // larger size for this session, the connection is closed and reopened with that size. For
        // example, a reported 16384 leads to a reopen with 16384, while a reported 4096 keeps the
        // first connection.
        int effectiveNetworkPacketSize = GetNetworkPacketSize(_connect);
        if (effectiveNetworkPacketSize > stringBuilder.PacketSize)
        {
          stringBuilder.PacketSize = effectiveNetworkPacketSize;

          // The reopen runs under _app.PauseStateChanges, and Connected is raised only once, after
          // the final open.
          using (_app.PauseStateChanges())
          {
            _connect.Close();
            _connect.ConnectionString = stringBuilder.ConnectionString;
            _connect.OpenAndConfigure();
          }
        }

        _app.RaiseEvent(AppEventType.Connected);
      }
      catch (SqlException ex)
      {
        // Open failures go through SqlExceptionFilter, and Connected is not raised for them.
        SqlExceptionFilter.ThrowError(this, ex, SqlErrorContext.Create(this));
      }
    }

    /// <summary>
    /// Reads net_packet_size for the current session from sys.dm_exec_connections, passing
    /// _transact along to the execution.
    /// </summary>
    private int GetNetworkPacketSize(SqlConnection connection)
    {
      using (var cmd = new SqlCommand("SELECT [net_packet_size] FROM sys.dm_exec_connections WHERE [session_id] = @@spid", connection))
      {
        return cmd.ExecuteWithTransaction(_ => Convert.ToInt32(_.ExecuteScalar()), _transact, connection, true);
      }
    }

    /// <summary>
    /// Closes a connection.
    /// </summary>
    /// 
    public void Close()
    {
	  try
      {
		// Probes first, so a connection that was dropped outside the Open state can be reopened
		// before the rollback below needs it.
		CheckAlive(false);

		// before closing the connection we should open if closed and rollback
		// transaction if needed
		if (InTransaction)
		  Rollback();

		_app.RaiseEvent(AppEventType.Disconnecting);

		// The cached commands are dropped so the next use builds them again on the reopened
		// connection.
		_transact = null;
		_genCmd = null;
		_procCmd = null;
		_queryCmd = null;
		if (_connect != null)
		  _connect.Close();

		// After closing, _user is reset to the login in the connection string. With integrated
		// security that login is empty, so UserName queries system_user again after the next Open.
		_user = (new SqlConnectionStringBuilder(Connection.ConnectionString)).UserID;

		_app.RaiseEvent(AppEventType.Disconnected);
	  }
      catch (SqlException ex)
      {
        SqlExceptionFilter.ThrowError(this, ex, SqlErrorContext.Create(this));    
      }
    }
    
    /// <summary>
    /// Command default timeout
    /// </summary>
    /// 
    public int CommandTimeout
    {
      // Seconds applied to each command. The field starts at 0, and ADO.NET treats 0 as no time
      // limit.
      get { return _commandTimeout; }
      set { _commandTimeout = value; }
    }

    public bool IsActive
    {
      // True in every state except Closed, including Connecting and Broken.
      get { return (_connect != null && (_connect.State != ConnectionState.Closed)); }
    }

    public SqlConnection Connection
    {
      get { return _connect; }
    }

    public SqlTransaction Transaction
    {
      get { return _transact; }
    }

    /// <summary>
    /// Starts the single explicit transaction. A second call while one is open throws
    /// NotSupportedException, so nesting is not available.
    /// </summary>
    public void BeginTransaction(IsolationLevel isolationLevel = IsolationLevel.ReadCommitted)
    {
      CheckAlive(false);

      if (InTransaction)
        throw new NotSupportedException();

      try
      {
        _transact = _connect.BeginTransaction(isolationLevel);
      }
      catch (SqlException ex)
      {
        SqlExceptionFilter.ThrowError(this, ex, SqlErrorContext.Create(this));    
      }
    }

    public void Commit()
    {
      CheckAlive(false);

      // Commit and Rollback require an open transaction and clear _transact in finally, so the
      // instance leaves the transaction even when the server call fails.
      if (!InTransaction)
        throw new NotSupportedException();

      try
      {
        _transact.Commit();
      }
      catch (SqlException ex)
      {
        SqlExceptionFilter.ThrowError(this, ex, SqlErrorContext.Create(this));    
      }
      finally
      {
        _transact = null;
      }
    }

    public void Rollback()
    {
      CheckAlive(false);

      if (!InTransaction)
        throw new NotSupportedException();

      try
      {
        _transact.Rollback();
      }
      catch (SqlException ex)
      {
        SqlExceptionFilter.ThrowError(this, ex, SqlErrorContext.Create(this));    
      }
      finally
      {
        _transact = null;
      }
    }

    public bool InTransaction
    {
      // Each execution method reads this before and after its work to tell its own transaction
      // apart from the caller's.
      get { return (_transact != null); }
    }


    /// <summary>
    /// Prepare command object that used for gen/get a new identificator.
    /// </summary>
    /// 
    private void InitGenCommand()
    {
      // Built and prepared once. @genname carries the sequence name, and @newid is read back as
      // output after execution. Close resets the command to null.
      if (_genCmd != null) return;

      _genCmd = new SqlCommand();
      _genCmd.Connection = _connect;
      _genCmd.CommandText = "admin.get_new_id";
      _genCmd.CommandType = CommandType.StoredProcedure;
      SqlParameter parIn = new SqlParameter("@genname", SqlDbType.VarChar, 80);
      parIn.Direction = ParameterDirection.Input;
      parIn.Value = null;
      _genCmd.Parameters.Add(parIn);
      SqlParameter parOut = new SqlParameter("@newid", SqlDbType.BigInt);
      parOut.Direction = ParameterDirection.Output;
      parOut.Value = 0;
      _genCmd.Parameters.Add(parOut);
      _genCmd.Prepare();
    }

    /// <summary>
    /// Prepare command object that used for gen/get a new identificator.
    /// </summary>
    /// 
    private void InitCacheNewIdsCommand()
    {
      // Same build-once pattern for admin.cache_new_ids, whose @valuecount asks for that many ids,
      // returned as rows of a result set.
      if (_cacheNewIdsCommand != null) return;

      _cacheNewIdsCommand = new SqlCommand
      {
        Connection = _connect,
        CommandText = "admin.cache_new_ids",
        CommandType = CommandType.StoredProcedure
      };

      var genNameParameter = new SqlParameter("@genname", SqlDbType.VarChar, 80)
      {
        Direction = ParameterDirection.Input,
        Value = null
      };

      _cacheNewIdsCommand.Parameters.Add(genNameParameter);

      var valueCountParameter = new SqlParameter("@valuecount", SqlDbType.Int)
      {
        Direction = ParameterDirection.Input,
        Value = 1
      };

      _cacheNewIdsCommand.Parameters.Add(valueCountParameter);

      _cacheNewIdsCommand.Prepare();
    }

    /// <summary>
    /// Gets new or existing value of identificator.
    /// </summary>
    /// <param name="genName">
    /// The sequence (generator) name.
    /// </param>
    /// <returns>
    /// The next sequence (generator) value.
    /// </returns>
    public long GetNewID(string genName)
    {
      // A null or empty name throws ArgumentException before the command is built or the
      // connection probed.
      if (string.IsNullOrEmpty(genName))
        throw new ArgumentException(nameof(genName));

      InitGenCommand();
      CheckAlive(false);

      _genCmd.Parameters["@genname"].Value = genName;
      _genCmd.CommandTimeout = CommandTimeout;

      try
      {
        // The scalar result is ignored; the id comes from the @newid output parameter, which is
        // filled once the call completes.
        _genCmd.ExecuteWithTransaction(cmd => cmd.ExecuteScalar(), _transact, _connect, true);
      }
      catch (SqlException ex)
      {
        SqlExceptionFilter.ThrowError(this, ex, SqlErrorContext.Create(this));
      }
      finally
      {
        // Clears the command's transaction so the cached command keeps no reference to a finished
        // one.
        _genCmd.Transaction = null;
      }

      return _genCmd.Parameters["@newid"].Value.ToLongInt();
    }

    public long[] GetNewIds(string genName, int valueCount)
    {
      if (string.IsNullOrEmpty(genName))
        throw new ArgumentException("Invalid generator name", nameof(genName));

      // A count below 1 throws ArgumentException, so the returned array always has at least one
      // slot.
      if (valueCount < 1)
        throw new ArgumentException("Invalid value count", nameof(valueCount));

      InitCacheNewIdsCommand();
      CheckAlive(false);

      var result = new long[valueCount];

      _cacheNewIdsCommand.Parameters["@genname"].Value = genName;
      _cacheNewIdsCommand.Parameters["@valuecount"].Value = valueCount;
      _cacheNewIdsCommand.CommandTimeout = CommandTimeout;

      try
      {
        _cacheNewIdsCommand.ExecuteWithTransaction(cmd =>
        {
          using (var reader = cmd.ExecuteReader())
          {
            // An empty result throws NotSupportedException. Rows fill result in order, one id per
            // row from the first column; for example valueCount 3 and rows 501, 502 and 503 give
            // [501, 502, 503]. Fewer rows leave trailing zeros, and more rows than valueCount
            // throw IndexOutOfRangeException.
            if (!reader.HasRows)
              throw new NotSupportedException();

            int i = 0;
            while (reader.Read())
            {
              result[i] = reader.GetInt64(0);
              i++;
            }
          }
          return result;
        }, _transact, _connect, true);
      }
      catch (SqlException ex)
      {
        SqlExceptionFilter.ThrowError(this, ex, SqlErrorContext.Create(this));
      }
      finally
      {
        _cacheNewIdsCommand.Transaction = null;
      }

      // The lambda fills this same array, so the ids are returned here rather than taken from the
      // call's result.
      return result;
    }

    /// <summary>
    /// Execute stored procedure.
    /// </summary>
    /// <param name="procName">
    /// Name of stored procedure.
    /// </param>
    /// <param name="commit">
    /// The commit changes.
    /// If True then changes will be committed.
    /// </param>
    /// <param name="procParams">
    /// Dictionary of parameters.
    /// </param>
    /// 
    public void ProcExecEx(string procName, bool commit, IDictionary<string, object> procParams)
    {
      CheckAlive(false);

      // clear
      if (_procCmd == null)
      {
        _procCmd = new SqlCommand();
        _procCmd.Connection = _connect;
        _procCmd.CommandType = CommandType.StoredProcedure;
      }

      // let fill
      _procCmd.CommandText = procName;
      // Parameters are cleared on every call because the same _procCmd is shared with
      // ProcExecTypedParams, ProcExecCore and ProcQuery; each SqlParameter infers its type from
      // its value.
      _procCmd.Parameters.Clear();
      foreach (KeyValuePair<string, object> par in procParams)
      {
        SqlParameter sqlPar = new SqlParameter(par.Key, par.Value);
        _procCmd.Parameters.Add(sqlPar);
      }

      // exec
      bool lastInTrans = InTransaction;
      try
      {
        // With commit true and no caller transaction, a ReadCommitted transaction is started here
        // and committed after the call. With commit true inside a caller's transaction, Commit
        // ends the caller's transaction. With commit false, the command joins _transact if there
        // is one and otherwise runs without a transaction.
        if (!lastInTrans && commit)
          BeginTransaction(IsolationLevel.ReadCommitted);

        _procCmd.CommandTimeout = CommandTimeout;

        _procCmd.ExecuteNonQueryWithTransaction(_transact, _connect, true);

        if (commit)
          Commit();
      }
      finally
      {
        // Only a transaction started by this call that is still open after a failure is rolled
        // back; a caller's transaction is left to the caller.
        if (InTransaction && !lastInTrans)
          Rollback();

        _procCmd.Transaction = null;
      }
    }

    public void ProcExecTypedParams(string procName, bool commit, params object[] procParams)
    {
      CheckAlive(false);

      // clear
      if (_procCmd == null)
      {
        _procCmd = new SqlCommand();
        _procCmd.Connection = _connect;
        _procCmd.CommandType = CommandType.StoredProcedure;
      }

      // let fill
      _procCmd.CommandText = procName;
      _procCmd.Parameters.Clear();
      // Arguments come in threes: name, value and DbType, for example "@Id", 7L, DbType.Int64. A
      // length not divisible by 3 throws NotSupportedException, and a third item that is not a
      // DbType makes the cast throw InvalidCastException.
      if (procParams.Length % 3 != 0)
        throw new NotSupportedException();

      for (int i = 0; i < procParams.Length; i += 3)
      {
        var p = new SqlParameter(procParams[i].ToString(), procParams[i + 1])
        {
          DbType = (DbType)procParams[i + 2]
        };
        _procCmd.Parameters.Add(p);
      }

      // exec
      bool lastInTrans = InTransaction;
      try
      {
        if (!lastInTrans && commit)
          BeginTransaction(IsolationLevel.ReadCommitted);

        _procCmd.CommandTimeout = CommandTimeout;

        _procCmd.ExecuteNonQueryWithTransaction(_transact, _connect, true);

        if (commit)
          Commit();
      }
      finally
      {
        if (InTransaction && !lastInTrans)
          Rollback();

        _procCmd.Transaction = null;
      }
    }

    /// <summary>
    /// Same flow as ProcExecEx, but it takes name-value pairs and an explicit timeout instead of
    /// CommandTimeout; an odd number of items throws NotSupportedException.
    /// </summary>
    private void ProcExecCore(int commandTimeout, string procName, bool commit, params object[] procParams)
    {
      CheckAlive(false);

      // clear
      if (_procCmd == null)
      {
        _procCmd = new SqlCommand();
        _procCmd.Connection = _connect;
        _procCmd.CommandType = CommandType.StoredProcedure;
      }

      // let fill
      _procCmd.CommandText = procName;
      _procCmd.Parameters.Clear();
      if ((procParams.Length % 2) != 0)
        throw new NotSupportedException();

      for (int i = 0; i < procParams.Length; i += 2)
      {
        var p = new SqlParameter(procParams[i].ToString(), procParams[i + 1]);
        _procCmd.Parameters.Add(p);
      }

      // exec
      var lastInTrans = InTransaction;
      try
      {
        if (!lastInTrans && commit)
          BeginTransaction(IsolationLevel.ReadCommitted);

        _procCmd.CommandTimeout = commandTimeout;

        _procCmd.ExecuteNonQueryWithTransaction(_transact, _connect, true);

        if (commit)
          Commit();
      }
      finally
      {
        if (InTransaction && !lastInTrans)
          Rollback();

        _procCmd.Transaction = null;
      }
    }

    public void LongProcExec(string procName, bool commit, params object[] procParams)
    {
      // Timeout 0 lets the procedure run with no time limit.
      ProcExecCore(0, procName, commit, procParams);
    }

    /// <summary>
    /// Executes a Dynamic SQL stored procedure with "odd"-"even" pair parameters
    /// </summary>
    /// <param name="procName">Name of stored procedure.</param>
    /// <param name="commit">
    /// The commit changes.
    /// If True then changes will be committed.
    /// </param>
    /// <param name="procParams">
    /// An array of procedure parameters. Ex: 
    /// ProcExec("Client.Client_AddNew", true, "@ClientCode", "100", "@ClientAbbrev", "MVal")
    /// </param>
    /// 
    public void ProcExec(string procName, bool commit, params object[] procParams)
    {
      if ((procParams.Length % 2) != 0)
        throw new NotSupportedException();

      // Pairs are copied into a dictionary, so a repeated parameter name throws ArgumentException
      // from Dictionary.Add before the procedure runs.
      var pars = new Dictionary<string, object>();
      for (int i = 0; i < procParams.Length; i += 2)
        pars.Add(procParams[i].ToString(), procParams[i + 1]);

      ProcExecEx(procName, commit, pars);
    }

    //////////////////////////////////////////////////////////////////////////
    /////////////////////////SELECT-EXECUTION-TOOLS///////////////////////////
    //////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Executes a Dynamic SQL query.
    /// </summary>
    /// <param name="querySql">
    /// The SQL query string.
    /// </param>
    /// <param name="queryParams"> 
    /// An array of query parameters. Ex: 
    /// SqlExec("SELECT Type FROM SYss WHERE ClientCode=@ClientCode", false, "@ClientCode", "100")
    /// </param>
    /// 
    public void SqlExec(string querySql, bool commit, params object[] queryParams)
    {
      // Runs text as a non-query on the shared _queryCmd, which SqlQueryTable, SqlQueryDataSet and
      // SqlQuery also refill, with the same transaction handling as ProcExecEx.
      CheckAlive(false);

      // clear
      if (_queryCmd == null)
      {
        _queryCmd = new SqlCommand();
        _queryCmd.Connection = _connect;
        _queryCmd.CommandType = CommandType.Text;
      }

      // let fill
      _queryCmd.CommandText = querySql;
      _queryCmd.Parameters.Clear();
      if ((queryParams.Length % 2) != 0)
        throw new NotSupportedException();
      for (int i = 0; i < queryParams.Length; i += 2)
        _queryCmd.Parameters.Add(new SqlParameter(queryParams[i].ToString(), queryParams[i + 1]));

      // exec
      bool lastInTrans = InTransaction;
      try
      {
        if (!lastInTrans && commit)
          BeginTransaction(IsolationLevel.ReadCommitted);

        _queryCmd.CommandTimeout = CommandTimeout;

        _queryCmd.ExecuteNonQueryWithTransaction(_transact, _connect, true);

        if (commit)
          Commit();
      }
      finally
      {
        if (InTransaction && !lastInTrans)
          Rollback();

        _queryCmd.Transaction = null;
      }
    }

    /// <summary>
    /// Executes a stored procedure and returns the first row of its result.
    /// </summary>
    /// <param name="procName">Name of stored procedure.</param>
    /// <param name="commit">
    /// The commit changes.
    /// If True then changes will be committed.
    /// </param>
    /// <param name="procParams">
    /// An array of procedure parameters. Ex: 
    /// ProcQuery("CommonDB.Common_GetClientInfo", true, "@ClientCode", 
    /// /resultClientCode/, "@ClientType", resultClientType)
    /// </param>
    /// 
    public KeyValueList ProcQuery(string procName, bool commit, params object[] procParams)
    {
      // Reads at most one row: each column becomes a name-value pair in column order, and no row
      // gives an empty list.
      CheckAlive(false);

      // clear
      if (_procCmd == null)
      {
        _procCmd = new SqlCommand();
        _procCmd.Connection = _connect;
        _procCmd.CommandType = CommandType.StoredProcedure;
      }

      // let fill
      _procCmd.CommandText = procName;
      _procCmd.Parameters.Clear();
      if ((procParams.Length % 2) != 0)
        throw new NotSupportedException();

      for (int i = 0; i < procParams.Length; i += 2)
        _procCmd.Parameters.Add(new SqlParameter(procParams[i].ToString(), procParams[i + 1]));

      // exec
      bool lastInTrans = InTransaction;
      try
      {
        if (!lastInTrans && commit)
          BeginTransaction(IsolationLevel.ReadCommitted);

        IDataReader rd = null;
        KeyValueList result = new KeyValueList();
        try
        {
          _procCmd.CommandTimeout = CommandTimeout;

          rd = _procCmd.ExecuteReaderWithTransaction(_transact, _connect, CommandBehavior.SingleRow, true);

          if (rd == null)
            throw new InternalErrorException(this, "The value read from the database was null");

          if (rd.Read())
            for (int i = 0; i < rd.FieldCount; i++)
              result.Add(new KeyValuePair(rd.GetName(i), rd.GetValue(i)));

          // The reader is closed before Commit, because the connection cannot commit while a
          // reader is open on it; the finally closes it again on the failure path.
          rd.Close();
        }
        catch (SqlException ex)
        {
          SqlExceptionFilter.ThrowError(this, ex, SqlErrorContext.Create(this));
        }
        finally
        {
          if (rd != null)
            rd.Close();
        }

        if (commit)
          Commit();

        return result;
      }
      finally
      {
        if (InTransaction && !lastInTrans)
          Rollback();

        _procCmd.Transaction = null;
      }
    }

    /// <summary>
    /// Executes a Dynamic SQL query DataTable.
    /// </summary>
    /// <param name="querySql">
    /// The SQL query string.
    /// </param>
    /// <param name="queryParams"> 
    /// An array of query parameters. Ex: 
    /// SqlQueryTable("SELECT Type FROM APS_DocType WHERE Code=@Code", false, "@Code", "100")
    /// </param>
    /// 
    public DataTable SqlQueryTable(string querySql, bool commit, params object[] queryParams)
    {
      // Passes CommandTimeout as the limit to the internal overload.
      return SqlQueryTable(querySql, commit, CommandTimeout, queryParams);
    }

    /// <summary>
    /// Builds a pass-through query for the linked server REPORT_SERVER and runs it through
    /// CommonClient.CommonClient_Exec without starting a transaction of its own.
    /// </summary>
    public DataTable ReportQuery(string querySql, params object[] queryParams)
    {
      // Null or empty text, null parameters, or an odd number of parameter items throw before
      // anything is sent.
      if (querySql == null)
        throw new ArgumentNullException("querySql");
      if (querySql == string.Empty)
        throw new ArgumentException((string)(Translate)Translate.TEXT_SDNtxBOfMVQfjFXlrNrH, "querySql");

      if (queryParams == null)
        throw new ArgumentNullException("queryParams");
      if ((queryParams.Length % 2) != 0)
        throw new ArgumentException((string)(Translate)Translate.TEXT_kLEZpwqYABRMhQvDNZOm, "queryParams");

      // Double quotes are doubled because the text is placed inside a double-quoted argument. For
      // example, SELECT "a" becomes SELECT ""a"", giving OPENQUERY([REPORT_SERVER], "SELECT
      // ""a""").
      querySql = querySql.Replace("\"", "\"\"");

      StringBuilder exprCmd = new StringBuilder();
      exprCmd.AppendFormat("SELECT * FROM OPENQUERY([REPORT_SERVER], \"{0}\")", querySql);

      // With parameters, a comma and the declaration and value lists from GetParamString follow
      // the OPENQUERY text; with none, nothing is appended.
      string sqlParams = GetParamString(queryParams);
      if (!string.IsNullOrEmpty(sqlParams))
        exprCmd.Append(", ").Append(sqlParams);

      // The whole built text is sent as @ReportCommand to a text command whose text is
      // CommonClient.CommonClient_Exec, using CommandTimeout.
      return SqlQueryTable("CommonClient.CommonClient_Exec", false, CommandTimeout,
        "@ReportCommand", exprCmd.ToString());
    }

    /// <summary>
    /// Returns a value that indicates that the connection if closing now or not.
    /// </summary>
    public bool IsClosing
    {
      // Follows the application state, not the connection; CheckAlive returns early while this is
      // true.
      get { return _app.State == ApplicationState.Closing; }
    }

    private static string GetParamString(object[] queryParams)
    {
      if (queryParams.Length == 0)
        return string.Empty;

      List<string> lstNames = new List<string>();
      List<string> lstValues = new List<string>();
      for (int i = 0; i < queryParams.Length; i += 2)
      {
        string pName = queryParams[i].ToString();
        if (string.IsNullOrEmpty(pName))
          throw new ArgumentException((string)(Translate)Translate.TEXT_vVDIvXoHuxscgKEBebqo, "queryParams");
        char[] pNameChs = pName.ToCharArray();
        // A name must have at least two characters, start with '@', have a letter second and only
        // letters or digits after that. For example, @Code1 passes, @1x fails on its second
        // character and @a_b fails on '_'.
        if (pNameChs.Length < 2)
          throw new ArgumentException((string)(Translate)Translate.TEXT_XvZznVxKHcuzFYJsOMJn, "queryParams");
        if (pNameChs[0] != '@')
          throw new ArgumentException((string)(Translate)Translate.TEXT_hLTCwVeKISgUUqpgHTDK, "queryParams");
        if (!Char.IsLetter(pNameChs[1]))
          throw new ArgumentException((string)(Translate)Translate.TEXT_DQeoqiXpJWmyKEHVBHRw, "queryParams");
        for (int j = 2; j < pNameChs.Length; j++)
          if (!Char.IsLetterOrDigit(pNameChs[j]))
            throw new ArgumentException(String.Format((string)(Translate)Translate.TEXT_nJqMkiAKVAByRCZUEBMf, pNameChs[j]), "queryParams");

        string paramValue = Converter.ToSQL(queryParams[i + 1]);
        Type t = Converter.GetCompatibleType(queryParams[i + 1]);
        // Types with no entry in Converter.Type2SqlTypeDictionary are declared as NVARCHAR(4000).
        string typeName = "NVARCHAR(4000)";
        string sqlType;
        if (Converter.Type2SqlTypeDictionary.TryGetValue(t, out sqlType))
          typeName = sqlType;

        lstNames.Add(pName + " " + typeName);
        lstValues.Add(pName + " = " + paramValue);
      }

      return "(" + String.Join(", ", lstNames.ToArray()) + ") SET (" + String.Join(", ", lstValues.ToArray()) + ")";
    }

    /// <summary>
    /// Fills a DataTable from a text query with the given timeout, following the same transaction
    /// rules as ProcExecEx.
    /// </summary>
    internal DataTable SqlQueryTable(string querySql, bool commit, int commandTimeout, params object[] queryParams)
    {
      CheckAlive(false);

      // clear
      if (_queryCmd == null)
      {
        _queryCmd = new SqlCommand();
        _queryCmd.Connection = _connect;
        _queryCmd.CommandType = CommandType.Text;
      }

      // let fill
      _queryCmd.CommandText = querySql;
      _queryCmd.Parameters.Clear();
      if ((queryParams.Length % 2) != 0)
        throw new NotSupportedException();
      for (int i = 0; i < queryParams.Length; i += 2)
        _queryCmd.Parameters.Add(new SqlParameter(queryParams[i].ToString(), queryParams[i + 1]));

      // exec
      bool lastInTrans = InTransaction;
      try
      {
        if (!lastInTrans && commit)
          BeginTransaction(IsolationLevel.ReadCommitted);

        _queryCmd.AssignTransaction(_transact, _connect);

        DataTable result = new DataTable();
        _queryCmd.CommandTimeout = commandTimeout;

        using (var da = new SqlDataAdapter(_queryCmd))
          da.FillWithTransaction(result, _transact, _connect, false);

        if (commit)
          Commit();

        return result;
      }
      catch (SqlException ex)
      {
        // ThrowError is handed the exception; the return null after it is reached only if
        // ThrowError returns.
        SqlExceptionFilter.ThrowError(this, ex, SqlErrorContext.Create(this));
        return null;
      }
      finally
      {
        if (InTransaction && !lastInTrans)
          Rollback();

        _queryCmd.Transaction = null;
      }
    }

    /// <summary>
    /// Fills a DataSet from _queryCmd as already filled by SqlQueryDataSet, so each result set of
    /// the batch becomes one table.
    /// </summary>
    private DataSet ExecuteDataSetFill(int commandTimeout, SqlTransaction transaction, SqlConnection connection)
    {
      DataSet result = new DataSet();
      _queryCmd.CommandTimeout = commandTimeout;

      using (var da = new SqlDataAdapter(_queryCmd))
        da.FillWithTransaction(result, transaction, connection, false);

      return result;
    }

    /// <summary>
    /// Same flow as SqlQueryTable, but every result set of the batch is kept, through
    /// ExecuteDataSetFill.
    /// </summary>
    internal DataSet SqlQueryDataSet(string querySql, bool commit, int commandTimeout, params object[] queryParams)
    {
      CheckAlive(false);

      // clear
      if (_queryCmd == null)
      {
        _queryCmd = new SqlCommand();
        _queryCmd.Connection = _connect;
        _queryCmd.CommandType = CommandType.Text;
      }

      // let fill
      _queryCmd.CommandText = querySql;
      _queryCmd.Parameters.Clear();
      if ((queryParams.Length % 2) != 0)
        throw new NotSupportedException();
      for (int i = 0; i < queryParams.Length; i += 2)
        _queryCmd.Parameters.Add(new SqlParameter(queryParams[i].ToString(), queryParams[i + 1]));

      // exec
      bool lastInTrans = InTransaction;
      try
      {
        if (!lastInTrans && commit)
          BeginTransaction(IsolationLevel.ReadCommitted);

        _queryCmd.AssignTransaction(_transact, _connect);

        var result = ExecuteDataSetFill(commandTimeout, _transact, _connect);

        if (commit)
          Commit();

        return result;
      }
      catch (SqlException ex)
      {
        SqlExceptionFilter.ThrowError(this, ex, SqlErrorContext.Create(this));
        return null;
      }
      finally
      {
        if (InTransaction && !lastInTrans)
          Rollback();

        _queryCmd.Transaction = null;
      }
    }

    /// <summary>
    /// Executes a Dynamic SQL query.
    /// </summary>
    /// <param name="querySql">
    /// The SQL query string.
    /// </param>
    /// <param name="queryParams"> 
    /// An array of query parameters. Ex: 
    /// SqlQuery("SELECT Type FROM APS_DocType WHERE Code=@Code", false, "@Code", "100")
    /// </param>
    /// 
    public KeyValueList SqlQuery(string querySql, bool commit, params object[] queryParams)
    {
      // Returns the first row of a text query as name-value pairs, or an empty list when there is
      // no row; UserName relies on this for system_user.
      CheckAlive(false);

      // clear
      if (_queryCmd == null)
      {
        _queryCmd = new SqlCommand();
        _queryCmd.Connection = _connect;
        _queryCmd.CommandType = CommandType.Text;
      }

      // let fill
      _queryCmd.CommandText = querySql;
      _queryCmd.Parameters.Clear();
      if ((queryParams.Length % 2) != 0)
        throw new NotSupportedException();
      for (int i = 0; i < queryParams.Length; i += 2)
        _queryCmd.Parameters.Add(new SqlParameter(queryParams[i].ToString(), queryParams[i + 1]));

      // exec
      bool lastInTrans = InTransaction;
      IDataReader rd = null;
      try
      {
        if (!lastInTrans && commit)
          BeginTransaction(IsolationLevel.ReadCommitted);

        KeyValueList result = new KeyValueList();
        try
        {
          _queryCmd.CommandTimeout = CommandTimeout;

          rd = _queryCmd.ExecuteReaderWithTransaction(_transact, _connect, CommandBehavior.SingleRow, true);

          if (rd == null)
            throw new InternalErrorException(this, "The value read from the database was null");

          if (rd.Read())
            for (int i = 0; i < rd.FieldCount; i++)
              result.Add(new KeyValuePair(rd.GetName(i), rd.GetValue(i)));
        }
        finally
        {
          // The reader is closed here, before Commit below, since the connection cannot commit
          // while the reader stays open.
          if (rd != null)
            rd.Close();
        }

        if (commit)
          Commit();

        return result;
      }
      catch (SqlException ex)
      {
        SqlExceptionFilter.ThrowError(this, ex, SqlErrorContext.Create(this));
        return null;
      }
      finally
      {
        if (InTransaction && !lastInTrans)
          Rollback();

        if (_queryCmd != null)
          _queryCmd.Transaction = null;
      }
    }

    #region "IDisposable"

    /// <summary>
    /// Disposes and drops the connection; afterwards GetCurrentConnection and CloneConnection throw
    /// NotSupportedException.
    /// </summary>
    public void Dispose()
    {
      if (_connect != null)
      {
        _connect.Dispose();
        _connect = null;
      }
    }

    #endregion

    public SqlConnection GetCurrentConnection()
    {
      if (_connect == null)
        throw new NotSupportedException("Connection is not opened");
      return _connect;
    }

    public SqlConnection CloneConnection(string databaseName)
    {
      if (_connect == null)
        throw new NotSupportedException("Connection is not opened");

      // Returns a new, unopened connection with the same settings pointed at databaseName. The
      // password is set again from _password because the connection string of an opened
      // SqlConnection omits it unless Persist Security Info is on.
      return new SqlConnection((new SqlConnectionStringBuilder(_connect.ConnectionString)
      {
        Password = _password,
        InitialCatalog = databaseName
      }).ToString());

    }

    internal void GetConnectionParameters(Reporting.IConnectionParameters parameters)
    {
      if (parameters == null)
        throw new ArgumentNullException("parameters");

      // Only parameter objects whose type comes from this assembly are accepted; others throw
      // NotSupportedException.
      if (parameters.GetType().Assembly != this.GetType().Assembly)
        throw new NotSupportedException();

      // The designer gets the current settings with the password restored and pooling turned on,
      // unlike the pooling-off string that Open uses.
      var result = new SqlConnectionStringBuilder(_connect.ConnectionString)
      {
        Password = _password,
        Pooling = true
      };
      // Encryption is recomputed from the string's data source and turned off only for LocalDB,
      // matching Open.
      result.Encrypt = !SqlServerEdition.IsLocalDb(result.DataSource);
      CustomStringConnectionParameters custParams = new CustomStringConnectionParameters(result.ConnectionString);
      parameters.SetParameters(custParams);
    }

    private readonly IApplicationInternals _app;

    private SqlConnection _connect;
    /// <summary>
    /// Holds the single explicit transaction, or null for none; Commit, Rollback, Close and the
    /// probe clear it.
    /// </summary>
    private SqlTransaction _transact;

    /// <summary>
    /// Commands are created on first use and reused. Close resets all of them except
    /// _cacheNewIdsCommand.
    /// </summary>
    private SqlCommand _genCmd;
    private SqlCommand _cacheNewIdsCommand;
    private SqlCommand _procCmd;
    private SqlCommand _queryCmd;

    // SQL connect info
    private string _server;
    private string _user;
    private string _password;
    private string _database;
    private bool _integratedSecurity;
    /// <summary>
    /// Session id from the last full probe, or -1 until one has run.
    /// </summary>
    private short _spid;
    private bool _skipCheckAlive;

	/// <summary>
	/// Time of the last successful CheckAlive, read and written only under
	/// _lastAliveCheckLockObject.
	/// </summary>
	private DateTime _lastAliveCheckTime;
    private readonly object _lastAliveCheckLockObject = new object();

	// command timeout
	private int _commandTimeout;
  }
}
