/*
 * Holds the server, database, user and password for one sign-in and drives the attempt. Login runs
 * the Connecting hook, checks that the server is local and started, logs the Application in and
 * saves the settings. An UpdateRequiredException leads to an offer to update; accepting saves the
 * settings and runs LoginUpdate and then exits. If access to the install folder is denied, it can
 * instead start a program with a shell verb. Connected or Disconnected always runs last, chosen by
 * IsActive.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms {
    abstract class LogInStrategy {
        readonly Zenvidex.Fenvolin.Data.Application _app;
        /// <summary>
        /// Only SetPassword writes this, and SaveConnectionInfo never stores it.
        /// </summary>
        string _password;
        string _server;
        string _database;
        string _userName;
        bool _windowsAuthentication;
        protected abstract void BeforeUpdate();
        protected abstract void AfterUpdate();
        public string Server {
            get =>
                _server;
            set =>
                _server = value;
        }
        public string Database {
            get =>
                _database;
            set =>
                _database = value;
        }
        public string UserName {
            get =>
                _userName;
            set =>
                _userName = value;
        }
        public bool WindowsAuthentication {
            get =>
                _windowsAuthentication;
            set =>
                _windowsAuthentication = value;
        }
        public void SetPassword(string password) {
            _password = password;
        }
        protected LogInStrategy(Zenvidex.Fenvolin.Data.Application app) {
            _app = app;
        }
        /// <summary>
        /// Writes four settings, then persists them. It runs only after Login returns without
        /// throwing, or before an update the user accepted.
        /// </summary>
        void SaveConnectionInfo() {
            _app[CtlEnvironment.jaF3pdf1(27998)].AsString = Server;
            _app[CtlEnvironment.jaF3pdf1(28022)].AsString = Database;
            _app[CtlEnvironment.jaF3pdf1(556)].AsBoolean = WindowsAuthentication;
            _app[CtlEnvironment.jaF3pdf1(596)].AsString = UserName;
            _app.SaveSettings();
        }
        protected virtual void Connecting() {
        }
        public bool IsConnected =>
            _app.IsActive;
        public bool Login() {
            try {
                Connecting();
                try {
                    // When the check fails, no login happens and false is returned. The finally
                    // block still picks Connected or Disconnected from IsActive.
                    if (!DataSourceEnumerator.CheckServerLocalAndStarted(Server))
                        return false;
                    _app.Login(Server, Database, UserName, _password);
                    SaveConnectionInfo();
                }
                catch (UpdateRequiredException ex) {
                    FailOnUpdateRequired(ex);
                }
                // Reports IsActive rather than assuming success, so an update path that never
                // logged in yields false.
                return _app.IsActive;
            }
            finally {
                if (_app.IsActive)
                    Connected();
                else
                    Disconnected();
            }
        }
        protected virtual void FailOnUpdateRequired(UpdateRequiredException ex) {
            // A DatabaseVersionException gets a message built from its client and database
            // versions; any other update-required case gets fixed text.
            var s = (ex as DatabaseVersionException) != null
                ? DatabaseVersionException.GetErrorMessage(CtlTranslate.jaF3pdf1(28050) + Environment.NewLine + CtlTranslate.jaF3pdf1(28126), ((DatabaseVersionException)ex).ClientVersion, ((DatabaseVersionException)ex).DatabaseVersion)
                : string.Format(CtlTranslate.jaF3pdf1(28214) + Environment.NewLine + CtlTranslate.jaF3pdf1(28306));
            if (MessageBox.Show(s, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                SaveConnectionInfo();
                DoUpdate();
            }
        }
        void DoUpdate() {
            // The finally block pairs AfterUpdate with BeforeUpdate even when LoginUpdate or the
            // restart throws.
            try {
                BeforeUpdate();
                try {
                    _app.LoginUpdate(Server, Database, UserName, _password, System.Windows.Forms.Application.StartupPath);
                    System.Windows.Forms.Application.Exit();
                }
                catch (InstallFolderAccessDeniedException ex) {
                    ErrorDialog.ShowError(null, CtlTranslate.jaF3pdf1(10202), ex, null);
                    if (MessageBox.Show(CtlTranslate.jaF3pdf1(28394), CtlEnvironment.jaF3pdf1(486), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        // Starts the program named by CtlEnvironment.jaF3pdf1(28490), next to this
                        // assembly, with the verb from CtlEnvironment.jaF3pdf1(1158), then exits.
                        // UseShellExecute must be true for Verb to apply.
                        var info = new ProcessStartInfo() {
                            Verb = CtlEnvironment.jaF3pdf1(1158),
                            FileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), CtlEnvironment.jaF3pdf1(28490)),
                            UseShellExecute = true,
                            WindowStyle = ProcessWindowStyle.Normal
                        };
                        Process.Start(info);
                        System.Windows.Forms.Application.Exit();
                    }
                }
            }
            finally {
                AfterUpdate();
            }
        }
        protected virtual void Connected() { }
        protected virtual void Disconnected() { }
    }
}
