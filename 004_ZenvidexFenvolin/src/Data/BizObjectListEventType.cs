/*
 * Event kinds for the prepare, open, close, save and delete phases of a business-object list,
 * numbered 0 to 10.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public enum BizObjectListEventType
	{
		Custom,
		Preparing,
		Prepared,
		Opening,
		Open,
		Closing,
		Closed,
		Saving,
		Saved,
		Deleting,
		Deleted
	}
}
