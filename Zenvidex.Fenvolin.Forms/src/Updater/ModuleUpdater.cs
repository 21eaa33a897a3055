/*
 * Public entry points for the web updater. They fetch the index, build download paths, load
 * modules, and refresh statuses against the installed application. Modules are loaded from the
 * index and their statuses updated before ModuleInstaller is used.
 */
using Zenvidex.Fenvolin.Data;
using System;
using System.Collections.Generic;
using System.Text;

namespace Zenvidex.Fenvolin.Forms.Updater {
	public static class ModuleUpdater
	{

		public static WebUpdaterDataSet GetUpdaterIndex(IDownloader downloader)
		{
			var updaterDataSet = new WebUpdaterDataSet();
			// The index goes through the same downloader as module files, so it is gunzipped
			// before the XML is read.
			using (var stream = downloader.DownloadFile("WebUpdater/Updater.xml"))
			{
				// Any inline schema is ignored, and the data is read into the data set's own
				// tables.
				updaterDataSet.ReadXml(stream, System.Data.XmlReadMode.IgnoreSchema);
			}
			return updaterDataSet;
		}

		/// <summary>
		/// Example: Id "core", version "1.2", folder "lib" and name "a.dll" give
		/// "WebUpdater/core/1.2/lib/a.dll.gz". An empty folder gives
		/// "WebUpdater/core/1.2/a.dll.gz".
		/// </summary>
		public static string GetFileUrl(Module module, ModuleVersion moduleVersion, FileInfo file) {
			var url = new StringBuilder();
			url.Append("WebUpdater/");
			url.Append(module.Id);
			url.Append("/");
			url.Append(moduleVersion.Version);
			url.Append("/");
			if (!String.IsNullOrEmpty(file.Folder))
			{
				url.Append(file.Folder);
				url.Append("/");
			}
			url.Append(file.Name);
			url.Append(".gz");
			return url.ToString();
		}

		public static IEnumerable<Module> LoadModules(Data.Application app, WebUpdaterDataSet dataSet) {
			if (dataSet == null) {
				throw new ArgumentNullException();
			}
			if (app == null) {
				throw new ArgumentNullException();
			}
			// The culture name becomes the language matched against the description rows.
			return ModuleLoader.LoadModules(dataSet, new AppInfo(app.Version, app.ApplicationLang.CultureName));
		}

		public static void UpdateStatus(Data.Application app, IEnumerable<Module> modules) {
			if (modules == null) {
				throw new ArgumentNullException();
			}
			if (app == null) {
				throw new ArgumentNullException();
			}
			StatusUpdater.UpdateStatus(new AppFileInfoProvider(app), modules);
		}

		public static void UpdateStatus(Data.Application app, Module module) {
			if (module == null) {
				throw new ArgumentNullException();
			}
			if (app == null) {
				throw new ArgumentNullException();
			}
			StatusUpdater.UpdateStatus(new AppFileInfoProvider(app), module);
		}
	}
}
