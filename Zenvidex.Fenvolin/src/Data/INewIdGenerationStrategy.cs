namespace Zenvidex.Fenvolin.Data {

	/// <summary>
	/// Стратегия выделения диапазонов новых Id
	/// </summary>
	public interface INewIdGenerationStrategy {
		/// <summary>
		/// Размер первого диапазона
		/// </summary>
		int InitialRangeCount { get; }
		/// <summary>
		/// Размер следующего диапазона
		/// </summary>
		int GetNewRangeCount ();
	}
}
