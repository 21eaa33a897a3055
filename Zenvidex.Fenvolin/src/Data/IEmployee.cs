/*
 * Contract for an employee account: setting its password, and a read-only flag telling whether the
 * password may be changed.
 */
namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Сотрудник
	/// </summary>
	[ComVisible(true)]
	public interface IEmployee {
		/// <summary>
		/// Установить пароль
		/// </summary>
		void SetPassword(string password);
		/// <summary>
		/// Разрешить смену пароля
		/// </summary>
		bool AllowChangePassword {
			get;
		}
	}
}
