/*
 * Static entry to the process log: errors and messages go to FileLogger.Instance.
 */
using System;

namespace Zenvidex.Fenvolin.Tools
{
	public static class Logger
	{
		public static void WriteError(Exception ex) => FileLogger.Instance.Error(ex);

		public static void WriteMessage(string message) => FileLogger.Instance.Info(message);
	}
}
