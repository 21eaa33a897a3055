/*
 * Uninstall-side context that exposes an uninstall name and its UninstallInfo.
 */
using Zenvidex.Fenvolin.Installer;

namespace Zenvidex.Fenvolin.Uninstaller
{
	internal interface IUninstallContext
	{
		string UninstallName { get; }

		UninstallInfo UninstallInfo { get; }
	}
}
