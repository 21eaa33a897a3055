/*
 * Lists Employee records read from the Employees view. Each property returns the PropertyDef for
 * one Employee field, looked up in PropertyDefs by the Employee property name rather than the
 * database field name. For example, IsActiveAccount reads the IsActive field and
 * InvalidDatabaseAccount reads IsLoginCorrupted. Created sets the insert and update SQL names that
 * the list uses when it saves.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Интерфейс ссылки на объект списка данных "Сотрудники"
    /// </summary>
    [Caption("Vogbit_Employees_Employees")]
    [ObjectType(SystemObjectTypes.Employees)]
    [DataSource(QB.Views.Employees)]
	[ComVisible(false)]
	public sealed class Employees : MultiArrangedObjects<Employee>, IEmployees
	{
        /// <summary>
        /// Регистрационный код
        /// </summary>
        public PropertyDef RegCode => PropertyDefs["RegCode"];

        /// <summary>
        /// Наименование
        /// </summary>
        public PropertyDef Name => PropertyDefs["Name"];

        /// <summary>
        /// Логин
        /// </summary>
        public PropertyDef LoginName => PropertyDefs["LoginName"];

        /// <summary>
        /// Имя
        /// </summary>
        public PropertyDef FirstName => PropertyDefs["FirstName"];

        /// <summary>
        /// Отчество
        /// </summary>
        public PropertyDef MiddleName => PropertyDefs["MiddleName"];

        /// <summary>
        /// Фамилия
        /// </summary>
        public PropertyDef LastName => PropertyDefs["LastName"];

        /// <summary>
        /// Имеет доступ
        /// </summary>
        public PropertyDef AllowLogin => PropertyDefs["AllowLogin"];

        /// <summary>
        /// Системный
        /// </summary>
        public PropertyDef IsSystem => PropertyDefs["IsSystem"];

        /// <summary>
        /// Администратор
        /// </summary>
        public PropertyDef IsAdministrator => PropertyDefs["IsAdministrator"];

        /// <summary>
        /// Администратор безопасности
        /// </summary>
        public PropertyDef IsSecurityAdministrator => PropertyDefs["IsSecurityAdministrator"];

        /// <summary>
        /// Аккаунт активен
        /// </summary>
        public PropertyDef IsActiveAccount => PropertyDefs["IsActiveAccount"];

        /// <summary>
        /// Аккаунт нарушен
        /// </summary>
        public PropertyDef InvalidDatabaseAccount => PropertyDefs["InvalidDatabaseAccount"];

        /// <summary>
        /// Примечание
        /// </summary>
        public PropertyDef Comment => PropertyDefs["Comment"];

        /// <summary>
        /// The base Created runs first, so these two names replace any insert and update SQL it may
        /// have set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            base.Created();
            InsertSQL = "adm_Employees_DefaultInsertSql";
            UpdateSQL = "adm_Employees_DefaultUpdateSql";
        }

        /// <summary>
        /// Nothing is set up here; the list's setup happens in Created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Employees()
		{
		}
	}
}
