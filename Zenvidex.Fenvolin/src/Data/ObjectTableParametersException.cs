/*
 * Thrown by the table-parameter list when the owner's parameter rows are missing or unusable. The
 * public constructor always uses the generic error code, and the protected one restores the
 * exception during deserialization.
 */
#region Using Directives

using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

#endregion

namespace Zenvidex.Fenvolin.Data {
	[Serializable]
	[ComVisible(false)]
	public class ObjectTableParametersException : CustomException {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ObjectTableParametersException(Object sender, String message):base(sender, message, ErrorCode.Generic) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected ObjectTableParametersException(SerializationInfo info, StreamingContext context):base(info, context) {
		}
	}
}
