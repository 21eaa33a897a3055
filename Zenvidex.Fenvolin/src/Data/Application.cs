/*
 * Represents one connected SQL Server database and is the entry point to everything else: Login
 * opens the connection, runs the session setup procedures, checks the database version and
 * compares program files on disk with the file list in the database; Close ends the session and
 * drops the per-connection state. Every query, procedure call and transaction goes through one
 * lazily created RemoteDBConnection held in _connection. Server facts, user rights and subsystems
 * are fetched or built on first use and cached until Close or ClearData clears them. User settings
 * combine a process-wide static ISettings with a single-row settings object opened in the
 * constructor. The class is also exposed to COM under the ProgId "Vogbit.Application".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data.Licensing;
using Zenvidex.Fenvolin.Data.Reporting;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using DevExpress.XtraReports.UI;
using IConnectionParameters = Zenvidex.Fenvolin.Data.Reporting.IConnectionParameters;


namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Объект, представляющий текущую подключенную информационную базу Vogbit
	/// и предоставляющий доступ к базовой функциональности системы
	/// </summary>
	[ComDefaultInterface(typeof(IApplication))]
	[ProgId("Vogbit.Application")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[Guid("9F394D63-EEAB-45bb-B913-6747447F6470")]
	// ReSharper disable RedundantNameQualifier
	public class Application : MarshalByRefObject, IApplicationInternals, IApplication, IApplicationSystems,
		IApplicationSettings, IConnectionProvider, IUIThreadContext, IDisposable
	{
		/// <summary>
		/// Process-wide settings store shared by every instance; the Settings getter creates it on
		/// first read.
		/// </summary>
		private static ISettings _settings;

		/// <summary>
		/// Settings list opened by InitializeApplicationSettings; _object is its first row.
		/// </summary>
		private ApplicationSettingsBizObjectList _list;

		/// <summary>
		/// The single settings row that the string indexer and the TempPath and FilePath properties
		/// read and write; SaveSettings persists it.
		/// </summary>
		private ApplicationSettingsBizObject _object;

		/// <summary>
		/// Текущее подключение к базе данных
		/// </summary>
		private RemoteDBConnection _connection;

		/// <summary>
		/// Обработка ошибок
		/// </summary>
		private ErrorHandlingType _errorHandling;

		/// <summary>
		/// Список подключенных подсистем
		/// </summary>
		private ObjectList<Subsystem> _subSystems;

		/// <summary>
		/// Информация об используемой базе данных
		/// </summary>

		// ReSharper restore RedundantNameQualifier
		private DBInfo _dbInfo;

		/// <summary>
		/// Настройки отображения
		/// </summary>
		private readonly DisplaySettings _displaySettings;

		/// <summary>
		/// Событие приложения
		/// </summary>
		private EventHandler<AppEventArgs> _appEventHandler;

		/// <summary>
		/// Описатель интерфейса приложения
		/// </summary>
		private readonly ApplicationLang _appLang;

		/// <summary>
		/// Состояние работы приложения
		/// </summary>
		private ApplicationState _appState;

		/// <summary>
		/// Subscribers to ConnectionLost; Connection_StateChange raises it again while they keep
		/// asking for a reconnect.
		/// </summary>
		private EventHandler<LostConnectionEventArgs> _connectionLost;

		/// <summary>
		/// Сканер макропроцедур
		/// </summary>
		private static MacroProcedureScaner _macroProcedureScaner;

		/// <summary>
		/// Created in the constructor and stopped by every Close, whether or not a connection
		/// existed.
		/// </summary>
		private BackgroundFileWatcher _fileSystemWatcher;

		/// <summary>
		/// When set, IUIThreadContext.Invoke sends actions here instead of to
		/// InternalInvokeOnUIThread.
		/// </summary>
		private IUIThreadContext _customUIThreadContext;
        

		/// <summary>
		/// Turns off Connection_StateChange handling from construction until Dispose, so a close
		/// made on purpose is not taken for a lost connection.
		/// </summary>
		private sealed class StateChangeHandler : IDisposable
		{
			private readonly Application _app;

			private StateChangeHandler(Application app)
			{
				_app = app;
				// Pauses do not nest: disposing an inner pause turns handling back on even while
				// an outer pause is still live.
				_app._handleStateChanges = false;
			}

			public static IDisposable Pause(Application app)
			{
				return new StateChangeHandler(app);
			}

			public void Dispose()
			{
				_app._handleStateChanges = true;
			}
		}

		/// <summary>
		/// Временная установка уровня протоколирования на время выполнения действия
		/// </summary>
		private sealed class CustomLoggingLevelSession : IDisposable
		{
			private readonly Application _app;

			private readonly LoggingLevel _oldLoggingLevel;

			private readonly LoggingLevel _newLoggingLevel;

			private CustomLoggingLevelSession(Application app, LoggingLevel oldLoggingLevel, LoggingLevel newLoggingLevel)
			{
				_app = app;
				_oldLoggingLevel = oldLoggingLevel;
				_newLoggingLevel = newLoggingLevel;
			}

			/// <summary>
			/// Runs the action under the given logging level and puts the old level back once the
			/// action returns.
			/// </summary>
			public static void Execute(Application app, LoggingLevel loggingLevel, Action action)
			{
				IDisposable session = Set(app, loggingLevel);
				try
				{
					action();
				}
				finally
				{
					session.Dispose();
				}
			}

			/// <summary>
			/// Reads the current level from the server first; when it already matches, a do-nothing
			/// disposable is returned and no procedure is called, so Dispose has nothing to
			/// restore.
			/// </summary>
			public static IDisposable Set(Application app, LoggingLevel loggingLevel)
			{
				var currentLevel = (LoggingLevel) Convert.ToByte(
					app.GetScalar(Resources.Data.CustomLoggingLevelSession_SelectLoggingLevel));
				if (currentLevel == loggingLevel)
					return new NullDisposable();
				SetLoggingLevel(app, loggingLevel);
				return new CustomLoggingLevelSession(app, currentLevel, loggingLevel);
			}

			private static void SetLoggingLevel(Application app, LoggingLevel loggingLevel)
			{
				app.ProcExec(Resources.Data.CustomLoggingLevelSession_SpSetLoggingLevel, false,
				             "@pLoggingLevel", (byte) loggingLevel);
			}

			/// <summary>
			/// Restores the level read in Set, so a session must be disposed on the same connection
			/// that created it.
			/// </summary>
			public void Dispose()
			{
				if (_oldLoggingLevel != _newLoggingLevel)
					SetLoggingLevel(_app, _oldLoggingLevel);
			}

			private sealed class NullDisposable : IDisposable
			{
				public void Dispose()
				{
				}
			}
		}

		/// <summary>
		/// Получить текущие значения
		/// </summary>
		/// <exception cref="DataFileNotFoundException"/>
		/// <exception cref="FileAccessException"/>
		/// <exception cref="NetworkAccessException"/>
		private UpdateMode CheckProgramFiles(bool throwError)
		{
			// Returns None when every file matches; when any file differs it throws
			// UpdateRequiredException, keyed by file ID as a string, so the Login that calls this
			// fails and closes.
			UpdateMode result = UpdateMode.None;
			Dictionary<long, string> changedFiles = GetChangedProgramFiles();
			if (changedFiles != null)
			{
				result = UpdateMode.Required;
				var fileNames = new List<string>(changedFiles.Values);
				var error = new UpdateRequiredException(this, fileNames, result);
				foreach(KeyValuePair<long, string> item in changedFiles)
					error[item.Key.ToString()] = item.Value;
				throw error;
			}
			return result;
		}
		/// <summary>
		/// Получить список измененных файлов относительно их списка в БД
		/// </summary>
		/// <returns>List of bad files if any; null otherwise</returns>
		private Dictionary<long, string> GetChangedProgramFiles()
		{
			// File paths from the database are resolved against the folder that holds this
			// assembly, plus the row's FOLDER subfolder when one is set.
			string programPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
			Dictionary<long, string> result = null;
			// Picks the query by whether the MD5 column exists in this database.
			bool checkMD5 = CheckMD5SumField();
			string sql = checkMD5 ?
                Resources.Data.Application_SelectProgramFiles : Resources.Data.Application_SelectProgramFilesNoMD5;
			foreach (DataRow row in SqlQueryTable(sql, false).Rows)
			{
				string path = programPath;
				string name = Converter.ToString(row["FILE_NAME"]);
				string folder = Converter.ToString(row["FOLDER"]);
				long id = Converter.ToLongInt(row["FILE_ID"]);
				if (!String.IsNullOrEmpty(folder))
					path = Path.Combine(path, folder);
				path = Path.Combine(path, name);
				var file = new FileInfo(path);
				if (file.Exists)
				{
					string badFile = "";
					long fileLength = Converter.ToLongInt(row["FILE_LENGTH"]);
					// When both length and checksum differ, the checksum message written below
					// replaces the length message, so each file gets one entry.
					if (file.Length != fileLength)
						badFile = String.Format(Resources.Data.Application_CheckFails_FileLength,
							folder, name, file.Length, fileLength);
					if (checkMD5)
					{
						string fileMD5 = ComputeMD5(path);
						string vogbitMD5 = Converter.ToString(row["MD5_SUM"]);
						// Plain string comparison: the stored sum must have exactly the ToHexString
						// form, "0x" plus uppercase hex, to count as equal.
						if (fileMD5 != vogbitMD5)
							badFile = String.Format(Resources.Data.Application_CheckFails_MD5_SUM,
								folder, name, fileMD5, vogbitMD5);
					}
					if (!String.IsNullOrEmpty(badFile))
					{
						if (result == null)
							result = new Dictionary<long, string>();
						result.Add(id, badFile);
					}
				}
				else
				{
					string badFile = String.Format(String.Format(Resources.Data.Application_FileNotFound, name));
					if (result == null)
						result = new Dictionary<long, string>();
					result.Add(id, badFile);
				}
			}
			// Null, not an empty dictionary, means nothing changed; callers test for null.
			return result;
		}

		/// <summary>
		/// Writes each byte as two uppercase hex digits after a "0x" prefix, for example bytes 0A
		/// and FF become "0x0AFF"; an empty array gives just "0x".
		/// </summary>
		public static string ToHexString(byte[] data)
		{
			return "0x" + String.Join("", Array.ConvertAll(data, delegate(byte x)
			                                                     	{
			                                                     		return x.ToString("X2");
			                                                     	}));
		}

		/// <summary>
		/// Посчитать контрольную сумму потока
		/// </summary>
		private static byte[] ComputeMD5fromStream(Stream stream)
		{
			var MD5 = new MD5CryptoServiceProvider();
			return MD5.ComputeHash(stream);
		}
		/// <summary>
		/// Посчитать контрольную сумму потока
		/// </summary>
		public static string ComputeMD5(Stream stream)
		{
			return ToHexString(ComputeMD5fromStream(stream));
		}
		/// <summary>
		/// Посчитать контрольную сумму файла
		/// </summary>
		public static string ComputeMD5(string fileName)
		{
			// Opens read-only with FileShare.Read, so other readers may open the file while it is
			// hashed but writers are refused.
			using (FileStream stream = System.IO.File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				return ToHexString(ComputeMD5fromStream(stream));
			}
		}

		public string Culture
		{
			get { return Zenvidex.Fenvolin.Data.Resources.Globalization.Application_Culture_RU; }
			set { this[Resources.Data.Application_SettingsCulture].AsString = Zenvidex.Fenvolin.Data.Resources.Globalization.Application_Culture_RU; }
		}

		/// <summary>
		/// On first read creates DefaultSettings; on the first run of a new build it upgrades
		/// values from the previous settings, clears FirstRun and saves, so the upgrade happens
		/// once.
		/// </summary>
		public static ISettings Settings
		{
			get
			{
				if (_settings == null)
					_settings = new DefaultSettings();
				try
				{
					if (_settings.FirstRun)
					{
						_settings.Upgrade();
						_settings.FirstRun = false;
						_settings.Save();
					}

				}
				catch (ConfigurationException e)
				{
					Logger.WriteError(e);
					TryRestoreSettings(GetConfigFileName(e));
				}
				return _settings;
			}
			set { _settings = value; }
		}

		/// <summary>
		/// Resets the store against the broken file, applies the newest backup when one exists,
		/// runs the first-run upgrade when needed and saves; any failure here is only logged, so
		/// the caller always goes on.
		/// </summary>
		private static void TryRestoreSettings(string configFileName)
		{
			try
			{
				_settings.Reset(true, configFileName);
				ISettingsBackup copy = SettingsBackup.GetLastCopy();
				if (copy != null)
					copy.Apply(_settings);
				if (_settings.FirstRun)
				{
					_settings.Upgrade();
					_settings.FirstRun = false;
				}
				_settings.Save();
			}
			catch (Exception e)
			{
				// no luck, no way.
				Logger.WriteError(e);
			}
		}

		/// <summary>
		/// Takes the file name from the exception, or from an inner ConfigurationException when the
		/// outer name is empty; the result can still be empty.
		/// </summary>
		private static string GetConfigFileName(ConfigurationException e)
		{
			if (String.IsNullOrEmpty(e.Filename))
			{
				var configEx = e.InnerException as ConfigurationException;
				if (configEx != null)
					return configEx.Filename;
			}
			return e.Filename;
		}

		/// <summary>
		/// Reads a named property of the settings row; only the names declared in
		/// AddSettingsProperties exist.
		/// </summary>
		public IProperty this[string propertyName]
		{
			get
			{
				return _object[propertyName];
			}
		}

		/// <summary>
		/// Resets the shared store to defaults, drops unsaved changes in the list and reopens it,
		/// so _object points to a fresh row afterwards.
		/// </summary>
		public void ResetSettings()
		{
			_settings.Reset(false, null);
			_list.CancelAll();
			InitializeApplicationSettings();
		}

		public string TempPath
		{
			get { return this[Resources.Data.Application_SettingsTempPath].AsString; }
			set { this[Resources.Data.Application_SettingsTempPath].AsString = value; }
		}

		public string FilePath
		{
			get { return this[Resources.Data.Application_SettingsFilePath].AsString; }
			set { this[Resources.Data.Application_SettingsFilePath].AsString = value; }
		}

		/// <summary>
		/// Property definitions are added while the list is closed, and _object is taken as row
		/// zero after it is reopened with them.
		/// </summary>
		private void InitializeApplicationSettings()
		{
			_list = new ApplicationSettingsBizObjectList(this);
			_list.Close();
			AddSettingsProperties(_list);
			_list.Open();
			_object = _list[0];
		}

		/// <summary>
		/// Resolves only a request for this exact assembly's full name; returning null lets other
		/// resolvers try.
		/// </summary>
		private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			if (Assembly.GetExecutingAssembly().FullName == args.Name)
				return Assembly.GetExecutingAssembly();
			return null;
		}

		/// <summary>
		/// Saves the per-user row first, then the shared settings store.
		/// </summary>
		public virtual void SaveSettings()
		{
			_object.Save();
			Settings.Save();
		}

		private static void AddSettingsProperties(ApplicationSettingsBizObjectList propertyList)
		{
			propertyList.AddProperty(typeof(CultureProperty), Resources.Data.Application_SettingsCulture);
			propertyList.AddProperty(typeof(TempPathProperty), Resources.Data.Application_SettingsTempPath);
			propertyList.AddProperty(typeof(FilePathProperty), Resources.Data.Application_SettingsFilePath);
			propertyList.AddProperty(typeof(IntegratedSecurityProperty), Resources.Data.Application_SettingsProperty4);
			propertyList.AddProperty(typeof(UserNameProperty), Resources.Data.Application_SettingsProperty5);
			propertyList.AddProperty(typeof(ServerNameProperty), Resources.Data.Application_SettingsProperty6);
			propertyList.AddProperty(typeof(DatabaseNameProperty), Resources.Data.Application_SettingsProperty7);
		}

		#region Events

		/// <summary>
		/// Lock-free add and remove: each pass builds a new delegate from the value last read and
		/// retries when another thread changed the field between the read and the CompareExchange.
		/// </summary>
		private event EventHandler<AppEventArgs> _appEvent
		{
			add
			{
				var initialValue = _appEventHandler;
				while (true)
				{
					var oldValue = initialValue;
					var newValue = (EventHandler<AppEventArgs>) Delegate.Combine(oldValue, value);
					initialValue = Interlocked.CompareExchange(ref _appEventHandler, newValue, oldValue);
					if (initialValue == oldValue)
						break;
				}
			}
			remove
			{
				var initialValue = _appEventHandler;
				while (true)
				{
					var oldValue = initialValue;
					var newValue = (EventHandler<AppEventArgs>) Delegate.Remove(oldValue, value);
					initialValue = Interlocked.CompareExchange(ref _appEventHandler, newValue, oldValue);
					if (initialValue == oldValue)
						break;
				}
			}
		}

		#endregion

		public Application()
		{
			// State-change handling starts on; only StateChangeHandler turns it off.
			_handleStateChanges = true;
			_sqlServerVersion = new LazyValue<string>(String.Empty);
			_sqlServerEdition = new LazyValue<string>(String.Empty);
			_sqlServerMajorVersion = new LazyValue<int>(0);
			// Database size is cached for 3600000 ms, that is one hour.
			_databaseSize = new CachedValue<DatabaseSizeInfo>(3600000);

            databaseSizeSql = Resources.Data.Application_TableSizes;

			_displaySettings = new DisplaySettings(this);
			_appLang = new ApplicationLang(this);
			_fileSystemWatcher = new BackgroundFileWatcher(
				this, FileSystem.Instance, FileLogger.Instance, null, null);
			CustomUIThreadContext = null;
			_taskManager = new BackgroundTaskManager(this);
			InitializeApplicationSettings();
			// The macro scanner is static, so only the first instance in the process creates and
			// registers it.
			if (_macroProcedureScaner == null)
			{
				_macroProcedureScaner = new MacroProcedureScaner();
				TypeEnumerator.Register(_macroProcedureScaner);
			}
			// These DevExpress flags are static, so they apply to every SqlDataSource in the
			// process, not only to this instance.
			DevExpress.DataAccess.Sql.SqlDataSource.DisableCustomQueryValidation = true;
			DevExpress.DataAccess.Sql.SqlDataSource.AllowCustomSqlQueries = true;
		}

		public IAsyncFileSystemWatcher FileSystemWatcher
		{
			get { return _fileSystemWatcher; }
		}

		#region IUIThreadContext Members

		/// <summary>
		/// Actions go to the custom context when one is set; otherwise InternalInvokeOnUIThread
		/// runs them.
		/// </summary>
		void IUIThreadContext.Invoke(Action action)
		{
			if (CustomUIThreadContext != null)
				CustomUIThreadContext.Invoke(action);
			else
				InternalInvokeOnUIThread(action);
		}

		#endregion

		private IUIThreadContext CustomUIThreadContext { get => _customUIThreadContext; set => _customUIThreadContext = value; }

		/// <summary>
		/// By default runs the action at once on the calling thread; subclasses can override this
		/// to marshal to a UI thread.
		/// </summary>
		protected virtual void InternalInvokeOnUIThread(Action action)
		{
			action();
		}

		/// <summary>
		/// Указывает, используется ли интегрированная аутентификация для активного подключения
		/// </summary>
		/// <exception cref="ConnectionClosedException"></exception>
		public bool IntegratedSecurity
		{
			get
			{
				CheckConnected();
				return _connection.IntegratedSecurity;
			}
		}

		/// <summary>
		/// Возвращает/задает имя рабочей станции сервера SQL, используемой в подключении
		/// </summary>
		/// <exception cref="ConnectionClosedException"></exception>
		/// <exception cref="InvalidDatabaseException"/>
		public string ServerName
		{
			get
			{
				CheckConnected();
				return _connection.ServerName;
			}
		}

		/// <summary>
		/// Вернуть первое значение полученное по запросу, или «Null»
		/// </summary>
		internal object GetScalar(string sql, int timeout)
		{
			return GetConnection().GetScalar(sql, timeout);
		}

		internal object GetScalar(string sql)
		{
			return GetConnection().GetScalar(sql);
		}

		/// <summary>
		/// Runs a parameterised query and returns the value of the first pair, or null when the
		/// result is empty. A call with one int after the SQL binds to the timeout overload, not to
		/// this one.
		/// </summary>
		internal object GetScalar(string querySql, params object[] queryParams)
		{
			KeyValueList result = SqlQuery(querySql, false, queryParams);
			if (result.Count > 0)
				return result[0].Value;
			else
				return null;
		}

		/// <summary>
		/// Возвращает текущее идентификационное имя пользователя
		/// </summary>
		public long CurrentUserId
		{
			get
			{
				CheckConnected();
				// Cached per connection; the unboxing cast needs the query to return a bigint, or
				// it throws InvalidCastException.
				return _currentUserId.GetValue(
					delegate { return (long) GetScalar(Resources.Data.Application_CommandSelectUserId); });
			}
		}

		/// <summary>
		/// Возвращает, является ли текущий пользователь администратором
		/// </summary>
		public bool IsCurrentUserAdministrator
		{
			get
			{
				CheckConnected();
				// Cached until ClearData; the cast needs a bit result.
				return _currentUserAdministrator.GetValue(
					delegate { return (bool) GetScalar(Resources.Data.Application_CommandSelectIsUserAdministrator); });
			}
		}

		/// <summary>
		/// Возвращает, является ли текущий пользователь системным администратором
		/// </summary>
		public bool IsCurrentUserSystemAdministrator
		{
			get
			{
				CheckConnected();
				return _currentUserSystemAdministrator.GetValue(
					delegate { return (bool) GetScalar(Resources.Data.Application_CommandSelectIsUserSystemAdministrator); });
			}
		}

		/// <summary>
		/// Возвращает, является ли текущий пользователь администратором безопасности
		/// </summary>
		public bool IsCurrentUserSecurityAdministrator
		{
			get
			{
				CheckConnected();
				return _currentUserSecurityAdministrator.GetValue(
					delegate { return (bool) GetScalar(Resources.Data.Application_CommandSelectIsUserSecurityAdministrator); });
			}
		}

		/// <summary>
		/// Возвращает идентификатор SQL-процесса для текущего приложения
		/// </summary>
		/// <exception cref="ConnectionClosedException"></exception>
		public int ProcessID
		{
			get
			{
				CheckConnected();
				return _connection.ProcessId;
			}
		}

		/// <summary>
		/// Возвращает имя текущей базы данных
		/// </summary>
		/// <exception cref="ConnectionClosedException"></exception>
		public string DatabaseName
		{
			get
			{
				CheckConnected();
				return _connection.Database;
			}
		}

		/// <summary>
		/// Read fresh from the server each time, never cached.
		/// </summary>
		public LoggingLevel LoggingLevel
		{
			get
			{
				CheckConnected();
				return (LoggingLevel) Convert.ToByte(GetScalar(Resources.Data.Application_SelectLoggingLevel));
			}
			set
			{
				// Checked before the connection, so an undefined value throws
				// ArgumentOutOfRangeException even while disconnected; a valid value is committed
				// at once.
				if (!Enum.IsDefined(typeof (LoggingLevel), value))
					throw new ArgumentOutOfRangeException(String.Format(Resources.Data.Application_InvalidLoggingLevel, value), "value");
				CheckConnected();
				ProcExec(Resources.Data.Application_SpSetLoggingLevel, true,
				         "@pLoggingLevel", (byte) value);
			}
		}

		/// <summary>
		/// Checks whether current database contains vogbit data structures.
		/// <exception cref="InvalidDatabaseException">Database has no required data structures.</exception>
		/// </summary>
		private void CheckVogbitDatabase()
		{
			// The query must return exactly 1; anything else, null included, means this is not a
			// usable database.
			if (Converter.ToInt32(GetScalar(Resources.Data.Application_SelectReferenceTableExists)) != 1)
				throw new InvalidDatabaseException(this,
					String.Format((string) (Translate) Resources.Data.Application_CheckVogbitDatabase_Error,
						Resources.Data.Application_ExpectedTable));
		}

		private void OpenConnection(string serverName, string database, string userName, string password)
		{
			// If any step below throws, the state stays Opening, and the State getter then reports
			// Broken while the connection is inactive.
			_appState = ApplicationState.Opening;
			RemoteDBConnection conn = GetConnection();
			conn.ServerName = serverName;
			conn.Database = database;
			conn.UserName = userName;
			conn.Password = password;
			conn.Open();
			// The query-plan permission check runs only when the analyser is turned on, and before
			// the database check.
			if (SqlQueryPlanAnalyzer.IsEnabled)
				SqlQueryPlanAnalyzer.CheckPermissions(GetConnection().Connection);
			CheckVogbitDatabase();
			// Если подсоединение выполнилось успешно
			_appState = ApplicationState.Open;
		}

		/// <summary>
		/// Moves Open or Opening to Broken once the connection is no longer active, so a dropped
		/// connection shows even when no event was handled.
		/// </summary>
		public ApplicationState State
		{
			get
			{
				if (!IsActive)
					if (_appState == ApplicationState.Open || _appState == ApplicationState.Opening)
						_appState = ApplicationState.Broken;
				return _appState;
			}
		}

		public int CommandTimeout
		{
			get
			{
				return GetConnection().CommandTimeout;
			}
			set
			{
				GetConnection().CommandTimeout = value;
			}
		}

		/// <exception cref="LicenseException"/>
		/// <exception cref="SerialNumberException"/>
		public virtual void Login(string serverName, string database, string userName, string password)
		{
			// Throws if a connection is already active, so Login cannot be called twice without
			// Close.
			CheckDisconnected();
			bool registered = false;
			try
			{
				OpenConnection(serverName, database, userName, password);
				try
				{
					// Liveness checks are held back during the setup steps below and made once in
					// the finally block.
					GetConnection().SkipCheckAlive = true;
					SqlExec(Resources.Data.setQuotedIdentifierON, false);
					ProcExec(Resources.Data.Application_CreateUserFunctions, false);
					// Builds _dbInfo and checks its version against this assembly's version;
					// Version and DatabaseCollation depend on it.
					CheckDbInfo(true);
					ProcExec(Resources.Data.Application_CheckDbStructure, false);
					GetConnection().CheckTrustworthyOn();
					// The session is registered with the licence serial number; the program file
					// check after it throws when files differ.
					ProcExec(Resources.Data.Application_RegisterSession, false,
					         "licenseKey", LicenseInfo.SerialNumber);
					CheckProgramFiles(true);
				}
				finally
				{
					GetConnection().SkipCheckAlive = false;
					// избавляемся от отложенного вызова проверки живучести подключения если не было исключения
					GetConnection().CheckAlive(true);
				}
				registered = true;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Any failure leaves registered false, so the half-open connection is closed
				// before the exception reaches the caller.
				if (!registered)
					Close();
			}
		}

		/// <summary>
		/// Переподключение к тому-же серверу, базе, под той-же рабочей станции
		/// </summary>
		/// <exception cref="ConnectionOpenException"></exception>
		public void ReOpen()
		{
			// Needs an inactive connection object from an earlier Login; it reuses its server,
			// database and credentials.
			CheckDisconnected();
			_connection.ReOpen();

			_appState = ApplicationState.Open;
		}

		private void CheckFolderAccess(string rootFolder)
		{
			try
			{
				// test writting to folder directly
				// REF: in windows 7 App can be killed when tested directly like this when UAC is on
				try
				{
					// Creating and deleting a folder with a random 32-character GUID name shows
					// that the folder can be written.
					string path = Path.Combine(rootFolder, Guid.NewGuid().ToString("N"));
					Directory.CreateDirectory(path);
					if (Directory.Exists(path))
						Directory.Delete(path);
					return;
					// it's already Ok
				}
				catch (UnauthorizedAccessException)
				{
					// trying (real app) use any other way
				}

				// test writting to folder using separate process
				var psi = new ProcessStartInfo();
				psi.FileName = Path.Combine(rootFolder, Resources.Data.Application_CheckFolderAccessApp);
				psi.WorkingDirectory = rootFolder;
				using (Process process = Process.Start(psi))
				{
					// The helper must start and exit with code 0; a missing process or any other
					// exit code counts as denied access.
					if (process == null)
						throw new Exception(Resources.Data.Application_CheckFolderAccessApp_Error);
					process.WaitForExit();
					int exitCode = process.ExitCode;
					if (exitCode != 0)
						throw new Exception(String.Format(Resources.Data.Application_CheckFolderAccessApp_Error_ExitCode, exitCode));
				}
			}
			catch (Exception e)
			{
				// Every failure reaches the caller as InstallFolderAccessDeniedException with the
				// cause inside.
				throw new InstallFolderAccessDeniedException(e);
			}
		}

		/// <summary>
		/// Логин с целью обновления исполняемых файлов
		/// </summary>
		public void LoginUpdate(string serverName, string database, string userName, string password, string rootFolder)
		{
			CheckDisconnected();
			try
			{
				OpenConnection(serverName, database, userName, password);
				ProcExec(Resources.Data.Application_UpdateUserFunctions, false);
				ProcExec(Resources.Data.Application_RegisterSession, false);
				// Чтобы пустая База не вылезала как правильная
				CheckDbInfo(false);
				CheckFolderAccess(rootFolder);

				// Формирование пути для обновления файлов
				string programFolder = Path.Combine(rootFolder, Version.ToString());
				string vogshellUpdaterPath = Path.Combine(rootFolder, Resources.Data.Application_nameEXE);
				// Files are written into a folder named after the database version under
				// rootFolder, emptied first so no older files remain.
				if (Directory.Exists(programFolder))
					Directory.Delete(programFolder, true);
				Directory.CreateDirectory(programFolder);
				// Only the changed files found by GetChangedProgramFiles are passed to
				// ProgramFiles as the filter.
				Dictionary<long, string> changedFiles = GetChangedProgramFiles();
				using (var programFile = new ProgramFiles())
				{
					programFile.SetCreateParams(this, null);
					programFile.Params["Filter"].Value = changedFiles;
					programFile.Open();
					foreach (ProgramFile obj in programFile)
					{
						string name = obj.Name.AsString;
						// The updater executable goes straight into rootFolder; every other file
						// goes into the version folder and its subfolder. Each gets the
						// modification time stored in the database.
						if (String.Compare(name, Resources.Data.Application_nameEXE, StringComparison.OrdinalIgnoreCase) == 0)
						{
							if (System.IO.File.Exists(vogshellUpdaterPath))
								System.IO.File.Delete(vogshellUpdaterPath);
							obj.Data.SaveToFile(vogshellUpdaterPath);
							System.IO.File.SetLastWriteTime(vogshellUpdaterPath, obj.DateModified.AsDateTime);
						}
						else
						{
							string branchPath = programFolder;
							string folder = obj.Folder.AsString;
							if (!String.IsNullOrEmpty(folder))
								branchPath = Path.Combine(branchPath, folder);
							if (!Directory.Exists(branchPath))
								Directory.CreateDirectory(branchPath);
							string filePath = Path.Combine(branchPath, name);
							obj.Data.SaveToFile(filePath);
							System.IO.File.SetLastWriteTime(filePath, obj.DateModified.AsDateTime);
						}
					}
				}
				// The updater is started only from the main application process and only if it was
				// written; it receives this process ID, the database version and the two-letter UI
				// language.
				if (Path.GetFileName(Process.GetCurrentProcess().ProcessName) == Resources.Data.Application_nameApplicationApp)
					if (System.IO.File.Exists(vogshellUpdaterPath))
					{
						var psi = new ProcessStartInfo
								  {
								  	FileName = vogshellUpdaterPath,
								  	WorkingDirectory = rootFolder,
								  	Arguments =
								  		String.Format(Resources.Data.Application_UpdaterCommandLineArgs, Process.GetCurrentProcess().Id, Version,
								  			LanguageSupport.CultureInfo.TwoLetterISOLanguageName),
								  	CreateNoWindow = true
								  };
						Process.Start(psi);
					}
			}
			finally
			{
				// The connection is always closed, after a successful update too.
				Close();
			}
		}

		/// <summary>
		/// Обработка исключения, возникающего при подключении к запущенному экземпляру
		/// программы. Вызывается, при отсутствии запущеного экземпляра программы, по
		/// умочанию выбрасывает ту же ошибку.
		/// </summary>
		/// <param name="error">Доступная ошибка.</param>
		protected virtual void OnConnectToRunningInstanceFail(Exception error)
		{
			// Wraps and rethrows the error only when not connected; while connected it is ignored.
			if (!IsActive)
				throw new ApplicationException(error.Message, error);
		}

		public virtual void ConnectToRunningInstance()
		{
			throw new NotSupportedException();
		}

		public virtual void DisconnectFromRunningInstance()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Connects to a connection that is already active elsewhere. _inRemoteMode is set only
		/// after that check passes, and it makes Close leave the shared connection open.
		/// </summary>
		private void RemoteGetConnection()
		{
			if (_connection == null)
			{
				_inRemoteMode = false;
				_connection = new RemoteDBConnection();
				if (!_connection.IsActive)
				{
					_connection = null;
					throw new CurrentConnectionNotActiveException(this);
				}
				_inRemoteMode = true;
			}
		}

		public event EventHandler<LostConnectionEventArgs> ConnectionLost
		{
			add { _connectionLost += value; }
			remove { _connectionLost -= value; }
		}

		IDisposable IApplicationInternals.PauseStateChanges()
		{
			return StateChangeHandler.Pause(this);
		}

		private void Connection_StateChange(object sender, StateChangeEventArgs e)
		{
			if (!_handleStateChanges)
				return;
			// Only an Open to Closed change while the application is Open or Opening counts as a
			// lost connection. Without subscribers the state just becomes Broken and Close is not
			// called.
			if (e.OriginalState == ConnectionState.Open && e.CurrentState == ConnectionState.Closed)
			{
				if (_appState == ApplicationState.Open || _appState == ApplicationState.Opening)
				{
					_appState = ApplicationState.Broken;
					if (_connectionLost != null)
					{
						var args = new LostConnectionEventArgs();
						_connectionLost(this, args);
						// Handlers set Action: on Reconnect a ReOpen is tried, with SQL errors
						// swallowed. When it fails, Disconnect is proposed and handlers are asked
						// again; a handler that sets Reconnect again gets another try, and once
						// the loop ends Close runs.
						while (args.Action == LostConnectionAction.Reconnect)
						{
							try
							{
								ReOpen();
							}
							catch (System.Data.SqlClient.SqlException)
							{
							}
							catch (SqlServerException)
							{
							}
							if (IsActive)
								return;
							args.Action = LostConnectionAction.Disconnect;
							_connectionLost(this, args);
						}
						Close();
					}
				}
			}
		}

		/// <summary>
		/// Loads database information each time; only with throwError set is its version checked
		/// against this assembly's version.
		/// </summary>
		private void CheckDbInfo(bool throwError)
		{
			_dbInfo = new DBInfo(this);
			if (throwError)
				_dbInfo.CheckVersion(Assembly.GetExecutingAssembly().GetName().Version);
		}

		/// <exception cref="ConnectionClosedException"></exception>
		public string UserName
		{
			get
			{
				CheckConnected();
				return GetConnection().UserName;
			}
		}

		/// <exception cref="FileLoggerException">
		/// 	Не удалось записать в лог-файл с идентификатором SQL-процесса
		/// текущего соединения с БД.
		/// </exception>
		public virtual void Close()
		{
			try
			{
				// With no connection the method only stops the watcher and sets Closed, so
				// repeated calls, such as from Dispose, do no more.
				if (_connection != null)
				{
					_appState = ApplicationState.Closing;
					try
					{
						if (_connection.IsActive)
						{
							try
							{
								// The session-finish command is sent only on a live connection; a
								// SerialNumberException from it is ignored so closing goes on.
								SqlExec(Resources.Data.Application_CommandSessionFinish, false);
							}
							catch (SerialNumberException)
							{
							}
						}
						// Subsystems and caches are cleared and settings saved before the
						// connection itself is closed.
						ClearData();
						SaveSettings();
					}
					finally
					{
						// A connection taken in remote mode is left open and kept; the caches
						// below are reset only for a connection this instance owns.
						if (!_inRemoteMode)
						{
							_connection.Close();
							_connection = null;
							_dbInfo = null;
							_currentUserId.Invalidate();
							_currentUserAdministrator.Invalidate();
							_currentUserSystemAdministrator.Invalidate();
							_sqlServerEdition.Invalidate();
							_sqlServerVersion.Invalidate();
							_databaseSize.Invalidate();
						}
						_inRemoteMode = false;
					}
				}
			}
			finally
			{
				_fileSystemWatcher.Stop();
				_appState = ApplicationState.Closed;
			}
		}

		public ErrorHandlingType ErrorHandling
		{
			get { return _errorHandling; }
			set
			{
				// Checks that the new value is a member of the ErrorHandlingType enum before
				// storing it.
				DataValidator.ValidateEnumValue(_errorHandling.GetType(), (int) value);
				_errorHandling = value;
			}
		}

		internal System.Data.SqlClient.SqlConnection GetDirectConnection()
		{
			return GetConnection().Connection;
		}

		/// <summary>
		/// Created on first use and subscribed to StateChange once. After Close sets _connection to
		/// null, the next call builds a new object, so CommandTimeout set earlier is lost.
		/// </summary>
		private RemoteDBConnection GetConnection()
		{
			if (_connection == null)
			{
				_connection = new RemoteServerDBConnection(this);
				_connection.StateChange += Connection_StateChange;
			}
			return _connection;
		}

		/// <exception cref="TransactionAlreadyActiveException"/>
		internal void BeginTransaction(IsolationLevel isolationLevel = IsolationLevel.ReadCommitted)
		{
			GetConnection().BeginTransaction(isolationLevel);
		}

		/// <summary>
		/// Применить транзакцию
		/// </summary>
		/// <exception cref="TransactionNotActiveException"/>
		internal void Commit()
		{
			GetConnection().Commit();
		}

		/// <summary>
		/// Отменить транзакцию
		/// </summary>
		/// <exception cref="TransactionNotActiveException"/>
		internal void Rollback()
		{
			GetConnection().Rollback();
		}

		/// <exception cref="ConnectionClosedException"></exception>
		internal bool InTransaction
		{
			get { return GetConnection().InTransaction; }
		}

		/// <summary>
		/// SQL Server errors go through SqlExceptionFilter with the current error context instead
		/// of reaching callers as raw SqlException.
		/// </summary>
		private void ExecuteCommandNonQuery(System.Data.SqlClient.SqlCommand command, System.Data.SqlClient.SqlTransaction transaction)
		{
			try
			{
				command.Transaction = transaction;
				command.ExecuteNonQuery();
			}
			catch (System.Data.SqlClient.SqlException s)
			{
				SqlExceptionFilter.ThrowError(this, s, SqlErrorContext.Create(this));
			}
		}

		/// <exception cref="ConnectionClosedException"></exception>
		/// <exception cref="TransactionNotActiveException"/>
		internal void ExecuteCommandNonQuery(System.Data.SqlClient.SqlCommand command, LoggingLevel loggingLevel, params int[] retryIntervalsMs)
		{
			// When a caller already holds a transaction, this method neither begins, commits nor
			// rolls back, and it rethrows a deadlock at once.
			bool weStartedTran = !InTransaction;
			try
			{
				// Zero means the command waits without any timeout.
				command.CommandTimeout = 0;
				command.Connection = GetConnection().Connection;
				bool success = true;

				// Each interval is one attempt in a new transaction; a deadlock rolls back and
				// sleeps that many milliseconds when positive. With {100, 500}, two deadlocks
				// sleep 100 then 500 ms before the last try.
				foreach (int t in retryIntervalsMs)
				{
					if (weStartedTran)
						BeginTransaction();
					try
					{
						CustomLoggingLevelSession.Execute(this, loggingLevel,
						                                         delegate { ExecuteCommandNonQuery(command, GetConnection().Transaction); });
						// Set to false when an attempt completes, so true after the loop means
						// every attempt deadlocked, or the array was empty.
						success = false;

						break;
					}
					catch (DeadlockException)
					{
						if (!weStartedTran)
							throw;

						Rollback();
					}

					if (t > 0)
						Thread.Sleep(t);
				}

				// One more attempt runs outside the deadlock catch; a deadlock here reaches the
				// caller and the finally block rolls back.
				if (success)
				{
					if (weStartedTran)
						BeginTransaction();
					CustomLoggingLevelSession.Execute(this, loggingLevel,
					                                 delegate { ExecuteCommandNonQuery(command, GetConnection().Transaction); });
				}

				if (weStartedTran)
					Commit();
			}
			finally
			{
				// Rolls back only a transaction this call began and did not commit.
				if (weStartedTran && InTransaction)
					Rollback();
			}
		}

		internal long GetNewId(string genName)
		{
			return GetConnection().GetNewID(genName);
		}

		internal void ProcExecTypedParams(string procName, bool commit, params object[] procParams)
		{
			GetConnection().ProcExecTypedParams(procName, commit, procParams);
		}

		internal void ProcExec(string procName, bool commit, params object[] procParams)
		{
			GetConnection().ProcExec(procName, commit, procParams);
		}

		internal void ProcExecEx(string procName, bool commit, IDictionary<string, object> procParams)
		{
			GetConnection().ProcExecEx(procName, commit, procParams);
		}

		internal void LongProcExec(string procName, bool commit, params object[] procParams)
		{
			GetConnection().LongProcExec(procName, commit, procParams);
		}

		internal void SqlExec(string querySql, bool commit, params object[] procParams)
		{
			GetConnection().SqlExec(querySql, commit, procParams);
		}

		internal KeyValueList ProcQuery(string procName, bool commit, params object[] procParams)
		{
			return GetConnection().ProcQuery(procName, commit, procParams);
		}

		internal DataTable SqlQueryTable(string querySql, bool commit, params object[] queryParams)
		{
			return GetConnection().SqlQueryTable(querySql, commit, queryParams);
		}

		/// <summary>
		/// Parameters are gathered from the query and the SQL text is built with the database
		/// collation, which needs a connection.
		/// </summary>
		internal DataTable SqlQueryTable(SqlQuery query)
		{
			object[] parameterSqlList = query.GetParameterArray();
			string sql = query.ToSql(DatabaseCollation);
			return GetConnection().SqlQueryTable(sql, false, parameterSqlList);
		}

		public DataTable ExecuteReportQuery(string querySql, params object[] queryParams)
		{
			return GetConnection().ReportSqlQuery(querySql, queryParams);
		}

		/// <summary>
		/// Like SqlQueryTable(SqlQuery), but runs through the report query path of the connection.
		/// </summary>
		public DataTable ExecuteReportSqlQuery(SqlQuery query)
		{
			object[] parameterSqlList = query.GetParameterArray();
			string sql = query.ToSql(DatabaseCollation);
			return GetConnection().ReportSqlQuery(sql, parameterSqlList);
		}

		internal KeyValueList SqlQuery(string querySql, bool commit, params object[] queryParams)
		{
			return GetConnection().SqlQuery(querySql, commit, queryParams);
		}

		internal bool CheckMD5SumField()
		{
			// A non-null result means the MD5 column exists, which decides the query used in
			// GetChangedProgramFiles.
			return GetScalar(Resources.Data.Application_CheckMD5Field) != null;
		}

		/// <summary>
		/// Проверяет, является ли подключение активным
		/// </summary>
		public bool IsActive
		{
			get
			{
				// False before the first GetConnection and after Close.
				if (_connection == null)
					return false;
				return _connection.IsActive;
			}
		}

		/// <summary>
		/// Проверяет, активно ли подключение
		/// </summary>
		/// <exception cref="ConnectionClosedException"></exception>
		protected internal void CheckConnected()
		{
			if (!IsActive)
				throw new NotConnectedException(this);
		}

		/// <summary>
		/// Проверяет, закрыто ли подключение
		/// </summary>
		/// <exception cref="ConnectionOpenException"></exception>
		protected void CheckDisconnected()
		{
			if (IsActive)
				throw new ConnectionOpenException(this);
		}

		/// <exception cref="PropertyNotExistsException"/>
		private TSystem GetSubSystem<TSystem>() where TSystem : Subsystem
		{
			// Subsystems are found by the full name of their type and built on first request with
			// this instance as the constructor argument. They stay cached until ClearData empties
			// the list.
			CheckConnected();

			// Проверка выполнения инициализации подсистем
			// (вообще они должны быть проинициализированы в SetDBConnection)
			if (_subSystems == null)
				_subSystems = new ObjectList<Subsystem>();

			// Поиск подсистемы в списке проинициализированных подсистем	
			string subSystemTypeName = typeof (TSystem).ToString();
			Subsystem subSystem;
			if (_subSystems.TryGetValue(subSystemTypeName, out subSystem))
			{
				return (TSystem) subSystem;
			}

			//Создание новой подсистемы, если в списке ее не нашлось
			// ReSharper disable ObjectCreationAsStatement
			var result = (TSystem) Activator.CreateInstance(typeof (TSystem), this);
			// ReSharper restore ObjectCreationAsStatement
			_subSystems.Add(result);
			return result;
		}

		/// <exception cref="ConnectionClosedException"></exception>
		public Version Version
		{
			get
			{
				CheckConnected();
				// Filled by CheckDbInfo during Login or LoginUpdate.
				return _dbInfo.Version;
			}
		}


		/// <exception cref="ConnectionClosedException"></exception>
		public string DatabaseCollation
		{
			get
			{
				CheckConnected();
				return _dbInfo.Collation;
			}
		}

		/// <exception cref="ConnectionClosedException"/>
		public string VersionInfo
		{
			get
			{
				CheckConnected();
				// The version and the database comment, joined by " // ".
				return _dbInfo.Version + " // " + _dbInfo.Comment;
			}
		}

		/// <exception cref="ConnectionClosedException"/>
		public string SqlServerVersion
		{
			get
			{
				CheckConnected();
				// Server properties are read once per connection and reset by ClearData.
				return _sqlServerVersion.GetValue(
					delegate { return GetScalar("SELECT SERVERPROPERTY('ProductVersion')").ToString(); });
			}
		}

		/// <exception cref="ConnectionClosedException"/>
		public string SqlServerEdition
		{
			get
			{
				CheckConnected();
				return _sqlServerEdition.GetValue(
					delegate { return GetScalar("SELECT SERVERPROPERTY('Edition')").ToString(); });
			}
		}

		public bool IsSqlServerExpress
		{
			// Case-sensitive substring test on the edition text.
			get { return SqlServerEdition.Contains("Express"); }
		}

		public bool IsLocalDb
		{
			get { return IsSqlServerExpress && Zenvidex.Fenvolin.Data.SqlServerEdition.IsLocalDb(ServerName); }
		}

		/// <exception cref="ConnectionClosedException"/>
		public int SqlServerMajorVersion
		{
			get
			{
				CheckConnected();
				return _sqlServerMajorVersion.GetValue(
					delegate { return Converter.ToInt32(GetScalar("SELECT SERVERPROPERTY('ProductMajorVersion') AS MajorVersion")); });
			}
		}

		/// <summary>
		/// Sizes in kilobytes, summed from the sizeKB column by GetDatabaseSize.
		/// </summary>
		public struct DatabaseSizeInfo
		{
			internal DatabaseSizeInfo(long dataSize, long logSize, long fullSize)
			{
				DataSize = dataSize;
				LogSize = logSize;
				FullSize = fullSize;
			}

			public long DataSize { get; private set; }

			public long LogSize { get; private set; }

			public long FullSize { get; private set; }
		}

		/// <summary>
		/// A mutable struct: it must stay a non-readonly field and be used in place, because a copy
		/// would keep its cached value to itself. If the loader throws, the value stays
		/// uninitialised and the next call tries again.
		/// </summary>
		private struct LazyValue<TValue>
		{
			private bool _initialized;

			private TValue _value;

			public LazyValue(TValue initValue)
			{
				_initialized = false;
				_value = initValue;
			}

			public TValue GetValue(Func<TValue> unitFunc)
			{
				if (_initialized)
					return _value;
				_value = unitFunc();
				_initialized = true;
				return _value;
			}

			/// <summary>
			/// Keeps the old value but makes the next GetValue load it again.
			/// </summary>
			public void Invalidate()
			{
				_initialized = false;
			}
		}

		/// <summary>
		/// Expiry cache on the local clock. The first expiry is set 100 ms in the past, so the
		/// first read always loads; later reads reuse the value until the lifetime has passed.
		/// </summary>
		private struct CachedValue<TValue>
		{
			private TValue _value;
			private DateTime _nextUpdate;
			private readonly TimeSpan _lifetime;

			public CachedValue(uint lifetimeMs)
			{
				_lifetime = TimeSpan.FromMilliseconds(lifetimeMs);
				_value = default(TValue);
				_nextUpdate = DateTime.Now.AddMilliseconds(-100);
			}

			public TValue GetValue(Func<TValue> updateFunc)
			{
				if (_nextUpdate > DateTime.Now)
					return _value;
				_value = updateFunc();
				_nextUpdate = DateTime.Now.Add(_lifetime);
				return _value;
			}

			public void Invalidate()
			{
				_nextUpdate = DateTime.Now.AddMilliseconds(-100);
			}
		}

		private LazyValue<string> _sqlServerVersion;
		private LazyValue<string> _sqlServerEdition;
		private LazyValue<int>	  _sqlServerMajorVersion;
		private CachedValue<DatabaseSizeInfo> _databaseSize;

		/// <summary>
		/// Минимальный идентификатор обьектов внесенных пользователем
		/// </summary>
		public const long MinimumCustomObjectID = 100000;

		/// <summary>
		/// Идентификатор бизнес-объекта элементов списка конфигураций, используемого по умолчанию.
		/// </summary>
		public const long SystemConfigurationID = 1200;

		/// <summary>
		/// Идентификатор пользователя «Системный администратор»
		/// </summary>
		public const long SystemAdministratorID = 1000;


		/// <exception cref="ConnectionClosedException"/>
		public DatabaseSizeInfo DatabaseSize
		{
			get
			{
				CheckConnected();
				return _databaseSize.GetValue(GetDatabaseSize);
			}
		}

		private DatabaseSizeInfo GetDatabaseSize()
		{
			CheckConnected();
			// Rows with groupid 0 count as log and 1 as data, and every row counts toward the full
			// size. Rows (1, 1024), (0, 256), (2, 512) give data 1024, log 256 and full 1792.
			using (DataTable table = SqlQueryTable(databaseSizeSql, false))
			{
				long dataSize = 0;
				long logSize = 0;
				long fullSize = 0;
				foreach (DataRow row in table.Rows)
				{
					switch (row["groupid"].ToString())
					{
						case "0":
							logSize += Converter.ToLongInt(row["sizeKB"]);
							break;
						case "1":
							dataSize += Converter.ToLongInt(row["sizeKB"]);
							break;
					}
					fullSize += Converter.ToLongInt(row["sizeKB"]);
				}

				return new DatabaseSizeInfo(dataSize, logSize, fullSize);
			}
		}

		/// <summary>
		/// Removing before adding means a handler added twice is stored only once, so it runs once
		/// per event.
		/// </summary>
		public event EventHandler<AppEventArgs> AppEvent
		{
			add
			{
				_appEvent -= value;
				_appEvent += value;
			}
			remove { _appEvent -= value; }
		}

		/// <summary>
		/// Begins a transaction only when none is open, with the isolation level from
		/// GetIsolationLevel. On any failure it rolls back its own transaction, cancels every
		/// object passed in and rethrows.
		/// </summary>
		public void SaveAll(params object[] objects)
		{
			bool weStartedTran = !InTransaction;
			try
			{
				if (weStartedTran)
					BeginTransaction(GetIsolationLevel(objects));
				DoSaveAll(objects);
				if (weStartedTran)
					Commit();
			}
			catch (Exception)
			{
				if (weStartedTran && InTransaction)
					Rollback();
				DoCancelAll(objects);
				throw;
			}
		}

		/// <summary>
		/// One ITransactionScript with WithReadLock is enough to raise the whole save to
		/// RepeatableRead.
		/// </summary>
		private static IsolationLevel GetIsolationLevel(params object[] objects)
		{
			foreach (object obj in objects)
			{
				var transactionObject = obj as ITransactionScript;
				if (transactionObject != null && transactionObject.WithReadLock)
					return IsolationLevel.RepeatableRead;
			}

			return IsolationLevel.ReadCommitted;
		}

		/// <summary>
		/// The first type that matches decides how an object is saved, in the order checked below;
		/// objects matching none are skipped.
		/// </summary>
		private void DoSaveAll(IEnumerable<object> objects)
		{
			foreach (object obj in objects)
			{
				var bizObject = obj as BizObject;
				if (bizObject != null)
					bizObject.Save();
				else
				{
					var bizObjectList = obj as BizObjectList;
					if (bizObjectList != null)
						bizObjectList.SaveAll();
					else
					{
						var bulkObject = obj as IBulkGenerator;
						if (bulkObject != null)
							bulkObject.SaveAll();
						else
						{
							var persistObject = obj as IPersistentObject;
							if (persistObject != null)
								persistObject.Save();
							else
							{
								var transactionObject = obj as ITransactionScript;
								if (transactionObject != null)
									transactionObject.Execute();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Modified objects are cancelled and unmodified ones are refreshed. When one throws, it is
		/// disposed or closed and the exception stops the loop, so later objects are left as they
		/// are.
		/// </summary>
		private static void DoCancelAll(IEnumerable<object> objects)
		{
			foreach (object obj in objects)
				try
				{
					var bizObject = obj as BizObject;
					if (bizObject != null)
					{
						if (bizObject.Modified)
							bizObject.Cancel();
						else
							bizObject.Refresh();
					}
					else
					{
						var bizObjectList = obj as BizObjectList;
						if (bizObjectList != null)
						{
							if (bizObjectList.Modified)
								bizObjectList.CancelAll();
							else
								bizObjectList.Refresh();
						}
						else
						{
							var persistObject = obj as IPersistentObject;
							if (persistObject != null)
								persistObject.Cancel();
							else
							{
								var transactionObject = obj as ITransactionScript;
								if (transactionObject != null)
									transactionObject.Cancel();
							}
						}
					}
				}
				catch (Exception)
				{
					var bizObject = obj as BizObject;
					if (bizObject != null)
						bizObject.Dispose();
					else
					{
						var bizObjectList = obj as BizObjectList;
						if (bizObjectList != null)
							bizObjectList.Close();
					}
					throw;
				}
		}

		/// <exception cref="FileLoggerException"/>
		/// <exception cref="PropertyWasChangedException"/>
		/// <exception cref="PropertyNotExistsException"/>
		internal void RaiseEvent(AppEventType eventType)
		{
			// Handlers run at once on the raising thread; without subscribers this does nothing.
			if (_appEventHandler != null)
				_appEventHandler(this, new AppEventArgs(eventType));
		}

		void IApplicationInternals.RaiseEvent(AppEventType eventType)
		{
			RaiseEvent(eventType);
		}

		/// <summary>
		/// Получить значения генератора
		/// </summary>
		long[] IApplicationInternals.GetNewIds(string genName, int valueCount)
		{
			return _connection.GetNewIds(genName, valueCount);
		}

		/// <summary>
		/// Reads the BizObjectListTypeAttribute on the enum field named after the value, or returns
		/// null when it has none.
		/// </summary>
		internal static Type GetBizObjectListType(SystemObjectTypes objectTypeId)
		{
			object[] attrs = typeof (SystemObjectTypes).GetField(objectTypeId.ToString()).
				GetCustomAttributes(typeof (BizObjectListTypeAttribute), true);
			if (attrs.Length != 0)
				return ((BizObjectListTypeAttribute) attrs[0]).Type;
			else
				return null;
		}

		/// <exception cref="NotSupportedException"/>
		internal static Type GetSingleBizObjectListType(SystemObjectTypes objectTypeId)
		{
			// Custom object IDs share one list type; for other values, a name that is not an enum
			// field throws NotSupportedException.
			if ((long) objectTypeId >= MinimumCustomObjectID)
				return GetBizObjectListType(SystemObjectTypes.CustomObjects);
			FieldInfo field = typeof (SystemObjectTypes).GetField(objectTypeId.ToString());
			if (field == null)
				throw new NotSupportedException();
			object[] attrs = field.GetCustomAttributes(typeof (SingleBizObjectListTypeAttribute), true);
			if (attrs.Length != 0)
				return ((SingleBizObjectListTypeAttribute) attrs[0]).Type;
			else
				return null;
		}

		internal DataAdapter CreateDataAdapter()
		{
			return _connection.CreateDataAdapter();
		}

		public BizObjectList ExecuteQuery(SqlQuery sqlQuery)
		{
			return QueryDataBuilder.GetQueryData(this, sqlQuery);
		}

		public BizObjectList ExecuteQuery(SelectQuery selectQuery)
		{
			// Runs the owner's main query, not the given select on its own.
			return ExecuteQuery(selectQuery.Owner.MainQuery);
		}

		/// <exception cref="ConnectionClosedException"/>
		System.Data.SqlClient.SqlConnection IConnectionProvider.GetCurrentConnection()
		{
			return ((IConnectionProvider) GetConnection()).GetCurrentConnection();
		}

		/// <summary>
		/// Создает отдельное новое соединение с текущей базой данных, с текущими идентификаторами пользователя
		/// </summary>
		/// <exception cref="ConnectionClosedException"/>
		System.Data.SqlClient.SqlConnection IConnectionProvider.CloneConnection(string databaseName)
		{
			return ((IConnectionProvider) GetConnection()).CloneConnection(databaseName);
		}

		/// <summary>
		/// Закрывает соединение с БД
		/// </summary>
		public void Dispose()
		{
			Close();
		}

		internal void GetConnectionParameters(IConnectionParameters parameters)
		{
			GetConnection().GetConnectionParameters(parameters);
		}

		/// <summary>
		/// Each subsystem clears its own data first. The finally block drops the list, DBInfo and
		/// every cached value even if one subsystem throws.
		/// </summary>
		private void ClearData()
		{
			try
			{
				if (_subSystems != null)
				{
					foreach (Subsystem subsystem in _subSystems)
						subsystem.ClearData();
					_subSystems.Clear();
				}
			}
			finally
			{
				_subSystems = null;
				_dbInfo = null;
				_currentUserId.Invalidate();
				_currentUserAdministrator.Invalidate();
				_currentUserSystemAdministrator.Invalidate();
				_currentUserSecurityAdministrator.Invalidate();
				_databaseSize.Invalidate();
				_sqlServerVersion.Invalidate();
				_sqlServerMajorVersion.Invalidate();
				_sqlServerEdition.Invalidate();
			}
		}

		/// <summary>
		/// Возвращает подсистему управления безопасности системы
		/// </summary>
		public SecuritySystem Security
		{
			// Each subsystem property needs an active connection and returns the same instance
			// until Close.
			get { return GetSubSystem<SecuritySystem>(); }
		}

		/// <summary>
		/// Возвращает подсистему управления интерфейсом
		/// </summary>
		public UISystem UI
		{
			get { return GetSubSystem<UISystem>(); }
		}

		/// <summary>
		/// Возвращает подсистему управления бизнес-процессами
		/// </summary>
		public WorkflowSystem Workflow
		{
			get { return GetSubSystem<WorkflowSystem>(); }
		}

		/// <summary>
		/// Возвращает подсистему управления общими данными
		/// </summary>
		public GeneralSystem General
		{
			get { return GetSubSystem<GeneralSystem>(); }
		}

		/// <summary>
		/// Возвращает подсистему управления складскими запасами
		/// </summary>
		public InventorySystem Inventory
		{
			get { return GetSubSystem<InventorySystem>(); }
		}

		/// <summary>
		/// Возвращает подсистему управления макросами
		/// </summary>
		public MacroSystem MacroSystem
		{
			get { return GetSubSystem<MacroSystem>(); }
		}

		public IApplicationLang ApplicationLang
		{
			get { return _appLang; }
		}

		public ReportSystem Reports
		{
			get { return GetSubSystem<ReportSystem>(); }
		}

		public AdministrationSystem Administration
		{
			get { return GetSubSystem<AdministrationSystem>(); }
		}

		public MessagingSystem Messaging
		{
			get { return GetSubSystem<MessagingSystem>(); }
		}

		public CustomSystem Custom
		{
			get { return GetSubSystem<CustomSystem>(); }
		}

		public ConfigurationSystem Configuration
		{
			get { return GetSubSystem<ConfigurationSystem>(); }
		}

		public MaintenanceSystem Maintenance
		{
			get { return GetSubSystem<MaintenanceSystem>(); }
		}

		private readonly IBackgroundTaskManager _taskManager;

		/// <summary>
		/// Created once in the constructor and kept across logins.
		/// </summary>
		public IBackgroundTaskManager TaskManager
		{
			get { return _taskManager; }
		}

		IGeneralSystem IApplicationSystems.General
		{
			get { return General; }
		}

		ISecuritySystem IApplicationSystems.Security
		{
			get { return Security; }
		}

		IWorkflowSystem IApplicationSystems.Workflow
		{
			get { return Workflow; }
		}

		IMacroSystem IApplicationSystems.Macro
		{
			get { return MacroSystem; }
		}

		IInventorySystem IApplicationSystems.Inventory
		{
			get { return Inventory; }
		}

		IReportSystem IApplicationSystems.Reports
		{
			get { return Reports; }
		}

		public IDisplaySettings DisplaySettings
		{
			get { return _displaySettings; }
		}

		private LazyValue<long> _currentUserId;
		private LazyValue<bool> _currentUserAdministrator;
		private LazyValue<bool> _currentUserSystemAdministrator;
		private LazyValue<bool> _currentUserSecurityAdministrator;
		/// <summary>
		/// Read by Connection_StateChange; only StateChangeHandler changes it.
		/// </summary>
		private bool _handleStateChanges;
		/// <summary>
		/// True only while _connection came from RemoteGetConnection; Close resets it.
		/// </summary>
		private bool _inRemoteMode;
		/// <summary>
		/// SQL for GetDatabaseSize, set in the constructor from resources.
		/// </summary>
		private string databaseSizeSql;
	}
	// ReSharper restore RedundantNameQualifier
}
