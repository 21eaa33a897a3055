/*
 * The root object that links the context, the features, the packaged files and the page sequence.
 */
namespace Zenvidex.Fenvolin.Installer
{
	public interface IApplication
	{
		IContext Context { get; }

		IFeatures Features { get; }

		IFiles Files { get; }

		ISequence Sequence { get; }

		void ExecuteItem(ISequenceItem item);

		void Restart();
	}
}
