/*
 * Runs the update sequence for the client. After optional language setup it polls until the
 * process given by StartUpParams.Pid is gone. It then either just restarts the client, or moves
 * the current files into a backup folder, copies the new version's tree over the application
 * folder, and restores from the backup if copying throws. Batch files and the restart run only
 * after a successful copy. StartUpParams is shared static state, so Parse must run before any
 * other step reads it, and every failure in Main ends in one catch that prints and logs it.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Launcher.Lang;
using Zenvidex.Fenvolin.Launcher.Platform;
using Zenvidex.Fenvolin.Launcher.Properties;
using Zenvidex.Fenvolin.Platform;

namespace Zenvidex.Fenvolin.Launcher
{
    public static class Program
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Main(string[] args)
        {
            Console.WriteLine(Translate.Format(nameof(Strings.VogbitLauncherStarted), CommonProductInfo.ProgramName));
            
            // Runs first so the GetService calls here and in the helpers below can resolve their
            // services.
            ServiceContainerConfig.Configure();
            ILogger logger = ServiceContainer.GetService<ILogger>();
            logger.WriteMessage(@"Main: " + string.Join(@" ", args));

            try
            {
                DebugWriteInputArguments(args);
                // Fills the static StartUpParams that every later step reads, so nothing may read
                // them before this call.
                StartUpParams.Parse(args);

                if (!string.IsNullOrWhiteSpace(StartUpParams.Language))
                {
                    // An unknown culture name throws here and lands in the catch below, so no
                    // files are touched.
                    SetUpLanguage(StartUpParams.Language);
                }

                if (StartUpParams.Pid > 0)
                {
                    // A Pid of zero or less skips the wait; otherwise this blocks until that
                    // process is gone, so the file replacement below never starts while it still
                    // exists.
                    WaitForProcessCompleted(StartUpParams.Pid);
                }

                string appDir = GetAppDir();
                // Restart mode only relaunches the client from this folder; no files are copied
                // and no batch files run.
                if (StartUpParams.Restart)
                {
                    logger.WriteMessage(@"Restart");
                    Console.WriteLine(Translate.Format(nameof(Strings.RestartingVogbit), CommonProductInfo.Name));
                    StartClientExecutable(appDir, logger);
                    return;
                }

                logger.WriteMessage(@"No Restart");
                Console.WriteLine(Translate.Format(nameof(Strings.CopyingVogbitClientFiles), CommonProductInfo.Name));

                // A false result means the copy failed and the old files were put back, and it
                // ends Main here without running batches or restarting; true means there was
                // nothing to copy or the copy succeeded.
                if (!ProcessClientFiles(appDir, logger))
                {
                    return;
                }
                
                // The administrator batch runs first and only for an administrator, and the
                // ordinary batch runs for everyone afterwards; ExecuteBatch silently skips a batch
                // file that does not exist.
                if (new SecurityProvider().IsCurrentUserAdmin())
                {
                    Console.WriteLine(Translate.Format(nameof(Strings.ExecutingBatchFile), Constants.BatchAdminName));
                    ExecuteBatch(Path.Combine(appDir, Constants.BatchAdminName), logger);
                }

                Console.WriteLine(Translate.Format(nameof(Strings.ExecutingBatchFile), Constants.BatchName));
                ExecuteBatch(Path.Combine(appDir, Constants.BatchName), logger);

                Console.WriteLine(Translate.Format(nameof(Strings.RestartingVogbit), CommonProductInfo.Name));
                StartClientExecutable(appDir, logger);
            }
            catch (Exception e)
            {
                // Any exception from parsing, waiting, copying, batches or launching is printed
                // and logged, and Main then returns normally.
                Console.WriteLine(e.Message);
                logger.WriteError(e);
            }
        }

        /// <summary>
        /// Prints a check message and asks DotNetFramework whether the version is present, printing
        /// progress while it downloads or installs, then prints and returns the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckDotNetVersionInstalled(DotNetVersion version)
        {
            string versionName = ServiceContainer.GetService<IDotNetVersionProvider>().GetVersionName(version);
                
            Console.WriteLine(Translate.Format(nameof(Strings.CheckingForDotNetVersionInstalled), versionName));
            // Each event becomes console output: a word when downloading or installing starts, one
            // dot per progress event, and a completion line at the end, so a download shows as a
            // word, a row of dots, then the completed text.
            bool isInstalled = DotNetFramework.Create().CheckVersion(version, eventType =>
            {
                switch (eventType)
                {
                    case DotNetEventType.DownloadStarted:
                        Console.Write((string)(Translate)nameof(Strings.Downloading));
                        break;

                    case DotNetEventType.Downloading:
                        Console.Write(@".");
                        break;

                    case DotNetEventType.Downloaded:
                        Console.WriteLine(Strings.Completed);
                        break;

                    case DotNetEventType.InstallingStarted:
                        Console.Write((string)(Translate)nameof(Strings.Installing));
                        break;

                    case DotNetEventType.Installing:
                        Console.Write(@".");
                        break;

                    case DotNetEventType.Installed:
                        Console.WriteLine((string)(Translate)nameof(Strings.Completed));
                        break;
                }
            });

            Console.WriteLine(Translate.Format(isInstalled
                    ? nameof(Strings.DotNetFrameworkVersionIsInstalled)
                    : nameof(Strings.DotNetFrameworkVersionIsNotInstalled),
                versionName));

            return isInstalled;
        }

        /// <summary>
        /// Sets both the defaults for threads created later and the current thread's cultures, so
        /// resource lookups and formatting on every thread follow the requested language.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetUpLanguage(string language)
        {
            var culture = CultureInfo.GetCultureInfo(language);
            CultureInfo.DefaultThreadCurrentCulture =  culture;
            CultureInfo.DefaultThreadCurrentUICulture =  culture;	
            Thread.CurrentThread.CurrentCulture = culture;	
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ProcessClientFiles(string appDir, ILogger logger)
        {
            logger.WriteMessage(@"ProcessClientFiles: " + appDir);

            if (!string.IsNullOrEmpty(StartUpParams.NewVersionDir))
            {
                var newDir = Path.Combine(appDir, StartUpParams.NewVersionDir);
                var oldDir = Path.Combine(appDir, StartUpParams.NewVersionDir + Constants.OldFolderPostfix);

                // Recreated empty so every File.Move into it has a free destination and the backup
                // holds only files displaced by this run.
                ReplaceFolder(oldDir, logger);
                bool keepBackup = false;
                try
                {
                    CopyFiles(appDir, newDir, oldDir);
                }
                catch (Exception e)
                {
                    // Shows the error, then moves the backed-up files back over the partly copied
                    // ones before reporting failure. If the restore throws, the backup is kept.
                    ServiceContainer.GetService<IMessageBoxService>().ShowError(e.Message ?? string.Empty);
                    keepBackup = true;
                    RestoreOldFiles(appDir, oldDir);
                    keepBackup = false;
                    return false;
                }
                finally
                {
                    // Runs on success and on failure, so the backup outlives this call only when
                    // restoring it failed; the new version folder is removed only after a
                    // successful copy.
                    if (!keepBackup)
                    {
                        DeleteFolder(oldDir, logger);
                    }
                }

                DeleteFolder(newDir, logger);
            }

            return true;
        }

        /// <summary>
        /// A missing folder is ignored and an IOException while deleting is only logged; other
        /// exceptions, such as denied access, reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DeleteFolder(string folderName, ILogger logger)
        {
            logger.WriteMessage(@"DeleteFolder: " + folderName);
            if (!Directory.Exists(folderName))
            {
                return;
            }

            try
            {
                Directory.Delete(folderName, true);
            }
            catch (IOException e)
            {
                logger.WriteError(e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReplaceFolder(string folderName, ILogger logger)
        {
            DeleteFolder(folderName, logger);
            Directory.CreateDirectory(folderName);
        }

        /// <summary>
        /// Returns the folder of this process's executable, where the client and batch files are
        /// also looked for, or an empty string when the path has no directory part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetAppDir()
        {
            var clientPathName = Process.GetCurrentProcess().MainModule.FileName;
            return Path.GetDirectoryName(clientPathName) ?? string.Empty;
        }

        /// <summary>
        /// Launches the client from the application folder, passing this process's id as
        /// StartUpParams.PidKey followed directly by the number, and does not wait for the client.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void StartClientExecutable(string workingDirectory, ILogger logger)
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo
                                                {
                                                    FileName = Path.Combine(workingDirectory, Constants.ClientName),
                                                    WorkingDirectory = workingDirectory,
                                                    Arguments = string.Format("{0}{1}", StartUpParams.PidKey, Process.GetCurrentProcess().Id),
                                                    CreateNoWindow = true
                                                };
            logger.WriteMessage(@"processStartInfo.FileName = " + processStartInfo.FileName + @" " + processStartInfo.Arguments);
            Process.Start(processStartInfo);
        }

        /// <summary>
        /// Polls every 100 ms with no time limit; GetProcessById throws once no process with that
        /// id is running, and that ends the loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WaitForProcessCompleted(int pid)
        {
            while (true)
            {
                System.Threading.Thread.Sleep(100);
                try
                {
                    Process.GetProcessById(pid).Dispose();
                }
                catch
                {
                    // ignored
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DebugWriteInputArguments(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
            }
        }

        /// <summary>
        /// Does nothing if the file is missing. Otherwise it runs the batch without the shell so
        /// its output can be redirected, echoes each non-empty output line to the console, and
        /// blocks until the batch exits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ExecuteBatch(string batchName, ILogger logger)
        {
            if (!File.Exists(batchName))
            {
                return;
            }

            Process p = new Process
                        {
                            StartInfo =
                            {
                                FileName = batchName,
                                WorkingDirectory = Path.GetDirectoryName(batchName) ?? string.Empty,
                                RedirectStandardOutput = true,
                                UseShellExecute = false
                            }
                        };

            logger.WriteMessage(@"Start " + p.StartInfo.FileName);
            p.Start();

            var reader = p.StandardOutput;

            // After the batch has ended, the lines it wrote that are not read yet are still printed.
            while (!p.HasExited || !reader.EndOfStream)
            {
                var line = reader.ReadLine();

                if (!string.IsNullOrEmpty(line))
                {
                    Console.WriteLine(line);
                }
            }
            p.WaitForExit();
            logger.WriteMessage(@"Finish");
        }

        /// <summary>
        /// Walks the new version tree recursively. Each file whose name already exists in rootDir
        /// is first moved to the same relative place under oldVerDir, which frees the target for
        /// File.Copy without overwrite. Example: newVerDir holding a.dll and sub\b.dll moves
        /// rootDir\a.dll to oldVerDir\a.dll and copies the new a.dll, then creates sub in both
        /// rootDir and oldVerDir and repeats inside them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyFiles(string rootDir, string newVerDir, string oldVerDir)
        {
            var files = Directory.GetFiles(newVerDir);
            foreach (var file in files)
            {
                var fileInfo = new FileInfo(file);
                var execFile = Path.Combine(rootDir, fileInfo.Name);
                if (File.Exists(execFile))
                {
                    MoveFile(execFile, Path.Combine(oldVerDir, fileInfo.Name));
                }

                CopyFile(file, execFile);
            }

            var dirs = Directory.GetDirectories(newVerDir);
            foreach (var dir in dirs)
            {
                var dirInfo = new DirectoryInfo(dir);
                var execDir = Path.Combine(rootDir, dirInfo.Name);
                var oldDir = Path.Combine(oldVerDir, dirInfo.Name);

                // Both folders must exist before the recursive call, because the moves and copies
                // inside it target them.
                CreateFolder(execDir);
                CreateFolder(oldDir);

                CopyFiles(execDir, dir, oldDir);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CreateFolder(string folderName)
        {
            Directory.CreateDirectory(folderName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyFile(string sourceFileName, string destFileName)
        {
            File.Copy(sourceFileName, destFileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MoveFile(string sourceFileName, string destFileName)
        {
            File.Move(sourceFileName, destFileName);
        }

        /// <summary>
        /// Reverses CopyFiles: for every backed-up file, the file now at the same relative path
        /// under rootDir is deleted and the backup is moved back into place, recursing into
        /// subfolders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RestoreOldFiles(string rootDir, string oldVerDir)
        {
            var files = Directory.GetFiles(oldVerDir);
            foreach (var file in files)
            {
                var fileInfo = new FileInfo(file);
                var execFile = Path.Combine(rootDir, fileInfo.Name);
                DeleteFile(execFile);
                MoveFile(file, execFile);
            }

            var dirs = Directory.GetDirectories(oldVerDir);
            foreach (var dir in dirs)
            {
                var dirInfo = new DirectoryInfo(dir);
                RestoreOldFiles(Path.Combine(rootDir, dirInfo.Name), dir);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DeleteFile(string fileName)
        {
            File.Delete(fileName);
        }

        [Conditional(@"DEBUG")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DebugToConsole(string msg)
        {
            Console.WriteLine(msg);
        }
    }
}
