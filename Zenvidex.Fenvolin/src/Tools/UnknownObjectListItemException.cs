/*
 * Signals a request for an unknown key in an indexer that requires the key to be defined first. It
 * derives from CustomException and always reports ErrorCode.Generic with the given sender and
 * message. The class is internal, so only code inside this assembly can throw it.
 */
using Zenvidex.Fenvolin.Data;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Tools
{
	/// <summary>
	/// Throws exception if accessing unknown key in indexers which require definition of key beforehand.
	/// </summary>
	[System.Serializable]
	[ComVisible(false)]
	internal class UnknownObjectListItemException : CustomException
	{
		/// <summary>
		/// The sender and message go to the base class together with the generic error code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UnknownObjectListItemException(object sender, string message)
			: base(sender, message, ErrorCode.Generic)
		{
		}

		/// <summary>
		/// Builds the exception without a sender or message.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UnknownObjectListItemException()
		{
		}
	}
}
