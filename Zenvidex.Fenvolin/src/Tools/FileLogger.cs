/*
 * Provides a single process-wide logger that appends lines to a log file in a logs folder under
 * local application data. Each process gets its own file named after the process name, id and
 * start time. Messages below Level are skipped, and appends are serialized through a lock so
 * concurrent callers do not interleave writes through this instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Zenvidex.Fenvolin.Tools
{
    public sealed class FileLogger : ILogger
    {
        /// <summary>
        /// Created by the static constructor with Info level and FileSystem.Instance.
        /// </summary>
        public static readonly ILogger Instance;

        private readonly IFileSystem _fileSystem;
        private readonly string _loggerFileName;
        private readonly object _lockObject;

        public LogLevel Level { get; set; }

        private FileLogger(LogLevel logLevel, IFileSystem fileSystem)
        {
            _lockObject = new object();
            _fileSystem = fileSystem;
            Level = logLevel;
            string logsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "logs");
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(logsPath);
            _loggerFileName = Path.Combine(logsPath, GetLogFileName());
        }

        private static string GetLogFileName()
        {
            using (Process p = Process.GetCurrentProcess())
                return $"{Path.GetFileName(p.ProcessName)}-{p.Id}-{p.StartTime.ToString("o").Replace(':', '-').Replace('T', '-')}.log";
        }

        private void WriteMessage(LogLevel logLevel, string message)
        {
            // Relies on LogLevel ordering; at the default Info level, Debug messages are dropped.
            if (logLevel < Level)
                return;

            StringBuilder fullMessage = new StringBuilder();
            // The timestamp uses local time and the current culture's format, and AppendLine ends
            // the entry with a newline.
            fullMessage.AppendLine($"{DateTime.Now} {logLevel} {message}");

            // The lock serializes writes only within this process, not across processes.
            lock (_lockObject)
            {
                _fileSystem.AppendAllText(_loggerFileName, fullMessage.ToString(), null);
            }
        }

        public void Debug(string message)
        {
            WriteMessage(LogLevel.Debug, message);
        }

        public void Info(string message)
        {
            WriteMessage(LogLevel.Info, message);
        }

        public void Warn(string message)
        {
            WriteMessage(LogLevel.Warning, message);
        }

        public void Error(Exception ex)
        {
            // Message and stack trace are tab-separated; an exception that was never thrown has a
            // null StackTrace, which concatenates as empty text.
            WriteMessage(LogLevel.Error, ex.Message + "\t" + ex.StackTrace);
        }

        public void Error(string message, Exception ex)
        {
            WriteMessage(LogLevel.Error, message + "\t" + ex.Message + "\t" + ex.StackTrace);
        }

        /// <summary>
        /// Runs once, before the first use of the class, so Instance is ready before any access.
        /// </summary>
        static FileLogger()
        {
            Instance = new FileLogger(LogLevel.Info, FileSystem.Instance);
        }
    }
}
