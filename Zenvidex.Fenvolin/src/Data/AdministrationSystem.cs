/*
 * Administration settings and reports built on the owning Application's query helpers.
 * ProgramFiles returns a new file set bound to the application. LinkFilesByDefault reads its flag
 * through one procedure and writes it through another, and only an administrator may write it.
 * UpdateStatistics starts the statistics procedure, and GetTablesSpaceUsage turns the rows of a
 * space-usage procedure into TableInfo values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Properties;


namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Предоставляет методы, связанные с администрированием приложения.
    /// </summary>
    [ComVisible(false)]
    public class AdministrationSystem: Subsystem, IAdministrationSystem
    {
        /// <summary>
        /// Создает экземпляр подсистемы администрирования.
        /// </summary>
        public AdministrationSystem(Application app): base(app) { }

        /// <summary>
        /// Возвращает действующий набор программных файлов.
        /// </summary>
        public ProgramFiles ProgramFiles()
        {
            var result = new ProgramFiles();
            // Each call returns a fresh object bound to this Application, so callers never share
            // one file set.
            result.SetCreateParams(Application, null);
            return result;
        }

        /// <summary>
        /// Запрашивает или задает признак необходимости привязки файлов к запросам.
        /// </summary>
        /// <exception cref="AccessDeniedException">
        /// Задать свойство может только <ss:link to="@administrator">администратор приложения</ss:link>.
        /// </exception>
        public bool LinkFilesByDefault
        {
            get
            {
                Application.CheckConnected();
                // The unboxing cast expects a bit result; a DBNull or null value from the
                // procedure throws here.
                return (bool) Application.GetScalar("sys_PropertyGet_LinkFilesByDefault");
            }
            set
            {
                Application.CheckConnected();
                // The connection is checked before the rights test. A non-administrator gets
                // AccessDeniedException and nothing is written.
                if (!Application.IsCurrentUserAdministrator)
                    throw new AccessDeniedException(this, Resources.CurrentUserIsNotAdministrator);
                // The flag is stored as 1 or 0 in the VALUE parameter.
                Application.SqlExec("sys_PropertySet_LinkFilesByDefault", true,
                    Zenvidex.Fenvolin.SystemObjectFields.VALUE, value ? 1 : 0);
            }
        }

        #region IAdministrationSystem Members
        IProgramFiles IAdministrationSystem.ProgramFiles()
        {
            return ProgramFiles();
        }

        /// <summary>
        /// Обновляет статистику в базе данных.
        /// </summary>
        /// <remarks>Команда может выполняться долго, около минуты и больше.
        /// </remarks>
        public void UpdateStatistics()
        {
            Application.CheckConnected();
            // Uses LongProcExec with true, whereas MaintenanceSystem.UpdateStatistics runs the
            // same procedure through ProcExec with false.
            Application.LongProcExec("mnt_UpdateStatistics", true);
        }

        /// <summary>
        /// Получает информацию об использовании места под таблицами базы данных.
        /// </summary>
        public IEnumerable<TableInfo> GetTablesSpaceUsage()
        {
            using (var table = Application.SqlQueryTable("sys_GetTablesSpaceUsage", false))
            {
                var items = new List<TableInfo>();
                foreach (DataRow row in table.Rows)
                {
                    // Columns are read by name, so the procedure must return Name, Rows, Reserved
                    // and Data. Convert.ToInt64 throws on DBNull, while Convert.ToString turns it
                    // into an empty string.
                    var name = Convert.ToString(row["Name"]);
                    var rows = Convert.ToInt64(row["Rows"]);
                    var reserved = Convert.ToInt64(row["Reserved"]);
                    var data = Convert.ToInt64(row["Data"]);
                    // The TableInfo constructor takes data before rows, unlike the order in which
                    // the columns are read.
                    items.Add(new TableInfo(name, data, rows, reserved));
                }
                // Copied into an array before the table is disposed, so callers never enumerate
                // the DataTable.
                return items.ToArray();
            }
        }
        #endregion
    }
}
