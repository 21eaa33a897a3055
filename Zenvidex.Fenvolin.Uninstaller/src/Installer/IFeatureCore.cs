/*
 * Internal side of a feature: adding child features and reaching the collection that owns it.
 */
namespace Zenvidex.Fenvolin.Installer
{
	internal interface IFeatureCore
	{
		void AddChild(IFeature child);

		IFeatures Owner { get; }
	}
}
