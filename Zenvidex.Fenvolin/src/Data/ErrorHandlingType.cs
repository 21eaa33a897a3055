/*
 * Error reporting mode set through IApplication.ErrorHandling: Default or HResult.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	[Guid("25E9530C-5619-44fd-B5BB-1500836BC77A")]
	[ComVisible(true)]
	public enum ErrorHandlingType
	{
		Default,
		HResult
	}
}
