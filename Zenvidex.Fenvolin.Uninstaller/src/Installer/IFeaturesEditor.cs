/*
 * The editing side of a feature collection. It creates typed features at the top level or under a
 * parent, adds or removes existing features, and reorders them with an int-returning comparison
 * function.
 */
using System;

namespace Zenvidex.Fenvolin.Installer
{
	public interface IFeaturesEditor
	{
		T Add<T>(string id, string name, string description, string details) where T : IFeature;

		T Add<T>(string id, IFeature parent, string name, string description, string details) where T : IFeature;

		T Add<T>(T feature) where T : IFeature;

		void Remove(IFeature feature);

		void Sort(Func<IFeature, IFeature, int> comparerFunc);
	}
}
