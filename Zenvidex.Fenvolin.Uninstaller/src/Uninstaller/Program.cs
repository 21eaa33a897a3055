/*
 * Entry point with two modes. Exactly the arguments --id: and --path: make it wait for that
 * process to exit and then delete the folder; any other non-empty arguments start the uninstaller.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.IO;
namespace Zenvidex.Fenvolin.Uninstaller;

internal class Program
{
	[STAThread]
	private static void Main(string[] args)
	{
		if (args.Length == 0)
		{
			return;
		}
		if (args.Length == 2 && args[0].StartsWith("--id:") && args[1].StartsWith("--path:"))
		{
			try
			{
				int id = int.Parse(args[0].Substring("--id:".Length));
				string path = args[1].Substring("--path:".Length);
				Process process = Process.GetProcessById(id);
				// Mono's WaitForExit returns at once for a process this one did not start, so the
				// wait polls HasExited instead.
				while (!process.HasExited)
				{
					Thread.Sleep(100);
				}
				Thread.Sleep(1000);
				global::System.IO.Directory.Delete(path, recursive: true);
			}
			catch (global::System.Exception exception)
			{
				// A bad id, a missing process or a failed delete is only printed.
				global::System.Console.WriteLine(exception);
			}
		}
		else
		{
			new Application().Run(args);
		}
	}
}
