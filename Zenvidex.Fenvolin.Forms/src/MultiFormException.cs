/*
 * Defines an exception that passes its sender and message to CustomException along with the fixed
 * ErrorCode.Generic category.
 */
namespace Zenvidex.Fenvolin.Forms
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.Serialization;

	using global::Zenvidex.Fenvolin.Data;

	[Serializable]
	[ComVisible(false)]
	public class MultiFormException: CustomException
	{
		public MultiFormException(object sender, string message) : base(sender, message, ErrorCode.Generic)
			{}
		/// <summary>
		/// The serializer calls this constructor to rebuild the exception from stored data when
		/// deserializing.
		/// </summary>
		protected MultiFormException(SerializationInfo info, StreamingContext context) : base(info, context)
			{}
	}
}
