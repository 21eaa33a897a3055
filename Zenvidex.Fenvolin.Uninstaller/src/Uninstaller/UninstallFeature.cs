/*
 * Feature type for the single removal step; it differs from the base only by a fixed install order
 * of 100.
 */
using Zenvidex.Fenvolin.Installer;
namespace Zenvidex.Fenvolin.Uninstaller;

internal sealed class UninstallFeature : Feature
{
	public override int InstallOrder => 100;

	public UninstallFeature(IFeatures owner, IFeature parent, string id, string name, string description, string details)
		: base(owner, parent, id, name, description, details)
	{
	}
}
