/*
 * A read-only file collection indexed by position, or by ID together with name.
 */
namespace Zenvidex.Fenvolin.Installer
{
	public interface IFiles
	{
		IFile this[int i] { get; }

		IFile this[int id, string name] { get; }

		int Count { get; }
	}
}
