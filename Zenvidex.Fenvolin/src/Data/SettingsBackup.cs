/*
 * Keeps settings backups in a registry store and a file-system store. SaveCopy writes both;
 * GetLastCopy loads both and returns the one with the later UpdateDate, preferring the file-system
 * copy on a tie.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Platform;

namespace Zenvidex.Fenvolin.Data
{
	internal static class SettingsBackup
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ISettingsBackup GetLastCopy()
		{
			var registry = RegistrySettingsBackup.Load();
			var fileSystem = FileSystemSettingsBackup.Load();

			if (registry.UpdateDate > fileSystem.UpdateDate)
				return registry;

			return fileSystem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SaveCopy(ISettings settings)
		{
			RegistrySettingsBackup.Save(settings);
			FileSystemSettingsBackup.Save(settings);
		}
	}
}
