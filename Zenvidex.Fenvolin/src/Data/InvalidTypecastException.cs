/*
 * Exception raised when a property's declared and actual interpretations cannot be matched by type
 * conversion, always tagged with ErrorCode.Generic. One constructor keeps the underlying exception
 * as the inner exception. A static helper supplies the message text through a lazily created
 * TranslateHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
	using Tools;

	/// <summary>Исключение, которое генерируется при невозможности провести типизацию формальной и фактической интерпретации свойства.</summary>
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class InvalidTypecastException : CustomException
	{
		protected InvalidTypecastException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		
		/// <summary>Конструктор.</summary>
		/// <param name="sender">Объект-инициатор.</param>
		/// <param name="message">Тeкст сообщения об ошибке.</param>
		/// <param name="innerException">Объект, представляющий исключение.</param>
		public InvalidTypecastException(object sender, string message, Exception innerException)
			: base(sender, message, ErrorCode.Generic, innerException)
		{
		}
		
		/// <summary>Конструктор.</summary>
		/// <param name="sender">Объект-инициатор.</param>
		/// <param name="message">Тeкст сообщения об ошибке.</param>
		public InvalidTypecastException(object sender, string message)
			: base(sender, message, ErrorCode.Generic)
		{
		}

		public InvalidTypecastException(object sender)
			: base(sender, GetErrorMessage(), ErrorCode.Generic)
		{
		}
		
		// Возвращает строку сообщения об ошибке.
		private static string GetErrorMessage()
		{
			// The helper is created on the first call and reused afterwards, so the resource key
			// is wrapped only once per process.
			if (_messageTranslateHelper == null)
			{
				_messageTranslateHelper = new TranslateHelper(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(123378));
			}
			return _messageTranslateHelper.Value;
		}
		
		private static TranslateHelper _messageTranslateHelper;
	}
}
