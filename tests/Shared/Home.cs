using System;
using System.IO;

namespace Tests.Shared
{
	/// <summary>
	/// Points HOME and the XDG folders at a new folder of the tests' own, so what the shell saves per user stays there.
	/// </summary>
	public static class Home
	{
		public static void UseOwn(string prefix)
		{
			var home = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(home);
			Environment.SetEnvironmentVariable("HOME", home);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local/share"));
		}
	}
}
