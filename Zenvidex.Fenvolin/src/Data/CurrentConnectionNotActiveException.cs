/*
 * Serializable exception whose only constructor is the internal deserialization one, passing
 * serialized state straight to CustomException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Zenvidex.Fenvolin.Data.Properties;
using Zenvidex.Fenvolin.Platform;

namespace Zenvidex.Fenvolin.Data
{
	[Serializable]
	public sealed class CurrentConnectionNotActiveException : CustomException
	{
		internal CurrentConnectionNotActiveException(object sender)
			: base(sender, null, ErrorCode.ConnectionNotActive)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CurrentConnectionNotActiveException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{

		}
	}
}
