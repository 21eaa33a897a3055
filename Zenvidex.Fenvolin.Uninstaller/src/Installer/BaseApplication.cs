/*
 * Drives the uninstaller from start to end. Run has the context parse the switches, and Initialize
 * then loads the embedded file list, builds the step sequence and applies a /SkipDialogs= switch.
 * Execute either opens the main window or, in silent mode, runs the sequence directly. Subclasses
 * supply the context type, SkipDialogs and InitializeFeatures. Welcome is both the start and the
 * finish step, Cancelled is an end step that loops to itself, and Error returns to Welcome.
 * ExecuteItem needs the main window, which only the non-silent path creates.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
namespace Zenvidex.Fenvolin.Installer
{
    internal abstract class BaseApplication<TContext> : IApplication where TContext : IContext
    {
        /// <summary>
        /// Created only in Execute's non-silent path and stays null in silent mode, which is why
        /// ExecuteItem rejects silent calls.
        /// </summary>
        private MainForm _mainForm;

        private readonly IContext contextValue;
        private readonly IFeatures featuresValue;
        private readonly ISequence sequenceValue;
        private readonly IFiles filesValue;
        private string[] _commandLineArguments;

        protected abstract void SkipDialogs(string[] dialogs);
        protected abstract void InitializeFeatures();

        protected BaseApplication()
        {
            featuresValue = new Features(this);
            sequenceValue = new Sequence(this);
            filesValue = new Files(this);
            // Built last by reflection with this instance as its only argument, so TContext needs
            // a public constructor that accepts it; Features, Sequence and Files receive this
            // before construction has finished.
            contextValue = (IContext)Activator.CreateInstance(typeof(TContext), this);
        }

        public TContext Context => (TContext)contextValue;
        IContext IApplication.Context => contextValue;
        public IFeatures Features => featuresValue;
        public ISequence Sequence => sequenceValue;
        public IFiles Files => filesValue;

        public void ExecuteItem(ISequenceItem item)
        {
            // A step can be shown only when a window exists and the step has a dialog type;
            // CancelDialog clears the type of the Welcome and Error steps, so those steps end up
            // here afterwards.
            if (Context.SilentMode || item.DialogType == null)
            {
                throw new NotSupportedException();
            }

            _mainForm.OpenDialog(item.Dialog);
        }

        public string GetString(string id)
        {
            // Returns the id unchanged, with no lookup.
            return id;
        }

        public void Run(string[] args)
        {
            CommandLineArguments = args;

            Application.ThreadException += OnThreadException;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The context parses first, so silent mode and any logging switch are set before
            // Initialize writes log lines and before Execute picks a path.
            Context.Initialize(args);
            Initialize(args);
            Execute();
        }

        protected virtual void Initialize(string[] args)
        {
            EventLog.WriteLineEvent("初始化参数: " + (args.Any() ? string.Join(",", args) : "无参数"));

            // The package folder, including every subfolder, is listed only while logging is
            // active.
            if (EventLog.IsActive())
            {
                string folder = EnvironmentEx.SetupExeFolder;
                EventLog.WriteLineEvent("检查安装包文件: " + folder);
                foreach (string filePath in Directory.GetFiles(folder, "*.*", SearchOption.AllDirectories))
                {
                    string relativePath = PathEx.GetRelativePath(filePath, folder);
                    EventLog.WriteLineEvent("文件: " + relativePath);
                }
            }

            InitializeFiles();
            InitializeSequence();

            foreach (string arg in args)
            {
                // The prefix match is case-sensitive and only the first such switch is used; for
                // /SkipDialogs=welcome,error the subclass receives WELCOME and ERROR.
                if (arg.StartsWith("/SkipDialogs="))
                {
                    SkipDialogs(arg.Substring("/SkipDialogs=".Length).ToUpper().Split(','));
                    break;
                }
            }
        }

        public void Restart()
        {
            string fileName = EnvironmentEx.SetupExeFilePath;
            try
            {
                Process process = Process.Start(new ProcessStartInfo(fileName)
                {
                    UseShellExecute = true,
                    Arguments = "/START",
                });
                // Waits until the new process is idle for input before bringing its main window to
                // the front; a failure to start it is only logged.
                if (process.WaitForInputIdle())
                {
                    Win32Native.SetForegroundWindow(process.MainWindowHandle);
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteLineException(ex);
            }

            // Closes the first open form and exits with code 0, whether or not the new process
            // started.
            Application.OpenForms[0].Close();
            Environment.Exit(0);
        }

        protected string[] CommandLineArguments
        {
            get => _commandLineArguments;
            private set => _commandLineArguments = value;
        }

        protected virtual void InitializeSequence()
        {
            ISequenceItem welcome = this.Sequence.Add(CommonSequenceItemName.Welcome);
            welcome.DialogType = typeof(WelcomeDialog);
            welcome.OnExecute += FinishItem_OnExecute;
            ISequenceItem canceled = this.Sequence.Add(CommonSequenceItemName.Cancelled);
            canceled.DialogType = typeof(CancelDialog);
            // Cancelled points to itself for both cancel and next, so once the sequence reaches
            // it, it stays there.
            canceled.CancelItem = canceled;
            canceled.NextItem = canceled;
            ISequenceItem error = this.Sequence.Add(CommonSequenceItemName.Error);
            // After an error the flow goes back to Welcome, which is also the finish step.
            error.NextItem = welcome;

            this.Sequence.CancelItem = canceled;
            this.Sequence.ErrorItem = error;
            this.Sequence.FinishItem = welcome;
            this.Sequence.StartItem = welcome;
        }

        private static void FinishItem_OnExecute(object sender, SequenceEventArgs e)
        {
            e.ExecuteResult = ExecuteResult.Finish;
            // Marks the step as finished and ends the message loop, so reaching Welcome closes the
            // wizard.
            Application.Exit();
        }

        protected Stream GetFileData(string fileName)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName);
        }

        protected virtual void InitializeFiles()
        {
            using (DataSet dataSet = new DataSet())
            {
                using (Stream fileData = GetFileData("files.xml"))
                {
                    dataSet.ReadXml(fileData);
                }
                IFilesEditor editor = (IFilesEditor)Files;
                // Only the first table is read, and an empty resource adds no files. Every row
                // must carry all nine columns, and Tag, FileSize and FileDate must convert, or the
                // loop throws.
                if (dataSet.Tables.Count > 0)
                {
                    EventLog.WriteLineEvent("安装文件列表：");
                    DataRowCollection rows = dataSet.Tables[0].Rows;
                    foreach (DataRow row in rows)
                    {
                        int tag = Convert.ToInt32(row["Tag"]);
                        string sourceFileName = Convert.ToString(row["SourceFileName"]);
                        string destFileName = Convert.ToString(row["DestFileName"]);
                        int fileSize = Convert.ToInt32(row["FileSize"]);
                        DateTime fileDate = Convert.ToDateTime(row["FileDate"]);
                        string fileMd5 = Convert.ToString(row["FileMd5"]);
                        string fileCurVersion = Convert.ToString(row["FileCurVersion"]);
                        string fileOldVersion = Convert.ToString(row["FileOldVersion"]);
                        string flag = Convert.ToString(row["Flag"]);
                        editor.Add(tag, sourceFileName, destFileName, fileSize, fileMd5, fileCurVersion, fileDate, fileOldVersion, flag);
                        EventLog.WriteLineEvent($"  生成文件: {fileMd5}-{sourceFileName} --> {fileCurVersion}-{fileOldVersion}-{fileSize}-{fileDate}-{flag}");
                    }
                }
            }
        }

        private void Execute()
        {
            if (!Context.SilentMode)
            {
                _mainForm = new MainForm(this);
                // Blocks on the message loop until the main window closes.
                Application.Run(_mainForm);
            }
            else
            {
                this.Sequence.Execute();
            }
        }

        private void OnThreadException(object sender, ThreadExceptionEventArgs t)
        {
            // Silent runs have no window, so unhandled UI-thread exceptions go to the console
            // instead of a message box.
            if (Context.SilentMode)
            {
                Console.WriteLine(t.Exception.Message);
                Console.WriteLine(t.Exception.StackTrace);
            }
            else
            {
                MessageBox.Show(t.Exception.GetType() + ":" + t.Exception.Message, null, MessageBoxButtons.OK);
            }
        }
    }
}
