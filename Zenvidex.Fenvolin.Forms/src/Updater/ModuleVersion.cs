/*
 * Pairs a version string with its file list. Status holds the combination of the files' statuses.
 */
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Forms.Updater {
	public sealed class ModuleVersion {
		public ModuleVersion(string version, IEnumerable<FileInfo> files) {
			Version = version;
			Files = files;
		}
		

		public string Version { get; private set; }
		public IEnumerable<FileInfo> Files { get; private set; }
		public UpdateStatus Status { get; set; }
	}
}
