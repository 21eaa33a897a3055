namespace Zenvidex.Fenvolin.Data {

	/// <summary>
	/// Создатель связанного объекта
	/// </summary>
	public interface ILinkedObjectBuilder : IHierarchicalObjectBuilder<ILinkedObjectBuilder> {

		/// <summary>
		/// Id объекта
		/// </summary>
		long ObjectId { get; }
		/// <summary>
		/// Id типа связи объектов
		/// </summary>
		long LinkTypeId { get; }
		/// <summary>
		/// Комментарий
		/// </summary>
		string Comment { get; }

		/// <summary>
		/// Указать строку имущества
		/// </summary>
		ILinkedObjectBuilder SetObject (long objectId);
		/// <summary>
		/// Указать тип связи
		/// </summary>
		ILinkedObjectBuilder SetLinkType (long linkTypeId);
		/// <summary>
		/// Указать комментарий
		/// </summary>
		ILinkedObjectBuilder SetComment (string comment);
		/// <summary>
		/// Добавить дочернюю строку имущества
		/// </summary>
		ILinkedObjectBuilder AddChildLinkedObject (long objectId, long linkTypeId);
	}

	/// <summary>
	/// Создатель однотипных объектов, находящихся в отношениях объекты-владельцы и объекты, принадлежащие владельцу
	/// </summary>
	public interface ILinkedObjectGenerator : IBulkGenerator<ILinkedObjectBuilder>, System.IDisposable {
		/// <summary>
		/// Создать связанный объект
		/// </summary>
		ILinkedObjectBuilder AddLinkedObject (long ownerId, long objectId, long linkTypeId);
	}
}
