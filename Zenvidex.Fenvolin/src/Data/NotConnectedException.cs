/*
 * Serializable, sealed exception with only an internal deserialization constructor, which hands
 * serialized state to CustomException unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Zenvidex.Fenvolin.Data.Properties;
using Zenvidex.Fenvolin.Platform;

namespace Zenvidex.Fenvolin.Data
{
	[Serializable]
	public sealed class NotConnectedException : CustomException
	{
		internal NotConnectedException(object sender)
			: base(sender, null, ErrorCode.ConnectionNotActive)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal NotConnectedException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{

		}
	}
}
