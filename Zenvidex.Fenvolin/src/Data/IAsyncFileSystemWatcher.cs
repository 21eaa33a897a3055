/*
 * File watcher that takes in files one at a time through Enqueue.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface IAsyncFileSystemWatcher
	{
		void Enqueue(IFile file);
	}
}
