namespace Zenvidex.Fenvolin.Data {

	/// <summary>
	/// Создатель объекта с нумерацией
	/// </summary>
	public interface ISortedObjectBuilder : IObjectBuilder {

		/// <summary>
		/// Id родительской связанной таблицы
		/// </summary>
		long OwnerId { get; }
		/// <summary>
		/// Сортировочный номер
		/// </summary>
		int SortOrder { get; }
	}
}
