/*
 * Synchronisation states between a file's archive copy and its disk copy, plus Processing.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(true)]
	public enum Actuality
	{
		NotChanged,
		LatestVersionOnArchive,
		LatestVersionOnDisk,
		MissedOnArchive,
		MissedOnDisk,
		Processing
	}
}
