namespace Zenvidex.Fenvolin.Data {
	using Tools;

	/// <summary>
	/// Типы параметров свойств
	/// </summary>
	public enum ParamType {
		/// <summary>
		/// Неизвестный тип
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Объектный
		/// </summary>
		Object = 1,
		/// <summary>
		/// Целочисленный
		/// </summary>
		Integer = 2,
		/// <summary>
		/// Длиный целочисленный
		/// </summary>
		LongInt = 3,
		/// <summary>
		/// Вещественный
		/// </summary>
		Float = 4,
		/// <summary>
		/// Строковый 
		/// </summary>
		String = 5,
		/// <summary>
		/// Даты и времени
		/// </summary>
		DateTime = 6,
		/// <summary>
		/// Логический
		/// </summary>
		Boolean = 7,
		/// <summary>
		/// Десятичный
		/// </summary>
		Decimal = 8,
		/// <summary>
		/// Табличный
		/// </summary>
		Table = 9
	}
}
