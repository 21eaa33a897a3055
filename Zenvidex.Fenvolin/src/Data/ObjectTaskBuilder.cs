namespace Zenvidex.Fenvolin.Data {

	/// <summary>
	/// Создатель вложения задачи в другой объект
	/// </summary>
	public interface IObjectTaskBuilder : ISortedObjectBuilder {

		/// <summary>
		/// Id задачи
		/// </summary>
		long TaskId { get; }
	}

	/// <summary>
	/// Создатель вложений задач в другие объекты
	/// </summary>
	public interface IObjectTaskGenerator : IBulkGenerator<IObjectTaskBuilder> {
		/// <summary>
		/// Добавить вложение задачи в объект
		/// </summary>
		IObjectTaskBuilder AddObjectTask (long ownerId, long taskId);
	}
}
