/*
 * An enumerable feature collection that exposes its parent and the application. Features can be
 * looked up by position or by ID, and the collection can build a combined ready-to-install
 * summary.
 */
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Installer
{
	public interface IFeatures : IEnumerable<IFeature>
	{
		IFeature Parent { get; }

		IApplication Application { get; }

		IFeature this[int i] { get; }

		IFeature this[string id] { get; }

		int Count { get; }

		void Initialize(string[] args);

		string GetReadyToInstallInfo();
	}
}
