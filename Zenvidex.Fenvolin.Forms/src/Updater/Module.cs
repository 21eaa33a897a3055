/*
 * Describes an installable module with its id, localized title and text, the chosen compatible
 * version, and a combined update status.
 */
namespace Zenvidex.Fenvolin.Forms.Updater {
	public sealed class Module {
		public Module(string id, string title, string about, ModuleVersion version) {
			Id = id;
			Title = title;
			About = about;
			Version = version;
		}

		public string Id { get; private set; }
		public string Title { get; private set; }
		public string About { get; private set; }
		public ModuleVersion Version { get; private set; }
		public UpdateStatus Status { get; set; }
	}
}
