/*
 * Exception for denied access to an object, tagged with ErrorCode.AccessDenied. The protected
 * constructor rebuilds it from serialized data through CustomException.
 */
using System;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>Исключение, вследствие запрета доступа к объекту.</summary>
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AccessDeniedException : CustomException
	{
		/// <summary>Конструктор.</summary>
		/// <param name="sender">Объект-инициатор.</param>
		/// <param name="message">Тeкст сообщения об ошибке.</param>
		public AccessDeniedException(object sender, string message)
			: base(sender, message, ErrorCode.AccessDenied)
		{
		}
		
		/// <summary>
		/// Deserialization constructor required by the Serializable attribute, and all state
		/// restoring is left to CustomException.
		/// </summary>
		protected AccessDeniedException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
