/*
 * Exception for access to an already released object, tagged with ErrorCode.AlreadyDisposed, with
 * a deserialization constructor for the Serializable type.
 */
using System;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>Исключение, которое генерируется при попытке доступа к уже освобожденому объекту.</summary>
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AlreadyDisposedException : CustomException
	{
		protected AlreadyDisposedException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		
		/// <summary>Конструктор.</summary>
		/// <param name="sender">Объект-инициатор.</param>
		/// <param name="message">Тeкст сообщения об ошибке.</param>
		public AlreadyDisposedException(object sender, string message)
			: base(sender, message, ErrorCode.AlreadyDisposed)
		{
		}
		
		public AlreadyDisposedException(object sender)
			: this(sender, FormatMessage((string)(Translate)LangId.ObjectAlreadyDisposed, sender))
		{
		}

		
		/// <summary>
		/// Places the sender's ToString() into placeholder {0} of message, and a null sender is
		/// replaced by a fixed resource string. string.Format throws FormatException if message
		/// uses any index above {0}.
		/// </summary>
		private static string FormatMessage(string message, object sender)
		{
			string id = sender != null ? sender.ToString() : j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(4068);
			return string.Format(message, id);
		}
	}
}
