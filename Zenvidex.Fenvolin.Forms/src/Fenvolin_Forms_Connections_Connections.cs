/*
 * Builds the list of selectable connections. It enumerates SQL Server instances, runs one
 * background thread per server to list that server's databases with an embedded SQL script, waits
 * for every thread, and then adds one Connection per database found. Loading is true throughout,
 * so the Connection fields can be written, and progress text is reported through ProgressHandler.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
  internal class ProgressEventArgs : EventArgs
  {
    private readonly String _message;
    public ProgressEventArgs(String message)
    {
      _message = message;
    }

    public String Message
    {
      get
      {
        return _message;
      }
    }
  }

  [Caption("Fenvolin_Forms_Connections_Connections")]
  internal class Connections : BizObjectList<Connection>
  {
    #region Fields

    /// <summary>
    /// With integrated security the stored user name and password are never placed in a connection
    /// string.
    /// </summary>
    private readonly Boolean _integratedSecurity;
    private readonly String _password;
    private readonly String _userName;
    private EventHandler<ProgressEventArgs> _progressHandler;

    #endregion

    #region Constructors

    public Connections(Application app, Boolean integratedSecurity, String userName, String password)
    {
      SetCreateParams(app, null);
      _integratedSecurity = integratedSecurity;
      _userName = userName;
      _password = password;
    }

    #endregion

    #region Properties

    private Boolean _loading;
    internal Boolean Loading
    {
      get
      {
        return _loading;
      }
      private set
      {
        _loading = value;
      }
    }

    #region Events

    internal event EventHandler<ProgressEventArgs> ProgressHandler
    {
      add
      {
        // Removing before adding keeps the same handler from being subscribed twice.
        _progressHandler -= value;
        _progressHandler += value;
      }
      remove
      {
        _progressHandler -= value;
      }
    }

    #endregion

    #endregion

    #region Implementation

    private void RaiseProgressEvent(string message)
    {
      if (_progressHandler != null) _progressHandler(this, new ProgressEventArgs(message));
    }

    #endregion

    #region Overrides

    protected override void OpenInternal()
    {
      // The finally block below resets this flag even if enumeration or saving throws.
      Loading = true;
      try
      {
        RaiseProgressEvent(Translate.Key(517));
        var servers = new List<string>(DataSourceEnumerator.GetSqlServers());
        // The count passed here is the number of servers found.
        RaiseProgressEvent(string.Format(Translate.Key(611), servers.Count, Translate.Key(703)));
        var threads =
          new List<DatabaseBrowser>();
        foreach (string server in servers)
          threads.Add(new DatabaseBrowser(server, _integratedSecurity, _userName, _password));
        // All threads start before any is joined, so servers are queried in parallel and the total
        // wait is set by the slowest one.
        foreach (DatabaseBrowser thread in threads)
          thread.BeginBrowse();
        foreach (DatabaseBrowser thread in threads)
          thread.EndBrowse();
        // Every thread has finished by now, so each Databases list is complete and no longer
        // changing.
        foreach (DatabaseBrowser thread in threads)
          foreach (Database database in thread.Databases)
          {
            Connection connection = AddNew();
            try
            {
              connection.Name.AsString = string.Empty;
              connection.Server.AsString = thread.Server;
              connection.Database.AsString = database.Name;
              connection.Version.AsString = database.Version;
              connection.Save();
            }
            finally
            {
              // Cancel runs even when a setter or Save throws.
              connection.Cancel();
            }
          }
      }
      finally
      {
        Loading = false;
      }
    }

    protected override void CloseInternal()
    {
    }

    #endregion

    #region DatabaseBrowser

    private sealed class Database
    {
      private readonly String _name;
      private readonly String _version;
      public Database(string name, string version)
      {
        _name = name;
        _version = version;
      }

      public string Name
      {
        get
        {
          return _name;
        }
      }

      public string Version
      {
        get
        {
          return _version;
        }
      }
    }

    private class DatabaseBrowser
    {
      private static String _searchDatabasesSql = "";
      private readonly SqlConnectionStringBuilder _connectionString;
      private Thread _thread;

      internal DatabaseBrowser(String server, Boolean integratedSecurity, String userName, String password)
      {
        _databases = new List<Database>();
        // ConnectTimeout is in seconds, so a server that cannot be reached costs its thread about
        // ten seconds before the connection attempt fails.
        _connectionString = new SqlConnectionStringBuilder {DataSource = server, IntegratedSecurity = integratedSecurity, ConnectTimeout = 10};
        if (integratedSecurity) return;
        _connectionString.UserID = userName;
        _connectionString.Password = password;
      }

      internal string Server
      {
        get
        {
          return _connectionString.DataSource;
        }
      }

      private readonly List<Database> _databases;
      internal List<Database> Databases
      {
        get
        {
          return _databases;
        }
      }

      internal void BeginBrowse()
      {
        _thread = new Thread(Browse);
        // The browser passes itself as the thread argument, and Browse reads everything through
        // that reference.
        _thread.Start(this);
      }

      internal void EndBrowse()
      {
        _thread.Join();
      }

      public void Browse(Object data)
      {
        var thread = (DatabaseBrowser)data;
        // The list is cleared first, so a server that fails contributes no databases.
        thread.Databases.Clear();
        try
        {
          using (var adapter = new SqlDataAdapter(GetSearchDatabaseSQL(), thread._connectionString.ToString()))
          {
            using (var table = new DataTable())
            {
              adapter.Fill(table);
              foreach (DataRow row in table.Rows)
              {
                // The script's major, minor, build and revision columns form a Version. For
                // example, 11, 0, 3000, 0 is stored as "11.0.3000.0".
                var version = new Version(Convert.ToInt32(row["major"]), Convert.ToInt32(row["minor"]), Convert.ToInt32(row["build"]), Convert.ToInt32(row["revision"]));
                thread.Databases.Add(new Database(row["name"].ToString(), version.ToString()));
              }
            }
          }
        }
        catch (SqlException)
        {
        }
      }

      private string GetSearchDatabaseSQL()
      {
        lock (_searchDatabasesSql) {
          // The script is read from the embedded resource only while the cached text is null or
          // empty. After that, every browser reuses the cached text.
          if (string.IsNullOrEmpty(_searchDatabasesSql))
          {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Fenvolin.SearchDatabases.sql")) {
              // A missing resource throws InternalErrorException. This is not a SqlException, so
              // Browse does not catch it.
              if (stream == null) throw new InternalErrorException(this, string.Format(Translate.Key(571), "Fenvolin.SearchDatabases.sql"));
              using (var reader = new StreamReader(stream)) {
                _searchDatabasesSql = reader.ReadToEnd();
                return _searchDatabasesSql;
              }
            }
          }

          return _searchDatabasesSql;
        }
      }
    }

    #endregion
  }
}
