/*
 * Exception for trying to change a connection object while it is open. It passes a null message
 * with ErrorCode.ConnectionOpen, so any text comes from CustomException.
 */
using System;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
	using Tools;

	/// <summary>Исключение, которое генерируется при попытке изменить объект соединения на открытом соединении.</summary>
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ConnectionOpenException : CustomException
	{
		/// <summary>Конструктор.</summary>
		/// <param name="sender">Объект-инициатор.</param>
		public ConnectionOpenException(object sender)
			: base(sender, null, ErrorCode.ConnectionOpen)
		{
		}
		
		/// <summary>
		/// Deserialization constructor for the Serializable type, and all state restoring is
		/// delegated to CustomException.
		/// </summary>
		protected ConnectionOpenException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
