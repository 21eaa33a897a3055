/*
 * Turns the downloaded index data set into Module objects for one application. For each module row
 * it keeps only the versions whose compatibility rows name the application's version and picks the
 * highest of them. It then builds that version's file list and pairs it with a description chosen
 * by language. A module lacking a compatible version or any description is left out of the result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Zenvidex.Fenvolin.Forms.Updater
{
    internal static class ModuleLoader {
		public static IEnumerable<Module> LoadModules(WebUpdaterDataSet dataSet, AppInfo appInfo) {
			ICollection<Module> modules = new Collection<Module>();
			foreach (WebUpdaterDataSet.ModulesRow module in dataSet.Modules) {
				ModuleVersion version = GetActualModuleVersion(appInfo, module);
				if (version != null) {
					WebUpdaterDataSet.DescriptionsRow description = GetActualDescription(appInfo, module);
					if (description != null) {
						modules.Add(new Module(module.Id, description.Title, description.About, version));
					}
				}
			}
			return modules;
		}

		private static IEnumerable<WebUpdaterDataSet.VersionsRow> GetCompatibleModuleVersions(AppInfo appInfo, WebUpdaterDataSet.ModulesRow module) {
			ICollection<WebUpdaterDataSet.VersionsRow> versions = new Collection<WebUpdaterDataSet.VersionsRow>();
			foreach (WebUpdaterDataSet.VersionsRow version in module.GetVersionsRows()) {
				if (IsVersionCompatible(appInfo, version)) {
					versions.Add(version);
				}
			}
			return versions;
		}

		private static bool IsVersionCompatible(AppInfo appInfo, WebUpdaterDataSet.VersionsRow version) {
			foreach (WebUpdaterDataSet.CompatibilityRow compatibility in version.GetCompatibilityRows()) {
				// Parsing throws on a malformed version string, which aborts the whole load.
				Version target = new Version(compatibility.VogbitVersion);
				// The application's version is reparsed from its text form before the comparison.
				if (AreVersionsEqual(target, new Version(appInfo.Version.ToString()))) {
					return true;
				}
			}
			return false;
		}

		private static bool AreVersionsEqual(Version a, Version b) {
			return a.Major == b.Major && a.Minor == b.Minor
				&& Math.Max(a.Build, 0) == Math.Max(b.Build, 0)
				&& Math.Max(a.Revision, 0) == Math.Max(b.Revision, 0);
		}

		private static ModuleVersion GetActualModuleVersion(AppInfo appInfo, WebUpdaterDataSet.ModulesRow module) {
			IList<WebUpdaterDataSet.VersionsRow> versions = new List<WebUpdaterDataSet.VersionsRow>(GetCompatibleModuleVersions(appInfo, module));
			if (versions.Count == 0) {
				return null;
			}
			// Starting from the first row, a later row replaces it only when strictly greater, so
			// ties keep the earlier row. The comparison is numeric, so 1.10 beats 1.9.
			WebUpdaterDataSet.VersionsRow maxVersion = versions[0];
			if (versions.Count > 1) {
				foreach (WebUpdaterDataSet.VersionsRow version in versions) {
					Version versionValue = new Version(version.Version);
					Version maxVersionValue = new Version(maxVersion.Version);
					if (versionValue > maxVersionValue) {
						maxVersion = version;
					}
				}
			}
			return CreateModuleVersion(maxVersion);
		}

		private static ModuleVersion CreateModuleVersion(WebUpdaterDataSet.VersionsRow version) {
			IEnumerable<FileInfo> files = GetModuleVersionFiles(version);
			return new ModuleVersion(version.Version, files);
		}

		private static IEnumerable<FileInfo> GetModuleVersionFiles(WebUpdaterDataSet.VersionsRow version) {
			ICollection<FileInfo> files = new Collection<FileInfo>();
			foreach (WebUpdaterDataSet.FilesRow file in version.GetFilesRows()) {
				files.Add(CreateFile(file));
			}
			return files;
		}

		private static FileInfo CreateFile(WebUpdaterDataSet.FilesRow file) {
			return new FileInfo(file.Folder, file.Name, file.Vendor, file.Version, file.Size, file.DateModified, file.Description, file.Md5);
		}

		private static WebUpdaterDataSet.DescriptionsRow GetActualDescription(AppInfo app, WebUpdaterDataSet.ModulesRow module) {
			if (module.GetDescriptionsRows().Length == 0) {
				return null;
			}
			// A row in the application's exact language wins over a row marked "default". Among
			// several rows with the same language, the last one seen wins.
			WebUpdaterDataSet.DescriptionsRow appLanguage = null;
			WebUpdaterDataSet.DescriptionsRow applicationLanguage = null;
			foreach (WebUpdaterDataSet.DescriptionsRow item in module.GetDescriptionsRows()) {
				if (app.Language == item.Language) {
					appLanguage = item;
				} else if ("default" == item.Language) {
					applicationLanguage = item;
				}
			}
			if (appLanguage != null) {
				return appLanguage;
			}
			if (applicationLanguage != null) {
				return applicationLanguage;
			}
			// If neither kind of match is found, the first description row is used, so a module
			// with at least one description always gets one.
			return module.GetDescriptionsRows()[0];
		}
	}
}
