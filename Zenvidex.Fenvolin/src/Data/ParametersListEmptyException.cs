using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// ParametersListEmptyException
	/// </summary>
	[Serializable]
	[ComVisible(false)]
	public class ParametersListEmptyException : CustomException
	{
		/// <summary>
		/// Konstruktor ParametersListEmptyException
		/// </summary>
		public ParametersListEmptyException(object sender, string message, ErrorCode errorCode) : base(sender, message, errorCode)
		{ }

		/// <summary>
		/// Konstruktor ParametersListEmptyException
		/// </summary>
		public ParametersListEmptyException(object sender, string message) : base(sender, message, ErrorCode.Generic)
		{ }

		/// <summary>
		/// Konstruktor ParametersListEmptyException
		/// </summary>
		protected ParametersListEmptyException(SerializationInfo info, StreamingContext context) : base(info, context)
		{ }
	}
}
