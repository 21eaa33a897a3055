/*
 * Signals an indexer used with an unsupported key type. It derives from CustomException and always
 * reports ErrorCode.Generic. Because it is marked Serializable, it also has the protected
 * constructor that rebuilds an instance from serialized data.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Tools
{
	/// <summary>
	/// Throws exception if accessing unknown key in indexers which require definition of key beforehand.
	/// </summary>
	[System.Serializable]
	[ComVisible(false)]
	internal class InvalidIndexerTypeException : CustomException
	{
		/// <summary>
		/// The sender and message go to the base class together with the generic error code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public InvalidIndexerTypeException(object sender, string message)
			: base(sender, message, ErrorCode.Generic)
		{
		}

		/// <summary>
		/// Called during deserialization; it passes the stored state to the base class so the
		/// exception can be rebuilt.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected InvalidIndexerTypeException(
		  System.Runtime.Serialization.SerializationInfo info,
		  System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
