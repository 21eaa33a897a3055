namespace Zenvidex.Fenvolin.Data {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Подсистема безопасности
	/// </summary>
	[ComVisible(true)]
	[Guid("4D19C681-5000-4198-8BA0-A2CF61122842")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISecuritySystem : ISubsystem {
		/// <summary>
		/// Типы событий
		/// </summary>
		IEventTypes				EventTypes (object folderId, CatalogOptions catalogOptions);
		/// <summary>
		/// Сотрудники
		/// </summary>
		IEmployees				Employees (object folderId, CatalogOptions catalogOptions);
		/// <summary>
		/// Участие
		/// </summary>
		IMembership				Membership (object employeeId);
		/// <summary>
		/// Состав
		/// </summary>
		IMembership				Members (object divisionId);
		/// <summary>
		/// Роли
		/// </summary>
		IRoles					Roles (object folderId, CatalogOptions catalogOptions);
		/// <summary>
		/// События системы
		/// </summary>
		IEvents					Events (DateTime beginDate, DateTime endDate);
		/// <summary>
		/// События сессии
		/// </summary>
		IEvents					SessionEvents (object sessionId);
		/// <summary>
		/// События объекта
		/// </summary>
		IEvents					ObjectEvents (object objectId, DateTime beginDate, DateTime endDate);
		/// <summary>
		/// События сотрудника
		/// </summary>
		IEvents					EmployeeEvents (object employeeId, DateTime beginDate, DateTime endDate);
		/// <summary>
		/// Детализация события
		/// </summary>
		IEventDetails			EventDetails (object eventId);
		/// <summary>
		/// Сессии системы
		/// </summary>
		ISessions				Sessions (DateTime beginDate, DateTime endDate);
		/// <summary>
		/// Системные объекты
		/// </summary>
		IPrincipals				Principals { get; }
		/// <summary>
		/// Список разрешений объекта
		/// </summary>
		IObjectPermissions		ObjectPermissions (object objectId, object detailTypeId);
		/// <summary>
		/// Доступные разрешения
		/// </summary>
		IPermissionTypes		ObjectTypePermissions (object objectTypeId);
		/// <summary>
		/// Cтруктура подразделений
		/// </summary>
		IStaff					Staff (object divisionId);
	}
}
