/*
 * Appends timestamped lines to a log file under the user's local application data folder, one file
 * per process run. The file name joins the process name, the process id and the process start time
 * in sortable format with ':' and 'T' replaced by '-', giving a name like
 * name-1234-yyyy-MM-dd-HH-mm-ss.log. Writes are serialised by a lock that is private to each
 * logger instance.
 */
namespace Zenvidex.Fenvolin.Platform
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;

    internal class FileLogger : ILogger
    {
        private readonly string _loggerFileName;
        private readonly object _lockObject;

        public FileLogger()
        {
            _lockObject = new object();

            var logsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zenvidex.Fenvolin");

            // Created up front because File.AppendAllText does not create missing directories.
            Directory.CreateDirectory(logsPath);

            var currentProcess = Process.GetCurrentProcess();
            var loggerFileName = string.Format("{0}-{1}-{2}.log",
                                               Path.GetFileName(currentProcess.ProcessName),
                                               currentProcess.Id,
                                               currentProcess.StartTime.ToString("s").Replace(':', '-').Replace('T', '-'));
            _loggerFileName = Path.Combine(logsPath, loggerFileName);
        }

        public void WriteMessage(string message)
        {
            var sb = new StringBuilder();
            // Each entry is the local time, " ~ ", the message and a line break.
            sb.AppendLine($"{DateTime.Now} ~ {message}");

            lock (_lockObject)
            {
                File.AppendAllText(_loggerFileName, sb.ToString());
            }
        }

        public void WriteError(Exception ex)
        {
            // The entry carries the outer exception's message and stack trace only; inner
            // exceptions are not written.
            WriteMessage("Error: " + ex.Message + "\r\n" + ex.StackTrace);
        }
    }
}
