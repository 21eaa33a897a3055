/*
 * Fills an ADO.NET SqlCommand from a built query. It sets the SQL text rendered with the database
 * collation, then supplies each parameter's value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Generators {
    static class QueryBuilderExtensions {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrepareSqlCommand(this SqlQuery sqlQuery, string databaseCollation, SqlCommand command) {
            command.CommandText = sqlQuery.ToSql(databaseCollation);
            command.CommandType = CommandType.Text;
            foreach (QueryParameter param in sqlQuery.Parameters) {
                // Table parameters are added here as structured parameters carrying the database
                // type name. Every other parameter must already exist in command.Parameters under
                // its name, or the name lookup throws.
                if (param.PropType == PropertyType.Table) {
                    ITableQueryParameter tableParam = (ITableQueryParameter)param;
                    SqlParameter parameter = command.Parameters.AddWithValue(param.Name, tableParam.ValueAsDataTable);
                    parameter.SqlDbType = SqlDbType.Structured;
                    parameter.TypeName = tableParam.DatabaseTypeName;
                } else {
                    // A null value becomes DBNull.Value, so the parameter is sent as SQL NULL.
                    command.Parameters[param.Name].Value = param.Value ?? DBNull.Value;
                }
            }
        }
    }
}
