/*
 * Internal worker contract with only Start and Stop.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal interface IBackgroundTaskWorker
	{
		void Start();

		void Stop();
	}
}
