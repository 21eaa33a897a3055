namespace Zenvidex.Fenvolin.Data {
	using System.Collections.Generic;

	/// <summary>
	/// Создатель иерархичного объекта
	/// </summary>
	public interface IHierarchicalObjectBuilder<out TIBuilder> : ISortedObjectBuilder where TIBuilder : IHierarchicalObjectBuilder<TIBuilder> {

		/// <summary>
		/// Id родительского объекта
		/// </summary>
		long ParentId { get; }
		/// <summary>
		/// Уровень вложенности
		/// </summary>
		short TreeLevel { get; }
		/// <summary>
		/// Дочерние объекты
		/// </summary>
		IReadOnlyCollection<TIBuilder> Children { get; }
	}
}
