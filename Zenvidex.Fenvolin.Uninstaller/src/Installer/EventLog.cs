/*
 * Keeps one optional setup log file. Start names and empties the file, and every later write
 * appends to it, opening and closing the file each time so no handle stays open between calls.
 * While no file name is set, or after Start has failed, IsActive is false and every write method
 * returns without doing anything. The event variants prefix an invariant-culture timestamp and " |
 * ", and exceptions are logged with their whole inner-exception chain.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Installer
{
    internal static class EventLog
    {
        /// <summary>
        /// Null or empty means logging is off; only Start sets it.
        /// </summary>
        private static string _fileName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsActive()
        {
            return !String.IsNullOrEmpty(_fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Start(string fileName)
        {
            try
            {
                _fileName = fileName;
                // CreateText creates the file or empties an existing one. The writer is disposed
                // at once so that the appends below can open the file again.
                using (System.IO.File.CreateText(_fileName))
                {
                }

                WriteLineEvent("启动中");
                WriteLineEvent(CommonProductInfo.ProgramName);
            }
            catch (Exception e)
            {
                // 记录失败后自动关闭记录机制
                Console.WriteLine(e.ToString());
                // Clearing the name turns every later write into a no-op, so setup carries on
                // without a log.
                _fileName = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(string text)
        {
            if (IsActive() == false)
            {
                return;
            }

            // Exceptions from opening or writing the file are not caught here and reach the
            // caller.
            using (StreamWriter eventStreamWriter = System.IO.File.AppendText(_fileName))
            {
                eventStreamWriter.Write(text);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteLine(string text)
        {
            if (IsActive() == false)
            {
                return;
            }

            Write(text + Environment.NewLine);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteEvent(string text)
        {
            if (IsActive() == false)
            {
                return;
            }

            using (StreamWriter eventStreamWriter = System.IO.File.AppendText(_fileName))
            {
                eventStreamWriter.Write(DateTime.Now.ToString(CultureInfo.InvariantCulture) + " | " + text);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteLineEvent(string text)
        {
            if (IsActive() == false)
            {
                return;
            }

            WriteEvent(text + Environment.NewLine);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteLineException(Exception ex)
        {
            if (IsActive() == false)
            {
                return;
            }

            StringBuilder eventText = new StringBuilder()
                .AppendLine("发生异常:")
                .AppendLine("------------------------------------------");
            // Walks from the outer exception inward, writing the type name, message and stack
            // trace of each level between separator lines. The whole chain ends up in one
            // timestamped event.
            Exception innerException = ex;
            while (innerException != null)
            {
                eventText.AppendLine(innerException.GetType().FullName);
                eventText.AppendLine(innerException.Message);
                eventText.AppendLine(innerException.StackTrace);
                eventText.AppendLine("------------------------------------------");

                innerException = innerException.InnerException;
            }

            WriteLineEvent(eventText.ToString());
        }
    }
}
