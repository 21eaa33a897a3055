/*
 * Lazily builds one process-wide application object together with its plug-in manager and main
 * form, and drives start-up from command-line arguments to the WinForms message loop. Run parses
 * the options and shows the splash. It calls CheckCurrentInstance to construct everything, may
 * wait for another process to exit, applies command-line connection settings, verifies the licence
 * and then runs the main form. A configuration-update mode instead fills in default folders and
 * exits. Every static property goes through CheckCurrentInstance, so the first access from
 * anywhere triggers the whole construction. Login wraps the base login with plug-in start-up and
 * status-bar updates, and Close undoes them.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data.Licensing;
using Zenvidex.Fenvolin.Forms.Extensible.Common;
using Zenvidex.Fenvolin.Forms.Extensible.Proxy;
using Zenvidex.Fenvolin.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.Skins;
using DevExpress.Utils;
using Zenvidex.Fenvolin.Forms.Controls;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// Central point for every thing in Winform STP
	/// </summary>
	public class Application : Data.Application, IDisposable
	{
        /// <summary>
        /// Translated text shown in the status bar whenever no session is connected; it is null
        /// until CheckCurrentInstance has run.
        /// </summary>
        private static TranslateHelper _disconnectStatus = null;
        private static Application _instance = null;
		private static MainForm _mainForm = null;
		private static PlugInMgr _plugInMgr = null;
		private static ApplicationStyle _style = ApplicationStyle.Tabbed;
		private static IApplicationTheme _theme = null;
		/// <summary>
		/// Guards InitializeWinFormsUI so its global settings are applied once, whichever caller
		/// gets there first.
		/// </summary>
		private static bool _winFormsUiInitialized = false;
		private EventHandler<ExtensibleApplicationEventArgs> _appNotify = null;
		/// <summary>
		/// True while Login runs; a nested Login call sees it set and skips the plug-in start-up
		/// and follow-up steps.
		/// </summary>
		private bool _connecting = false;
		private EventHandler<ExtensibleFormsEventArgs> _formsNotify = null;

		private static readonly Guid ClientPluginId = new(Zenvidex.Fenvolin.Base.PlugInId.VogbitClient);
		/// <summary>
		/// Cached main window handle, kept current by the HandleCreated and HandleDestroyed
		/// handlers so other threads can read it without touching the form; IntPtr.Zero when no
		/// handle exists.
		/// </summary>
		private static IntPtr MainFormHandle;
		/// <summary>
		/// Serializes status-bar updates that may come from several threads.
		/// </summary>
		private static readonly object _setStatusTextLockObject = new();
		private Application() : base() { }
		~Application() => ((IDisposable)this).Dispose();

		/// <summary>
		/// Gets a reference to the first plug-in. This is always the default PlugInMgr.
		/// </summary>
		public IExtensibleApplication ExtApp
		{
			get
			{
				// Makes sure the application has been constructed, then returns the plug-in
				// registered under ClientPluginId.
				CheckCurrentInstance(null);
				return PlugInMgr[ClientPluginId];
			}
		}

		public static Application CurrentInstance
		{
			get
			{
				CheckCurrentInstance(null);
				return _instance;
			}
		}

		internal static PlugInMgr PlugInMgr
		{
			get
			{
				CheckCurrentInstance(null);
				return _plugInMgr;
			}
		}

		internal static MainForm MainForm
		{
			get
			{
				CheckCurrentInstance(null);
				return _mainForm;
			}
		}

		internal static ApplicationStyle Style
		{
			get
			{
				CheckCurrentInstance(null);
				return _style;
			}

			set
			{
				// The main form is notified right away, so this setter needs the form to exist;
				// CheckCurrentInstance builds the form before it assigns a style.
				CheckCurrentInstance(null);

				_style = value;
				_mainForm.AppStyleChanged();
			}
		}

		internal static IApplicationTheme Theme
		{
			get
			{
				CheckCurrentInstance(null);
				return _theme;
			}

			set
			{
				CheckCurrentInstance(null);

				_theme = value;
				_mainForm.ThemeChanged();
			}
		}

		/// <summary>
		/// Does not trigger construction: before the main form exists it returns a freshly created
		/// default look-and-feel instead.
		/// </summary>
		internal static UserLookAndFeel LookAndFeel => _mainForm is not null
		                                                   ? _mainForm.LookAndFeel
		                                                   : new DefaultLookAndFeel().LookAndFeel;

		public bool ShowToolbar => _mainForm.ShowToolbar;

		void IDisposable.Dispose()
		{
			// Shuts down language support and licence information; the finalizer also ends up
			// here.
			LanguageSupport.Shutdown();
			LicenseInfo.Shutdown();
			GC.SuppressFinalize(this);
		}

		internal static IntPtr GetMainFormHandle()
		{
			// The form's Handle is read only on the form's own thread and only after the handle
			// exists; everywhere else the cached value is returned.
			if (_mainForm is not null && !_mainForm.InvokeRequired && _mainForm.IsHandleCreated)
				MainFormHandle = _mainForm.Handle;
			return MainFormHandle;
		}

		private static void CheckCurrentInstance(string cultureName)
		{
			if (_instance is null)
			{
				// A culture from the command line wins over the stored one; set before
				// InitializeWinFormsUI, whose own initialization then leaves it.
				LanguageSupport.Initialize(cultureName);
				// Global WinForms and DevExpress settings must be in place before the first form
				// is created.
				InitializeWinFormsUI();
				_disconnectStatus = new TranslateHelper(DevMessages.TitleDisconnectStatus);
				// The instance is stored before plug-ins and forms are built, so their calls back
				// into CurrentInstance or PlugInMgr find it and do not start construction again.
				_instance = new Application();
				_instance.ApplicationLang.RegisterStringTable(Assembly.GetExecutingAssembly().Location, Client.DEVMESSAGES);
				_plugInMgr = new PlugInMgr(_instance);
				PlugInThemeMgr.RegisterThemes(Assembly.GetAssembly(typeof(ThemeBase)));
				_mainForm = new MainForm(_instance);
				_mainForm.HandleCreated += (_, _) => MainFormHandle = _mainForm.Handle;
				_mainForm.HandleDestroyed += (_, _) =>MainFormHandle = IntPtr.Zero;

				//Must come after constructing the MainForm so that any plug-ins with
				//Forms based DockingPlugIns can view the current theme.

				_plugInMgr.LoadPlugIns(true);

				//Set the default theme and style before the Connect is called on the plug-ins.

				Theme = PlugInThemeMgr.ActiveTheme;
				// Assigning through the properties calls ThemeChanged and AppStyleChanged on the
				// form that now exists.
				Style = ApplicationStyle.Tabbed;

				//Must occur after plug-ins are loaded so that docking items are added.

				_mainForm.StartUpApplySettings();
				SetStatusText(_disconnectStatus.Value);
				System.Windows.Forms.Application.ApplicationExit += new EventHandler(ApplicationExit);
			}
		}

		private static void ApplicationExit(object sender, EventArgs e) => ActionManager.Shutdown();

		internal static void InitializeWinFormsUI()
		{
			if (_winFormsUiInitialized)
				return;

			// Both calls must run before any window is created; SetCompatibleTextRenderingDefault
			// throws once a window exists.
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

			// Tricks to improve printing performance
			if (!EnvironmentEx.IsUnderTranslation())
			{
				// To support DPI scaling
				WindowsFormsSettings.SetDPIAware();
				WindowsFormsSettings.AllowDpiScale = true;

				// According to DevExpress forums, 'automatic' rendering mode selection does not consider printers, 
				// and will select 'huge' GDI+. DirectX is guaranteed to work.
				WindowsFormsSettings.ForceDirectXPaint();
			}
			else
			{
				// Do GDI rendering for GUI translation, that is safe when scaling is not present
				WindowsFormsSettings.ForceGDIPlusPaint();
				WindowsFormsSettings.AllowDpiScale = false;
			}

			// Setting of preferable filter editor style
			WindowsFormsSettings.FilterCriteriaDisplayStyle = FilterCriteriaDisplayStyle.Text;

			// Update each application to enable remoting-compatible popup windows
			SimplePopupBaseForm.ForceRemotingCompatibilityMode = true;
			// Tooltips stay visible for 20000 ms, that is 20 seconds.
			ToolTipController.DefaultController.AutoPopDelay = 20000;
			ToolTipController.DefaultController.ToolTipType = ToolTipType.SuperTip;

			// Enable skins
			BonusSkins.Register();
			SkinManager.EnableFormSkins();
			SkinManager.EnableMdiFormSkins();
			SkinManager.EnableSkinHitTesting();
			SkinManager.EnableFormSkinsIfNotVista();

#pragma warning disable CS0618 // Type or member is obsolete
			// Update each app to enable 'compact' UI mode
			WindowsFormsSettings.CompactUIMode = DefaultBoolean.True;

			// Setup form animation
			WindowsFormsSettings.AnimationMode = DevExpress.XtraEditors.AnimationMode.EnableFluentAnimations;
#pragma warning restore CS0618 // Type or member is obsolete

			// Initializing the Action Manager so it's ready for the plug-ins
			ActionManager.Initialize();

			// Initializing the Language Support Cache for some sudden controls
			LanguageSupport.Initialize(null);

			// Localizing the DevExpress components
			DevExpressLocalizers.Initialize();

			// Setting the globalized Exception Handler for the WinForms
			System.Windows.Forms.Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			// With CatchException, exceptions on the UI thread reach OnThreadException instead of
			// ending the process; this mode must be set before any control is created.
			System.Windows.Forms.Application.ThreadException +=
				new ThreadExceptionEventHandler(ApplicationExceptionHandler.OnThreadException);

			// Set last, so a failure part-way through leaves the flag false and a later call
			// repeats the whole setup.
			_winFormsUiInitialized = true;
		}

		public static void Run(string[] args)
		{
			try
			{
				// Invalid arguments show an error and end start-up before any UI is built.
				StartupParameters.Parse(args);
			}
			catch (Exception ex)
			{
				ErrorDialog.ShowError(Screen.PrimaryScreen, Translate.Key_Exceptions, ex);
				return;
			}

			// Until the main form exists, proxy settings are read from the configuration file;
			// this provider is replaced just before the message loop starts.
			Web.ProxySettingsProvider = new InitialFormsAppProxySettingsProvider();

            // The splash and the full construction are skipped only when UpdateConfig is assigned
            // and true; an unassigned or false value shows them, and ShowSplash returning false
            // ends start-up.
            var showSplashScreen = StartupParameters.UpdateConfig is not { IsAssigned: true, Value: true };
            var cultureName = StartupParameters.Language.IsAssigned ? StartupParameters.Language.Value : null;

            // splash on UI thread of the app
			if (showSplashScreen)
				if (!MainSplashScreen.ShowSplash()) return;

            if (showSplashScreen)
            {
				try
				{
					// Builds the application, plug-ins and main form while the splash is shown;
					// any failure is logged and shown, and start-up ends.
					CheckCurrentInstance(cultureName);
				}
				catch (Exception ex)
				{
					Logger.WriteError(ex);
					ErrorDialog.ShowError(Screen.PrimaryScreen,Translate.Key_Exceptions, ex);
					return;
				}
			}

			// When a positive process id is passed, start-up waits until that process has exited.
			if (StartupParameters.ProcessId.IsAssigned && StartupParameters.ProcessId.Value > 0)
            {
                while (true)
                {
                    // Polls every 100 ms with no time limit; GetProcessById throws once the id no
                    // longer names a running process, which ends the loop, and the object it
                    // returns is disposed on every round.
                    Thread.Sleep(100); // wait 100 ms
                    try
                    {
                        using var _ = Process.GetProcessById(StartupParameters.ProcessId.Value);
                    }
                    catch (Exception)
                    {
                        break;
                    }
                }
            }

			// Command-line connection values overwrite the stored settings; only a language change
			// is written to disk at once.
			try
			{
				// Startup logging into the application
				if (StartupParameters.Server.IsAssigned)
					Data.Application.Settings.ServerName = StartupParameters.Server.Value;
				if (StartupParameters.Database.IsAssigned)
					Data.Application.Settings.DatabaseName = StartupParameters.Database.Value;
				if (StartupParameters.UserName.IsAssigned)
					Data.Application.Settings.UserName = StartupParameters.UserName.Value;
				if (StartupParameters.IntegratedSecurity.IsAssigned)
					Data.Application.Settings.IntegratedSecurity = StartupParameters.IntegratedSecurity.Value;
				if (StartupParameters.Language.IsAssigned)
				{
					Data.Application.Settings.Culture = StartupParameters.Language.Value;
					Data.Application.Settings.Save();
				}

				// Configuration-update mode fills in missing Temp and FilePath folders, saves the
				// settings, records the DPI choice and returns without showing the main window.
				if (StartupParameters.UpdateConfig is { IsAssigned: true, Value: true })
				{
					if (string.IsNullOrWhiteSpace(Data.Application.Settings.Temp))
					{
						Data.Application.Settings.Temp = DefaultSettings.GetTempDefaultValue();
						// A directory that cannot be created is only logged, so the default path
						// is saved anyway.
						TryCreateDirectory(Data.Application.Settings.Temp);
					}
					else
					{
						Logger.WriteMessage("Temp already set");
					}

					if (string.IsNullOrWhiteSpace(Data.Application.Settings.FilePath))
					{
						Data.Application.Settings.FilePath = DefaultSettings.GetFilePathDefaultValue();
						TryCreateDirectory(Data.Application.Settings.FilePath);
					}

					Data.Application.Settings.Save();

					// For example, a display at 150 % or more enables DPI-unaware mode, and one at
					// 125 % disables it.
					DpiScaleFactorWorkaround.SetDpiUnawareEnabled(Display.GetDisplayScaleFactorPercent() >= 150);

					return;
				}

				try
				{
					// The licence is checked after the settings are applied and before the main
					// form is shown.
					LicenseInfo.Verify();
				}
				catch (MultipleInstancesException)
				{
					MainSplashScreen.HideSplash();
					using var currentProcess = Process.GetCurrentProcess();
					// Looks for another process with the same name in the same Windows session,
					// excluding this one, and brings its main window forward; if that process has
					// no main window, nothing is activated. This instance then exits.
					var runningProcess = (from process in Process.GetProcesses()
										  where process.SessionId == currentProcess.SessionId &&
										  process.Id != currentProcess.Id &&
										  process.ProcessName == currentProcess.ProcessName
										  select process).FirstOrDefault();
					if (runningProcess is not null && runningProcess.MainWindowHandle != IntPtr.Zero)
                    {
                        NativeMethods.ShowWindow(runningProcess.MainWindowHandle, 9); //bring it to front
                        NativeMethods.SetForegroundWindow(runningProcess.MainWindowHandle);
                    }
					return;
				}
				catch (LicensingException ex)
				{
					// Other licensing failures are shown and end start-up.
					ApplicationExceptionHandler.ShowException(ex, null);
					return;
				}

				// From here on, proxy dialogs are tied to the main form.
				Web.ProxySettingsProvider = new FormsAppProxySettingsProvider(_mainForm);
				
				// Blocks until the main form closes; exceptions that escape the loop are logged
				// and shown.
				System.Windows.Forms.Application.Run(_mainForm);
			}
			catch (Exception ex)
			{
				Logger.WriteError(ex);
				ErrorDialog.ShowError(Screen.PrimaryScreen, Translate.Key_Exceptions, ex);
			}
		}

		/// <summary>
		/// Logs the failure and swallows it, so start-up continues.
		/// </summary>
		private static void TryCreateDirectory(string dirPath)
		{
			try
			{
				Directory.CreateDirectory(dirPath);
			}
			catch (Exception ex)
			{
				Logger.WriteError(ex);
			}
		}

		internal static void SetWaitCursor(bool on)
		{
			Cursor.Current = on ? Cursors.WaitCursor : Cursors.Default;
		}

		public override void SaveSettings()
		{
			base.SaveSettings();

			// Base settings are saved first, then those of each connected plug-in that has a
			// settings collection; if nothing has been constructed yet, no plug-in settings are
			// saved.
			if (_plugInMgr is not null)
				for (var i = 0; i < _plugInMgr.Count; i++)
				{
					var plugIn = MainForm.PlugInMgr[i];
					if (plugIn.Connected && plugIn.PlugInSettingsCollection is not null)
					{
						plugIn.SavePlugInSettings();
					}
				}
		}

		/// <summary>
		/// Sets the status text and updates the UI.
		/// </summary>
		/// <param name="text"></param>
		internal static void SetStatusText(string text)
		{
			lock (_setStatusTextLockObject)
			{
				// Reading MainForm constructs the application on first use; construction's own
				// SetStatusText call runs on the same thread and re-enters this lock without
				// blocking.
				if (MainForm is null) return;

				var section = MainForm.MainStatusBar[StatusBarSection.Common];
				// The caption is changed, and pending messages pumped, only when the Common
				// section exists and the text differs.
				if (section is not null && section.Caption != text)
				{
					section.Caption = text;
					// DoEvents processes queued window messages, so other handlers can run before
					// this method returns.
					System.Windows.Forms.Application.DoEvents(); // update status text right away
				}
			}
		}

		/// <summary>
		/// Runs before the base login: it clears the status text, then initializes and connects the
		/// first plug-in.
		/// </summary>
		private static void LoggingOn()
		{
			SetStatusText(string.Empty);

			if (PlugInMgr is not null)
			{
				PlugInMgr[0].Initialize();
				PlugInMgr[0].Connect();
			}
		}

		/// <summary>
		/// Receives the outcome of the base login: on success the plug-ins are loaded and connected
		/// behind a wait cursor; on failure the status bar returns to the disconnected text.
		/// </summary>
		private void LoggedOn(bool loggedOn)
		{
			if (loggedOn)
			{
				SetWaitCursor(true);
				try
				{
					if (MainForm is not null)
					{
						MainForm.UpdateStatusBar();
						PlugInMgr.LoadPlugIns(false);
						PlugInMgr.ConnectPlugIns(false);
						MainForm.Connected();
					}
				}
				finally
				{
					SetWaitCursor(false);
				}
			}
			else
			{
				if (_disconnectStatus is not null) SetStatusText(_disconnectStatus.Value);
			}
		}

		public override void DisconnectFromRunningInstance()
		{
			if (MainForm is not null)
			{
				// Forms and plug-ins are closed before the base disconnects.
				MainForm.CloseAll(); //Close all opened form, which communicated with server
				PlugInMgr.DisconnectPlugIns();
			}

			base.DisconnectFromRunningInstance();
		}

		protected override void OnConnectToRunningInstanceFail(Exception t)
		{
			// The login dialog is offered first; the base failure handling runs only if the
			// application is still not active afterwards.
			LoginDialog();
			if (!IsActive)
				base.OnConnectToRunningInstanceFail(t);
		}

		/// <summary>
		/// Fills the login values in from the stored settings and passes them, with the first
		/// plug-in, to the dialog.
		/// </summary>
		public void LoginDialog()
		{
			CheckDisconnected();

			// prepare strategy for logging in

			var strategy = new FormsAppLogInStrategy(PlugInMgr[0])
			{
				Server = Data.Application.Settings.ServerName,
				Database = Data.Application.Settings.DatabaseName,
				UserName = Data.Application.Settings.UserName,
				WindowsAuthentication = Data.Application.Settings.IntegratedSecurity
			};

			LogInDialog.Login(strategy);
		}

		public override void Login(string serverName, string database, string userName, string password)
		{
			CheckDisconnected();

			// Remembers whether an outer Login was already running; only the outermost call runs
			// LoggingOn and LoggedOn.
			bool recursive = _connecting;
			_connecting = true;
			try
			{
				bool loggedOn = false;
				try
				{
					//Set the cursor to an hour glass.
					SetWaitCursor(true);

					//Call LoggingOn on the Plug-in Manager
					//for non-recursive calls.
					if (!recursive)
						LoggingOn();

					base.Login(serverName, database, userName, password);
					// Reached only if the base login returned normally; otherwise LoggedOn(false)
					// runs in the finally block and the exception goes on to the caller.
					loggedOn = true;
				}
				finally
				{
					//Reset the cursor
					SetWaitCursor(false);

					//Call LoggedOn on the Plug-in Manager
					//for non-recursive calls.
					if (!recursive)
						LoggedOn(loggedOn);
				}
			}
			finally
			{
				_connecting = recursive;
			}
		}

		public override void Close()
		{
			// Nothing to do when neither the application nor the plug-in manager is active.
			if (!IsActive && !PlugInMgr.IsActive)
				return;

			// If CloseAllForms returns false, closing stops before anything is disconnected.
			//Close all forms and apply any unsaved changes.
			if (!MainForm.CloseAllForms(null))
				return;

			try
			{
				//Set the cursor to an hour glass.
				SetWaitCursor(true);

				//Close all windows and disconnected all plug-ins.
				if (MainForm is not null)
				{
					MainForm.CloseAll();
					PlugInMgr.DisconnectPlugIns();
				}

				// Drops every subscriber so that observers of the closed session receive no
				// further events.
				_appNotify = null;
				_formsNotify = null;

				base.Close();
				GCExtensions.CollectAggressive();

				if (MainForm is not null)
					MainForm.LoadClientSettingsPlugIn();
			}
			finally
			{
				//Reset the cursor
				SetWaitCursor(false);

				// Runs on every exit from the try block, so the form and status bar show the
				// disconnected state.
				if (MainForm is not null)
				{
					MainForm.Disconnected();
					SetStatusText(_disconnectStatus.Value);
				}
			}
		}

		internal event EventHandler<ExtensibleApplicationEventArgs> AppEventHandler
		{
			add
			{
				//Since AppEventHandler is used as an Observer, it is possible
				//that it can be called multiple times without resetting the UI
				//back to a normal state. By removing, then adding the delegate,
				//we can eliminate this problem.

				_appNotify -= value;
				// For example, adding handler h twice leaves one copy of h, and a single remove
				// takes it out completely.
				_appNotify += value;
			}

			remove => _appNotify -= value;
		}

		internal void RaiseAppEvent(object sender, ExtensibleApplicationEventArgs args)
		{
			if (_appNotify is null) return;

			try
			{
				// An exception from one handler is shown to the user and stops the rest of the
				// chain for this event.
				_appNotify(sender, args);
			}
			catch (Exception ex)
			{
				ApplicationExceptionHandler.ShowException(ex, null);
			}
		}

		internal event EventHandler<ExtensibleFormsEventArgs> FormsEventHandler
		{
			add
			{
				//Since FormsEventHandler is used as an Observer, it is possible
				//that it can be called multiple times without resetting the UI
				//back to a normal state. By removing, then adding the delegate,
				//we can eliminate this problem.

				_formsNotify -= value;
				_formsNotify += value;
			}

			remove => _formsNotify -= value;
		}

		internal void RaiseFormsEvent(object sender, ExtensibleFormsEventArgs args)
		{
			if (_formsNotify is null) return;

			try
			{
				// Unlike RaiseAppEvent, errors are collected in PlugInErrorContext rather than
				// shown; later handlers in the chain are still skipped.
				_formsNotify(sender, args);
			}
			catch (Exception ex)
			{
				PlugInErrorContext.AddError(ex);
			}
		}

		protected override void InternalInvokeOnUIThread(System.Action action)
		{
			// Invoke blocks until the action has run on the main form's thread; without a main
			// form the base implementation runs it.
			if (MainForm is not null)
				MainForm.Invoke(action);
			else
				base.InternalInvokeOnUIThread(action);

		}
	}
}
