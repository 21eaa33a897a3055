namespace Zenvidex.Fenvolin.Data {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Подсистема задач
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("05EC0CDC-631B-41fe-820B-10499E6A1993")]
	[ComVisible(true)]
	public interface IWorkflowSystem : ISubsystem {

		/// <summary>
		/// Плановые материальные затраты
		/// </summary>
		IPlannedMaterialResources	PlannedMaterialResources (long workId);
		/// <summary>
		/// Плановые трудовые затраты
		/// </summary>
		IPlannedLabourResources		PlannedLabourResources (long workId);
		/// <summary>
		/// Фактические материальные затраты
		/// </summary>
		IFinishedMaterialResources	FinishedMaterialResources (long workId);
		/// <summary>
		/// Фактические трудовые затраты
		/// </summary>
		IFinishedLabourResources	FinishedLabourResources (long workId);
		/// <summary>
		/// Этапы плана
		/// </summary>
		IPlannedSteps				PlannedSteps (long taskId);
		/// <summary>
		/// Фактические выполненные этапы
		/// </summary>
		IFinishedSteps				FinishedSteps (long taskId);
		/// <summary>
		/// Вложения в объекты
		/// </summary>
		IObjectTasks				ObjectTasks (long objectId);
		/// <summary>
		/// Задачи
		/// </summary>
		ITasks						Tasks (long folderID, CatalogOptions catalogOptions);
		/// <summary>
		/// Задачи сотрудника
		/// </summary>
		ITasks						Tasks (long executorId);
	}
}
