namespace Zenvidex.Fenvolin.Data {
	using System;

	/// <summary>
	/// Создатель задачи
	/// </summary>
	public interface ITaskBuilder : IDictionaryObjectBuilder {

		/// <summary>
		/// Обозначение
		/// </summary>
		string Notation { get; }
		/// <summary>
		/// Комментарий
		/// </summary>
		string Comment { get; }
		/// <summary>
		/// Id типа вложения в другие объекты
		/// </summary>
		long LinkTypeId { get; }
		/// <summary>
		/// Дата начала
		/// </summary>
		DateTime StartDate { get; }
		/// <summary>
		/// Дата окончания
		/// </summary>
		DateTime FinishDate { get; }
		/// <summary>
		/// Id исполнителя
		/// </summary>
		long ExecutorId { get; }
		/// <summary>
		/// Тип исполнителя
		/// </summary>
		ResidenceType ExecutorType { get; }
		/// <summary>
		/// Id статуса
		/// </summary>
		long StateId { get; }

		/// <summary>
		/// Указать обозначение
		/// </summary>
		ITaskBuilder SetNotation (string notation);
		/// <summary>
		/// Указать комментарий
		/// </summary>
		ITaskBuilder SetComment (string comment);
		/// <summary>
		/// Указать тип вложения в другие объекты
		/// </summary>
		ITaskBuilder SetLinkType (long linkTypeId);
		/// <summary>
		/// Указать даты начала и окончания
		/// </summary>
		ITaskBuilder SetDates (DateTime startDate, DateTime finishDate);
		/// <summary>
		/// Указать исполнителя
		/// </summary>
		ITaskBuilder SetExecutor (long executorId);
		/// <summary>
		/// Указать статус
		/// </summary>
		ITaskBuilder SetState (long stateId);
		/// <summary>
		/// Указать контейнер
		/// </summary>
		ITaskBuilder SetFolder (long folderId);
	}

	/// <summary>
	/// Создатель задач
	/// </summary>
	public interface ITaskGenerator : IBulkGenerator<ITaskBuilder> {
		/// <summary>
		/// Добавить такую же задачу
		/// </summary>
		ITaskBuilder AddTask (string notation, long linkTypeId, DateTime startDate, DateTime finishDate, long executorId, long stateId);
	}

	/// <summary>
	/// Создатель задач для модификации
	/// </summary>
	public interface ITaskUpdateGenerator : IBulkGenerator<ITaskBuilder> {
		/// <summary>
		/// Перевести состояние задачи из режима только для чтения в режим редактирования
		/// </summary>
		ITaskBuilder UpdateTask (long taskId);
	}
}
