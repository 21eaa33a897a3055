/*
 * A feature node in a tree built through Parent and Children. It carries an ID, display texts, a
 * requested action, a current status and an InstallOrder number, and Execute returns an
 * ExecuteResult.
 */
using System;

namespace Zenvidex.Fenvolin.Installer
{
	public interface IFeature
	{
		string ID { get; }

		string Name { get; }

		string Description { get; }

		string Details { get; }

		FeatureAction Action { get; set; }

		IFeature Parent { get; }

		IFeatures Children { get; }

		FeatureStatus Status { get; set; }

		bool Ready { get; }

		bool ShowInProgress { get; }

		bool ShowInComponents { get; }

		bool Enabled { get; }

		event EventHandler<FeatureEventArgs> OnExecute;

		ExecuteResult Execute();

		string GetReadyToInstallInfo();

		int InstallOrder { get; }
	}
}
