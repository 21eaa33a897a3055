/*
 * Data adapter event kinds: Custom (0), Connecting (1), Connected (2).
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public enum DataAdapterEventType
	{
		Custom,
		Connecting,
		Connected
	}
}
