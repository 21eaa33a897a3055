/*
 * Event kinds for the prepare, open, close, save and delete phases of a business-object list,
 * numbered 0 to 10, then the kinds that make the forms refresh their column viewers.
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
		Deleted,
		// Kinds the grid and data view forms refresh their column viewers on.
		SendChange,
		SendReset,
		PropertyDefAdded,
		PropertyDefRemoved
	}
}
