/*
 * Maps SQL Server errors onto SqlServerException subclasses. The SqlErrorCode attributes pair each
 * exception type with an error code, either directly or through an ISqlServerExceptionFactory
 * named in the attribute. A factory uses its two IsAccepted overloads to report which codes it
 * handles and which exception types it may return. Its CreateException then picks one of those
 * types from the SqlErrorInfo, sometimes after querying the server again through the
 * IConnectionProvider. Most subclasses only override Message to build a translated text from
 * ServerName, Database and UserName. NullValueException also works out the table, column and form
 * fields involved, and SerialNumberException lists connected clients.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Zenvidex.Fenvolin.Data.Licensing;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
using Converter = Zenvidex.Fenvolin.Tools.Converter;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// SqlError18456Factory produces this type only for Windows log-ins; for any other log-in the
	/// same code yields IncorrectCredentialsException.
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	[SqlErrorCode(typeof(SqlError18456Factory), SqlErrorCode.IncorrectCredentials)]
	public sealed class LogOnAccessDeniedException : SqlServerException
	{
		
		public LogOnAccessDeniedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		
		public LogOnAccessDeniedException(object sender, SqlException sourceException, SqlErrorInfo errorInfo) : base(sender, sourceException, errorInfo) { }

		public override string Message
		{
			
			get
			{
				// The format slots are {0} server, {1} database and {2} user.
				return string.Format((string)(Translate)"Access denied for user '{2}' to database '{1}' on server '{0}'.", ServerName, Database, UserName);
			}
		}
	}

	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	[SqlErrorCode(SqlErrorCode.NullValue)]
	public class NullValueException : SqlServerException
	{
		/// <summary>
		/// This is set only by the main constructor. The deserialization constructor leaves it
		/// null.
		/// </summary>
		[NonSerialized]
		private readonly DataObjectList _dataObjectList;
		
		
		protected NullValueException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		
		public NullValueException(object sender, SqlException sourceException, SqlErrorInfo errorInfo)
			: base(sender, sourceException, errorInfo)
		{
			// If the sender is not a DataObjectList, _dataObjectList stays null and SetErrorFields
			// returns at once.
			_dataObjectList = sender as DataObjectList;
			// Order matters: ParseTableName must fill SchemaName and TableName before
			// CheckFieldName reads them, and _fieldName must be set before SetErrorFields compares
			// against FieldName.
			ParseTableName(sourceException.Message);
			_fieldName = CheckFieldName(sourceException.Message);
			SetErrorFields();
		}
		
		private void ParseTableName(string errMsg)
		{
			// The pattern expects the current Database as the first part of a three-part name. For
			// example, with Database "Shop" and a message containing Table 'Shop.dbo.Orders',
			// SchemaName becomes "dbo" and TableName "Orders". Without a match, both groups yield
			// empty strings rather than null.
			Regex reg = new Regex(@"Table\s+'" + Regex.Escape(Database ?? string.Empty) + @"\.(?<schema>\w+)\.(?<table>\w+)'");
			GroupCollection groups = reg.Match(errMsg).Groups;
			SchemaName = groups["schema"].ToString();
			TableName = groups["table"].ToString();
		}
		
		private string CheckFieldName(string errMsg)
		{
			// Resolves the table class by namespace, e.g. Zenvidex.Fenvolin.QB.dbo.Orders. When no
			// type is found, the field name is null.
			Type _type = Converter.ToType("Zenvidex.Fenvolin.QB." + SchemaName + "." + TableName);
			if (_type == null)
				return null;
			// The table object is built with two null constructor arguments only so its column
			// list can be read.
			TableBase _tableBase = (TableBase)Activator.CreateInstance(_type, new object[2] { null, null });
			for (int i = 0; i < _tableBase.Columns.Count; i++)
			{
				string _columnName = _tableBase.Columns[i].Name;
				// Columns are tried in their declared order, and the first one named as Column
				// 'name' in the message wins. The result is null when none appears.
				Regex reg = new Regex(@"Column\s+'" + _columnName + @"'");
				if (reg.Match(errMsg).Success)
					return _columnName;
			}
			return null;
		}

		
		private void SetErrorFields()
		{
			if (_dataObjectList == null)
				return;
			// Stops at the first FieldPropertyDef whose FieldName equals FieldName, ignoring case;
			// later definitions are never examined.
			for (int i = 0; i < _dataObjectList.PropertyDefs.Count; i++)
			{
				FieldPropertyDef _fieldPropertyDef = _dataObjectList.PropertyDefs[i] as FieldPropertyDef;
				if (_fieldPropertyDef != null && string.Compare(_fieldPropertyDef.FieldName, FieldName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					ErrorFieldPropertyDef = _fieldPropertyDef;
					LookupPropertyDef _lPropertyDef = _fieldPropertyDef as LookupPropertyDef;
					// For a lookup field, the fields its mapping points to are collected as well.
					if (_lPropertyDef != null)
						FillLookupPropertyMapping(_lPropertyDef);
					break;
				}
			}
		}
		
		
		private void FillLookupPropertyMapping(LookupPropertyDef lookupProp)
		{
			// ErrorMappingFieldDefs stays null for a lookup without mappings. Otherwise it holds
			// one entry per mapping, in mapping order, each found by PropertyName in the sender's
			// PropertyDefs.
			if (lookupProp.Mapping.Count > 0)
			{
				ErrorMappingFieldDefs = new FieldPropertyDef[lookupProp.Mapping.Count];
				for (int i = 0; i < lookupProp.Mapping.Count; i++)
					ErrorMappingFieldDefs[i] = (FieldPropertyDef)_dataObjectList.PropertyDefs[lookupProp.Mapping[i].PropertyName];
			}
		}

		
		private string tableName;
		
		public string TableName
		{
			
			get { return tableName; }
			
			private set { tableName = value; }
		}

		
		private string schemaName;
		
		public string SchemaName
		{
			
			get { return schemaName; }
			
			private set { schemaName = value; }
		}

		/// <summary>
		/// Holds the column found by CheckFieldName, or null when no table type or matching column
		/// was found.
		/// </summary>
		private readonly string _fieldName;
		
		public string FieldName
		{
			
			get { return _fieldName; }
		}

		
		/// <summary>
		/// These definitions are not serialized, so a deserialized copy reports null for
		/// ErrorFieldPropertyDef and ErrorMappingFieldDefs.
		/// </summary>
		[NonSerialized]
		private FieldPropertyDef errorFieldPropertyDef;
		
		public FieldPropertyDef ErrorFieldPropertyDef
		{
			
			get { return errorFieldPropertyDef; }
			
			private set { errorFieldPropertyDef = value; }
		}

		
		[NonSerialized]
		private FieldPropertyDef[] errorMappingFieldDefs;
		
		public FieldPropertyDef[] ErrorMappingFieldDefs
		{
			
			get { return errorMappingFieldDefs; }
			
			private set { errorMappingFieldDefs = value; }
		}
	}

	/// <summary>
	/// There are two routes to this type. SqlError4060Factory returns it only for an offline
	/// database, while NetworkErrorTimeout maps straight to it.
	/// </summary>
	[Serializable]
	[SqlErrorCode(typeof(SqlError4060Factory), SqlErrorCode.InaccessibleDatabase)]
	[SqlErrorCode(SqlErrorCode.NetworkErrorTimeout)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class InaccessibleDatabaseException : SqlServerException
	{
		
		public InaccessibleDatabaseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {}
		
		public InaccessibleDatabaseException(object sender, SqlException sourceException, SqlErrorInfo errorInfo) : base(sender, sourceException, errorInfo) { }

		public override string Message
		{
			
			get
			{
				return string.Format((string)(Translate)"Database '{0}' is inaccessible.", Database);
			}
		}
	}

	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	[SqlErrorCode(SqlErrorCode.PasswordExpired)]
	public sealed class PasswordExpiredException : SqlServerException
	{
		
		public PasswordExpiredException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {}
		
		public PasswordExpiredException(object sender, SqlException sourceException, SqlErrorInfo errorInfo) : base(sender, sourceException, errorInfo) { }

		public override string Message
		{
			
			get
			{
				// Only UserName goes into the text; server and database are left out.
				return string.Format((string)(Translate)"The password of user '{0}' has expired.", UserName);
			}
		}
	}

	/// <summary>
	/// SqlError50000Factory builds this for the two serial-number error codes, passing in the
	/// client sessions recorded under the current serial number.
	/// </summary>
	[Serializable]
	[SqlErrorCode(typeof(SqlError50000Factory), SqlErrorCode.FenvolinError)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class SerialNumberException : SqlServerException
	{
		/// <summary>
		/// Null when reading the client list failed.
		/// </summary>
		private readonly IEnumerable<ConnectedClientApp> _connectedClientApps;
		
		public SerialNumberException(object sender, SqlException sourceException, SqlErrorInfo errorInfo, IEnumerable<ConnectedClientApp> connectedClientApps) : base(sender, sourceException, errorInfo)
		{
			_connectedClientApps = connectedClientApps;
		}

		public override string Message
		{
			
			get
			{
				// With no clients to show, the message is just the base text. Otherwise it is the
				// base text, a blank line, a header, then one "user on host (app)" line per
				// client.
				if (_connectedClientApps == null || !_connectedClientApps.Any())
					return base.Message;
				return new StringBuilder().AppendLine(base.Message).AppendLine().AppendLine((string)(Translate)"Connected client applications:").AppendLines(_connectedClientApps.Select(app => string.Format((string)(Translate)"{0} on {1} ({2})", app.UserName, app.HostName, app.AppName))).ToString();
			}
		}
	}

	public sealed class ConnectedClientApp
	{
		
		
		/// <summary>
		/// Maps one CONNECTED_CLIENTS row. Each column goes through ToString and Trim, so a DBNull
		/// value becomes an empty string.
		/// </summary>
		internal static ConnectedClientApp Create(DataRow row)
		{
			return new ConnectedClientApp { HostName = row["HOST_NAME"].ToString().Trim(), UserName = row["NT_USER_NAME"].ToString().Trim(), AppName = row["PROGRAM_NAME"].ToString().Trim()
																																								   };
		}

		private string hostName;
		
		public string HostName
		{
			
			get { return hostName; }
			
			private set { hostName = value; }
		}

		private string userName;
		
		public string UserName
		{
			
			get { return userName; }
			
			private set { userName = value; }
		}

		private string appName;
		
		public string AppName
		{
			
			get { return appName; }
			
			private set { appName = value; }
		}
	}

	internal sealed class SqlError18456Factory : ISqlServerExceptionFactory
	{
		
		public bool IsAccepted(Type exceptionType)
		{
			// Lists every type CreateException can return.
			return exceptionType == typeof(IncorrectCredentialsException) || exceptionType == typeof(LogOnAccessDeniedException);
		}

		
		public bool IsAccepted(SqlErrorCode errorCode)
		{
			return errorCode == SqlErrorCode.IncorrectCredentials;
		}

		
		public SqlServerException CreateException(object sender, SqlException ex, IConnectionProvider connectionProvider, SqlErrorInfo errorInfo)
		{
			// The log-in kind recorded in SqlErrorInfo decides between the two exception types.
			if (errorInfo.IsWindowsLogIn())
				return new LogOnAccessDeniedException(sender, ex, errorInfo);
			return new IncorrectCredentialsException(sender, ex, errorInfo);
		}
	}

	/// <summary>
	/// Handles ConnectionLost: a Windows log-in yields IncorrectDatabaseUserException, any other
	/// log-in IncorrectCredentialsException.
	/// </summary>
	internal sealed class SqlError233Factory : ISqlServerExceptionFactory
	{
		
		public bool IsAccepted(Type exceptionType)
		{
			return exceptionType == typeof(IncorrectCredentialsException) || exceptionType == typeof(IncorrectDatabaseUserException);
		}

		
		public bool IsAccepted(SqlErrorCode errorCode)
		{
			return errorCode == SqlErrorCode.ConnectionLost;
		}

		
		public SqlServerException CreateException(object sender, SqlException ex, IConnectionProvider connectionProvider, SqlErrorInfo errorInfo)
		{
			if (errorInfo.IsWindowsLogIn())
				return new IncorrectDatabaseUserException(sender, ex, errorInfo);
			return new IncorrectCredentialsException(sender, ex, errorInfo);
		}
	}

	internal sealed class SqlError4060Factory : ISqlServerExceptionFactory
	{
		
		public bool IsAccepted(Type exceptionType)
		{
			return exceptionType == typeof(InaccessibleDatabaseException) || exceptionType == typeof(IncorrectDatabaseUserException) || exceptionType == typeof(UnknownDatabaseException);
		}

		
		public bool IsAccepted(SqlErrorCode errorCode)
		{
			return SqlErrorCode.InaccessibleDatabase == errorCode;
		}

		
		public SqlServerException CreateException(object sender, SqlException ex, IConnectionProvider connectionProvider, SqlErrorInfo errorInfo)
		{
			// Finds out why the database could not be opened by asking master about it on a cloned
			// connection. The using block disposes that connection on every path.
			using (SqlConnection connection = connectionProvider.CloneConnection("master"))
			{
				try
				{
					connection.OpenAndConfigure();
					using (SqlDataAdapter databaseStateAdapter = new SqlDataAdapter(GetDatabaseStateSelectQuery(connection, errorInfo.Database)))
					using (DataTable table = new DataTable())
					{
						databaseStateAdapter.Fill(table);
						// No row means no database of that name exists. OFFLINE gives
						// InaccessibleDatabaseException. Any other state means the database exists
						// and is not offline, so the failure is reported as
						// IncorrectDatabaseUserException.
						if (table.Rows.Count == 0)
							return new UnknownDatabaseException(sender, ex, errorInfo);
						if (table.Rows[0]["STATE_DESC"].ToString() == "OFFLINE")
							return new InaccessibleDatabaseException(sender, ex, errorInfo);
						return new IncorrectDatabaseUserException(sender, ex, errorInfo);
					}
				}
				catch (SqlException sqlEx)
				{
					// Runs only if the diagnostic query itself throws a SqlException; other
					// exception types propagate. Its details are appended to
					// errorInfo.InternalError on the same errorInfo handed to the returned
					// SqlServerException, so the original error is kept and the extra cause
					// travels with it.
					if (string.IsNullOrWhiteSpace(errorInfo.InternalError))
						errorInfo.InternalError = FormatSqlException(sqlEx);
					else
						errorInfo.InternalError += FormatSqlException(sqlEx);
					return new SqlServerException(sender, ex, errorInfo);
				}
			}
		}

		
		private SqlCommand GetDatabaseStateSelectQuery(SqlConnection connection, string databaseName)
		{
			// The database name is passed as an NVarChar(255) parameter instead of being joined
			// into the SQL text.
			return new SqlCommand("SELECT STATE_DESC FROM sys.databases WHERE name = @databaseName")
			{
				Connection = connection,
				Parameters =
				{
					new SqlParameter("@databaseName", SqlDbType.NVarChar, 255) {Value = databaseName}
				}
			};
		}

		
		private string FormatSqlException(SqlException ex)
		{
			// For example, a SqlException with Number 42 gives two line breaks, then "SqlException
			// (42): " and its message. The leading breaks keep appended entries apart.
			return string.Format("{0}{1}{2} ({3}): {4}", Environment.NewLine, Environment.NewLine, ex.GetType().Name, ex.Number, ex.Message);
		}
	}

	internal sealed class SqlError50000Factory : ISqlServerExceptionFactory
	{
		
		public bool IsAccepted(Type exceptionType)
		{
			return typeof(SerialNumberException) == exceptionType;
		}

		
		public bool IsAccepted(SqlErrorCode errorCode)
		{
			return errorCode == SqlErrorCode.FenvolinError;
		}

		
		public SqlServerException CreateException(object sender, SqlException ex, IConnectionProvider connectionProvider, SqlErrorInfo errorInfo)
		{
			// Only the two serial-number codes get SerialNumberException; every other code routed
			// here becomes a plain SqlServerException.
			switch (errorInfo.Code)
			{
				case ErrorCode.SerialNumberHasAlreadyUsed:
				case ErrorCode.TooManyConnectionsForSerialNumber:
					// The client list is read on the provider's current connection, not on a
					// clone.
					return new SerialNumberException(sender, ex, errorInfo, GetConnectedClientApps(connectionProvider.GetCurrentConnection()));
			}
			return new SqlServerException(sender, ex, errorInfo);
		}

		private IEnumerable<ConnectedClientApp> GetConnectedClientApps(SqlConnection connection)
		{
			// Limits CONNECTED_CLIENTS to rows whose SERIAL_NUMBER equals
			// LicenseInfo.SerialNumber.
			Dictionary<string, object> _filter = new Dictionary<string, object> { { "SERIAL_NUMBER", LicenseInfo.SerialNumber } };
			try
			{
				return connection.SelectAll("CONNECTED_CLIENTS", _filter, ConnectedClientApp.Create);
			}
			catch (Exception e)
			{
				// Any failure is logged and turned into null. The licence error is then still
				// reported, with the base message and no client list.
				Logger.WriteError(e);
				return null;
			}
		}
	}

	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	[SqlErrorCode(SqlErrorCode.NetworkErrorStoppedServer)]
	public sealed class SqlServerStoppedException : SqlServerException
	{
		
		public SqlServerStoppedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {}
		
		public SqlServerStoppedException(object sender, SqlException sourceException, SqlErrorInfo errorInfo) : base(sender, sourceException, errorInfo) { }

		public override string Message
		{
			
			get
			{
				// Only ServerName is available to the message, since a stopped server reports
				// nothing about databases or users.
				return string.Format((string)(Translate)"SQL Server '{0}' is not running.", ServerName);
			}
		}
	}
}
