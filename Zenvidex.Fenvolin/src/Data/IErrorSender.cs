/*
 * Reports, to .NET callers only, which error-handling mode an object uses.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;
	using Tools;

	[ComVisible(false)]
	public interface IErrorSender {
		ErrorHandlingType ErrorHandling { get; }
	}
}
