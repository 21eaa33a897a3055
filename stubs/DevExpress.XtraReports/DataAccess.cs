// Stand-in for DevExpress DataAccess (SQL data source, connection parameters, federation): runs its queries
// through System.Data.SqlClient. Only the members the project calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace DevExpress.DataAccess.ConnectionParameters
{
    public abstract class DataConnectionParametersBase
    {
        public abstract string GetConnectionString();
    }

    public class CustomStringConnectionParameters : DataConnectionParametersBase
    {
        public CustomStringConnectionParameters() { }
        public CustomStringConnectionParameters(string connectionString) { ConnectionString = connectionString; }
        public string ConnectionString { get; set; }
        public override string GetConnectionString() => ConnectionString;
    }
}

namespace DevExpress.DataAccess.Sql
{
    using DevExpress.DataAccess.ConnectionParameters;

    public class QueryParameter
    {
        public QueryParameter() { }
        public QueryParameter(string name, Type type, object value) { Name = name; Type = type; Value = value; }
        public string Name { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
    }

    public class SqlQueryParameterCollection : Collection<QueryParameter> { }

    public abstract class SqlQuery
    {
        public string Name { get; set; }
        public SqlQueryParameterCollection Parameters { get; } = new SqlQueryParameterCollection();
        public abstract string GetSql();
    }

    public class CustomSqlQuery : SqlQuery
    {
        public CustomSqlQuery() { }
        public CustomSqlQuery(string name, string sql) { Name = name; Sql = sql; }
        public string Sql { get; set; }
        public override string GetSql() => Sql;
    }

    public class SqlQueryCollection : Collection<SqlQuery> { }

    /// <summary>Runs its queries against the connection its parameters describe; each result is a table named after its query.</summary>
    public class SqlDataSource : Component
    {
        public static bool DisableCustomQueryValidation { get; set; }
        public static bool AllowCustomSqlQueries { get; set; }

        public SqlDataSource() { }
        public SqlDataSource(DataConnectionParametersBase connectionParameters) { ConnectionParameters = connectionParameters; }
        public SqlDataSource(string connectionName) { ConnectionName = connectionName; }

        public string Name { get; set; }
        public string ConnectionName { get; set; }
        public DataConnectionParametersBase ConnectionParameters { get; set; }
        public SqlQueryCollection Queries { get; } = new SqlQueryCollection();
        /// <summary>Column schema of each query, filled by RebuildResultSchema.</summary>
        public DataSet ResultSchema { get; } = new DataSet();
        /// <summary>Rows of each query, filled by Fill.</summary>
        public DataSet Result { get; } = new DataSet();

        public void RebuildResultSchema() => Run(ResultSchema, true);

        public void Fill() => Run(Result, false);

        public DataTable GetResult(string queryName)
        {
            if (!Result.Tables.Contains(queryName ?? "")) Fill();
            return Result.Tables.Contains(queryName ?? "") ? Result.Tables[queryName] : null;
        }

        void Run(DataSet target, bool schemaOnly)
        {
            target.Tables.Clear();
            if (Queries.Count == 0) return;
            if (ConnectionParameters == null) throw new InvalidOperationException($"The data source '{Name}' has no connection parameters.");
            foreach (var query in Queries)
                if (query is CustomSqlQuery && !AllowCustomSqlQueries)
                    throw new InvalidOperationException("Custom SQL queries are not allowed.");
            using var connection = new SqlConnection(ConnectionParameters.GetConnectionString());
            connection.Open();
            foreach (var query in Queries)
            {
                using var command = new SqlCommand(query.GetSql(), connection);
                foreach (var p in query.Parameters)
                    command.Parameters.AddWithValue("@" + p.Name.TrimStart('@'), p.Value ?? DBNull.Value);
                var table = new DataTable(query.Name);
                using (var reader = command.ExecuteReader(schemaOnly ? CommandBehavior.SchemaOnly : CommandBehavior.Default))
                    table.Load(reader);
                target.Tables.Add(table);
            }
        }
    }
}

namespace DevExpress.DataAccess.DataFederation
{
    public class Source
    {
        public Source() { }
        public Source(string name, object dataSource) { Name = name; DataSource = dataSource; }
        public string Name { get; set; }
        public object DataSource { get; set; }
    }

    public class FederationQuery
    {
        public string Name { get; set; }
        public List<Source> Sources { get; } = new List<Source>();
    }

    /// <summary>Joins other data sources; the project only looks through its queries to the sources behind them.</summary>
    public class FederationDataSource : Component
    {
        public string Name { get; set; }
        public List<FederationQuery> Queries { get; } = new List<FederationQuery>();
    }
}
