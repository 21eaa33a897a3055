using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// Ошибка, возникающая при присвоении значений параметрам мастера. 
	/// </summary>
	[Serializable]
	public class WizardParameterValueException : CustomException
	{
		#region Public Constructors

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="sender">Объект, возбудивший исключение.</param>
		/// <param name="message">Сообщение о причине исключения.</param>
		public WizardParameterValueException(object sender, string message) : 
			base(sender, message, ErrorCode.Generic)
		{ }
		#endregion

        #region Protected Constructors

        /// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="info">Аргументы сериализации.</param>
		/// <param name="context">Контекст.</param>
		protected WizardParameterValueException(SerializationInfo info, StreamingContext context):
			base(info, context)
		{ }
		#endregion
	}
}
