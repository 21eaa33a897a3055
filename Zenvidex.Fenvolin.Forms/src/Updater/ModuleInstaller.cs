/*
 * Installs one module by recomputing its status against what the file installer reports. If
 * anything is not current, it downloads and installs each such file, then saves.
 */
using System;
using System.IO;

namespace Zenvidex.Fenvolin.Forms.Updater {
	public static class ModuleInstaller {
		public static void InstallModule(IDownloader downloader, IFileInstaller fileInstaller, Module module) {
			if (fileInstaller == null) {
				throw new ArgumentNullException();
			}
			if (module == null) {
				throw new ArgumentNullException();
			}
			// Sets each file's Status, which DoInstall relies on to skip files that are already
			// current.
			StatusUpdater.UpdateStatus(fileInstaller, module);
			if (module.Status == UpdateStatus.Actual) {
				return;
			}
			DoInstall(downloader, fileInstaller, module);
		}

		private static void DoInstall(IDownloader downloader, IFileInstaller fileInstaller, Module module) {
			try {
				foreach (FileInfo file in module.Version.Files) {
					// Only files whose Status is not Actual are fetched.
					if (file.Status != UpdateStatus.Actual) {
						string url = ModuleUpdater.GetFileUrl(module, module.Version, file);
						using (Stream stream = downloader.DownloadFile(url)) {
							fileInstaller.InstallFile(file, stream);
						}
					}
				}
				fileInstaller.SaveChanges();
			} finally {
				// CancelChanges runs in every case, after SaveChanges too, and also when a
				// download or install throws.
				fileInstaller.CancelChanges();
			}
		}
	}
}
