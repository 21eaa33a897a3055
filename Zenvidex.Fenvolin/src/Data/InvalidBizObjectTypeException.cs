/*
 * Exception for an unacceptable object type being passed. It carries ErrorCode.Generic, so callers
 * can only tell it apart by exception type, not by code.
 */
using System;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>Исключение, которое генерируется если передается недопустимый тип объекта.</summary>
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class InvalidBizObjectTypeException : CustomException
	{
		/// <summary>Конструктор.</summary>
		/// <param name="sender">Объект-инициатор.</param>
		/// <param name="message">Тeкст сообщения об ошибке.</param>
		public InvalidBizObjectTypeException(object sender, string message)
			: base(sender, message, ErrorCode.Generic)
		{
		}
		
		/// <summary>
		/// Deserialization constructor for the Serializable type, and all state restoring is
		/// delegated to CustomException.
		/// </summary>
		protected InvalidBizObjectTypeException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
