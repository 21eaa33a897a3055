/*
 * Describes one file of a module version with the size, date, vendor, version and MD5 listed for
 * it. The same type is returned for an installed file by a file info provider. Status is the only
 * settable member, and StatusUpdater sets it by comparing the two MD5 values.
 */
using System;

namespace Zenvidex.Fenvolin.Forms.Updater {
	public sealed class FileInfo {
		public FileInfo(string folder, string name, string vendor, string version, long fileSize, DateTime dateModified,
				string description, string md5) {
			Folder = folder;
			Name = name;
			Vendor = vendor;
			Version = version;
			FileSize = fileSize;
			DateModified = dateModified;
			Description = description;
			Md5 = md5;
		}

		public string Folder { get; private set; }
		public string Name { get; private set; }
		public string Vendor { get; private set; }
		public string Version { get; private set; }
		public long FileSize { get; private set; }
		public DateTime DateModified { get; private set; }
		public string Description { get; private set; }
		public string Md5 { get; private set; }
		public UpdateStatus Status { get; set; }
	}
}
