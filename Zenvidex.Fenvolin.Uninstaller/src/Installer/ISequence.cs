/*
 * An ordered list of wizard items that can be looked up by position or ID. It names separate
 * start, cancel, error and finish items, Add creates an item from an ID, and Execute runs the
 * sequence.
 */
namespace Zenvidex.Fenvolin.Installer
{
	public interface ISequence
	{
		IApplication Application { get; }

		ISequenceItem this[int i] { get; }

		ISequenceItem this[string id] { get; }

		int Count { get; }

		ISequenceItem StartItem { get; set; }

		ISequenceItem CancelItem { get; set; }

		ISequenceItem ErrorItem { get; set; }

		ISequenceItem FinishItem { get; set; }

		int IndexOf(ISequenceItem item);

		ISequenceItem Add(string id);

		void Remove(ISequenceItem item);

		void Execute();
	}
}
