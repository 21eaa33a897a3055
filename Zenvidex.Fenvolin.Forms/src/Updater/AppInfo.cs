/*
 * Carries the running application's version and language, used to pick compatible module versions
 * and descriptions.
 */
using System;

namespace Zenvidex.Fenvolin.Forms.Updater {
	public class AppInfo {
		public AppInfo(Version version, string language) {
			Version = version;
			Language = language;
		}

		public Version Version { get; private set; }
		public string Language { get; private set; }
	}
}
