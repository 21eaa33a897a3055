/*
 * Logging contract of the core and its message levels, lowest first; a logger drops messages below
 * its Level.
 */
using System;

namespace Zenvidex.Fenvolin.Tools
{
	public enum LogLevel
	{
		Debug,
		Info,
		Warning,
		Error
	}

	public interface ILogger
	{
		void Debug(string message);
		void Info(string message);
		void Warn(string message);
		void Error(Exception ex);
		void Error(string message, Exception ex);
	}
}
