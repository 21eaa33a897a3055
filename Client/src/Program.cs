/*
 * The client's start: creates the startup mutex that the licence check opens again, installs the
 * per-user settings and hands the command line to the shell.
 */
using System;
using System.Threading;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Licensing;

namespace Zenvidex.Fenvolin
{
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			using var startupMutex = new Mutex(false, "{3CF2BFD2-8DEC-4A52-A299-BC600ABBFE78}");
			LicenseInfo.SetStartupObject(startupMutex);
			Data.Application.Settings = new SettingsWrapper(Data.Properties.Settings.Default);
			Forms.Application.Run(args);
		}
	}
}
