/*
 * Business object event kinds whose values overlap: Changing and Resetting are both 5,
 * Initializing and Reset 6, Initialized and Deleting 7.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public enum BizObjectEventType
	{
		Custom,
		Initializing = 6,
		Initialized,
		Changing = 5,
		Posting = 1,
		Posted,
		Saving,
		Saved,
		Resetting = 5,
		Reset,
		Deleting,
		Deleted
	}
}
