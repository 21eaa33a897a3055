/*
 * Computes update statuses by asking a provider for each installed file. File results are combined
 * into the version's status, which is also copied to the module.
 */
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Forms.Updater {
	internal static class StatusUpdater {
		public static void UpdateStatus(IFileInfoProvider fileInfoProvider, IEnumerable<Module> modules) {
			foreach (Module module in modules) {
				UpdateStatus(fileInfoProvider, module);
			}
		}

		public static void UpdateStatus(IFileInfoProvider fileInfoProvider, Module module) {
			module.Status = UpdateStatus(fileInfoProvider, module.Version);
		}

		/// <summary>
		/// A version with no files keeps the Unknown status.
		/// </summary>
		private static UpdateStatus UpdateStatus(IFileInfoProvider fileInfoProvider, ModuleVersion version) {
			UpdateStatus status = Zenvidex.Fenvolin.Forms.Updater.UpdateStatus.Unknown;
			foreach (FileInfo file in version.Files) {
				status = StatusCombiner.Combine(status, UpdateStatus(fileInfoProvider, file));
			}
			version.Status = status;
			return version.Status;
		}

		private static UpdateStatus UpdateStatus(IFileInfoProvider fileInfoProvider, FileInfo file) {
			FileInfo installed = fileInfoProvider.GetFileInfo(file.Folder, file.Name);
			// A missing file returns NotInstalled without setting file.Status.
			if (installed == null) {
				return Zenvidex.Fenvolin.Forms.Updater.UpdateStatus.NotInstalled;
			}
			// Files compare only by MD5 text, so equal hashes count as current whatever the size
			// or date.
			file.Status = installed.Md5 == file.Md5 ? Zenvidex.Fenvolin.Forms.Updater.UpdateStatus.Actual : Zenvidex.Fenvolin.Forms.Updater.UpdateStatus.UpdateRequired;
			return file.Status;
		}
	}
}
