/*
 * A feature variant with an editable install folder and a combinable Shortcut flags value.
 */
namespace Zenvidex.Fenvolin.Installer
{
	public interface ILocalFeature : IFeature
	{
		string InstallFolder { get; set; }

		Shortcut Shortcut { get; set; }
	}
}
