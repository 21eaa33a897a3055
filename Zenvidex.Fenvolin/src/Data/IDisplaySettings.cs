namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Параметры отображения
	/// </summary>
	[Guid("A22A51DA-CE84-4844-9631-44E01EBF0317")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IDisplaySettings {
		/// <summary>
		/// Формат целых чисел
		/// </summary>
		[DispId(4353)]
		string IntegerFormat { get; set; }
		/// <summary>
		/// Формат вещественных чисел
		/// </summary>
		[DispId(4354)]
		string NumericFormat { get; set; }
		/// <summary>
		/// Формат денежных величин
		/// </summary>
		[DispId(4355)]
		string CurrencyFormat { get; set; }
		/// <summary>
		/// Формат даты и времени
		/// </summary>
		[DispId(4356)]
		string DateTimeFormat { get; set; }
		/// <summary>
		/// Формат даты
		/// </summary>
		[DispId(4357)]
		string DateFormat { get; set; }
		/// <summary>
		/// Формат времени
		/// </summary>
		[DispId(4358)]
		string TimeFormat { get; set; }
	}
}
