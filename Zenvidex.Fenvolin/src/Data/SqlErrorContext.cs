/*
 * Captures the server, database, user and connection provider used to report SQL errors. It is
 * built by one of two factory methods, from either a connection or an application, and its private
 * setters keep the values fixed after creation.
 */
using System.Security.Principal;

namespace Zenvidex.Fenvolin.Data
{
    internal sealed class SqlErrorContext : ISqlErrorContext
    {
        public string ServerName { get; private set; }

        public string Database { get; private set; }

        public string UserName { get; private set; }

        public IConnectionProvider ConnectionProvider { get; private set; }

        public static ISqlErrorContext Create(IDBConnectionInternals connection)
        {
            return new SqlErrorContext
            {
                ServerName = connection.ServerName,
                Database = connection.Database,
                UserName = connection.IntegratedSecurity ? WindowsIdentity.GetCurrent().Name : connection.UserName,
                ConnectionProvider = connection,
            };
        }

        public static ISqlErrorContext Create(Application application)
        {
            return new SqlErrorContext
            {
                ServerName = application.ServerName,
                Database = application.DatabaseName,
                UserName = application.IntegratedSecurity ? WindowsIdentity.GetCurrent().Name : application.UserName,
                ConnectionProvider = application,
            };
        }
    }
}
