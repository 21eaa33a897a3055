/*
 * List enumerator adding Start and notifications for modification and its reset.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface IBizObjectListEnumerator : System.Collections.IEnumerator
	{
		void Start();

		void NotifyModified();

		void NotifyResetModified();
	}
}
