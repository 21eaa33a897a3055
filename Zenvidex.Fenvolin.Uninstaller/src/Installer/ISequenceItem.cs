/*
 * One wizard step. It names the dialog type, exposes the dialog, and links to the items reached by
 * next, back, cancel, error and finish. Execute runs it with or without the interface for a given
 * ExecuteResult.
 */
using System;

namespace Zenvidex.Fenvolin.Installer
{
	public interface ISequenceItem
	{
		string ID { get; }

		Type DialogType { get; set; }

		IDialog Dialog { get; }

		ExecuteResult DefaultExecute { get; set; }

		ExecuteResult ExecuteResult { get; }

		ISequenceItem NextItem { get; set; }

		ISequenceItem BackItem { get; set; }

		ISequenceItem CancelItem { get; set; }

		ISequenceItem ErrorItem { get; set; }

		ISequenceItem FinishItem { get; set; }

		void Execute(ExecuteResult executeResult);

		void ExecuteSilently(ExecuteResult executeResult);

		event EventHandler<SequenceEventArgs> OnExecute;
	}
}
