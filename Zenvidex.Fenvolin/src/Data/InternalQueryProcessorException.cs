/*
 * Defines the exception raised for the InternalQueryProcessorError code; it adds nothing to
 * SqlServerException except a fixed, translated message.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	[SqlErrorCode(SqlErrorCode.InternalQueryProcessorError)]
	internal class InternalQueryProcessorException : SqlServerException
	{
		
		
		/// <summary>
		/// Deserialization constructor. It is protected, so only the serialization runtime or a
		/// subclass creates instances this way.
		/// </summary>
		protected InternalQueryProcessorException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		
		public InternalQueryProcessorException(object sender, System.Data.SqlClient.SqlException sourceException, SqlErrorInfo errorInfo) : base(sender, sourceException, errorInfo)
		{
		}

		public override string Message
		{
			
			get
			{
				return (string)(Translate)"An internal query processor error occurred.";
			}
		}
	}
}
