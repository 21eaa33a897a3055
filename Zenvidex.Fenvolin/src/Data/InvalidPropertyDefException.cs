/*
 * Exception for an invalid property found on a business object. It carries ErrorCode.Generic, so
 * it is told apart by exception type rather than by code.
 */
using System;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>Исключение, которое генерируется если для бизнес объекта обнаружено неверное свойство объекта.</summary>
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class InvalidPropertyDefException : CustomException
	{
		/// <summary>Конструктор.</summary>
		/// <param name="sender">Объект-инициатор.</param>
		/// <param name="message">Тeкст сообщения об ошибке.</param>
		public InvalidPropertyDefException(object sender, string message)
			: base(sender, message, ErrorCode.Generic)
		{
		}
		
		/// <summary>
		/// Deserialization constructor for the Serializable type, and all state restoring is
		/// delegated to CustomException.
		/// </summary>
		protected InvalidPropertyDefException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
