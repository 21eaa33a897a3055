/*
 * Read-only client settings: the install path and whether the licence is local or cloud.
 */
namespace Zenvidex.Fenvolin.Installer
{
	public interface IClientContext
	{
		string InstallPath { get; }

		ClientLicenseType LicenseType { get; }
	}
}
