/*
 * Points a report at the application's database and loads its query. UpdateConnection copies the
 * main query's parameters onto the report with an "#app_" prefix. It then fetches the current
 * connection parameters and finds or creates the SqlDataSource named "SqlAppDataSourceName",
 * searching federation sources too. It swaps that source's "sqlAppResult" query for one built from
 * the main query and makes the source the report's data source. The conversion helpers map
 * query-builder parameters and property types to report and SQL parameters. GetBytes and FromBytes
 * round-trip a layout through a memory stream.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using DevExpress.DataAccess.DataFederation;
using DevExpress.DataAccess.Sql;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace Zenvidex.Fenvolin.Data.Reporting
{
    using IComponent = System.ComponentModel.IComponent;
    using Parameter = DevExpress.XtraReports.Parameters.Parameter;

    public static class XtraReportExtensions
    {
        /// <summary>
        /// Gathers report.DataSource and the sources DataSourceManager returns, dropping nulls and
        /// duplicates. Each federation source is then replaced by the sources behind its queries,
        /// so a SqlDataSource nested in a federation can still be found.
        /// </summary>
        static IEnumerable<object> GetDataSources(XtraReport report)
        {
            var result = new Collection<object> {
                report.DataSource
            }
            .Union(DataSourceManager.GetDataSources(report, true))
            .Where(ds => ds != null)
            .Distinct()
            .ToList();
            if (!result.Any())
            {
                return result;
            }
            IEnumerable<object> otherResult = new object[] { };
            foreach (var ds in result)
            {
                // The federation source itself is not kept; only its non-null underlying sources
                // are added.
                if (ds is FederationDataSource federationDataSource)
                {
                    otherResult = otherResult
                        .Union(federationDataSource.Queries.SelectMany(q => q.Sources).Select(s => s.DataSource))
                        .Where(s => s != null)
                        .Distinct()
                        .ToList();
                    continue;
                }
                otherResult = otherResult
                    .Union(new object[] { ds })
                    .Distinct()
                    .ToList();
            }
            return otherResult;
        }

        /// <summary>
        /// With mainQuery null, the report parameters are left alone and any existing
        /// "sqlAppResult" query is kept; only the connection and data source are refreshed.
        /// </summary>
        public static void UpdateConnection(this XtraReport report, Application app, QB.SqlQuery mainQuery = null)
        {
            if (mainQuery != null)
            {
                // Report parameters get the "#app_" prefix, so a query parameter "Id" becomes
                // report parameter "#app_Id".
                foreach (var p in mainQuery.Parameters)
                {
                    report.Parameters.AddOrUpdate(p.ToReportParameter("#app_"));
                }
            }
            var sqlAppConnectionParameters = new ConnectionParameters();
            // Parameters is read after this call and stays null if GetConnectionParameters never
            // calls SetParameters.
            app.GetConnectionParameters(sqlAppConnectionParameters);
            var sqlAppDataSource = GetDataSources(report).OfType<SqlDataSource>().FirstOrDefault(ds => ds.Name == "SqlAppDataSourceName");
            if (sqlAppDataSource != null)
            {
                // An existing source, for example one loaded from a stored layout, has its names
                // reapplied and its connection replaced with the current one.
                sqlAppDataSource.ConnectionName = "SqlAppDataSourceName";
                sqlAppDataSource.Name = "SqlAppDataSourceName";
                sqlAppDataSource.ConnectionParameters = sqlAppConnectionParameters.Parameters;
            }
            else
            {
                sqlAppDataSource = new SqlDataSource(sqlAppConnectionParameters.Parameters)
                {
                    ConnectionName = "SqlAppDataSourceName",
                    Name = "SqlAppDataSourceName"
                };
                DataSourceManager.AddDataSources(report, new IComponent[] { sqlAppDataSource });
            }
            // The existing query is looked up by name so it can be replaced rather than
            // duplicated.
            var sqlAppQuery = sqlAppDataSource.Queries.FirstOrDefault(q => q.Name == "sqlAppResult");
            var newSqlAppQuery = (SqlQuery)null;
            if (mainQuery != null)
            {
                // A new query object is built on every call with a main query, so the reference
                // check below always replaces the old one.
                newSqlAppQuery = new CustomSqlQuery("sqlAppResult", mainQuery.ToString());
                foreach (var p in mainQuery.Parameters)
                {
                    newSqlAppQuery.Parameters.AddOrUpdate(p.ToQueryParameter());
                }
            }
            else
            {
                // Without a main query the existing query is reused; if there is none, a
                // placeholder returns a single "error" column.
                newSqlAppQuery = sqlAppQuery ?? new CustomSqlQuery("sqlAppResult", "SELECT 'missing query' AS error");
            }
            // This is a reference comparison. When the query was reused, the collection is left
            // untouched; otherwise the old query is removed before the new one is added.
            if (sqlAppQuery != newSqlAppQuery)
            {
                if (sqlAppQuery != null)
                {
                    sqlAppDataSource.Queries.Remove(sqlAppQuery);
                }
                sqlAppDataSource.Queries.Add(newSqlAppQuery);
            }
            // The result schema is rebuilt after the query change so that the report's fields
            // match the new columns.
            sqlAppDataSource.RebuildResultSchema();
            report.DataSource = sqlAppDataSource;
            // A DataMember already set by the layout is kept; only an empty one defaults to
            // "sqlAppResult".
            if (string.IsNullOrEmpty(report.DataMember))
            {
                report.DataMember = "sqlAppResult";
            }
        }

        /// <summary>
        /// Returns the first parameter that matches and does not check for further matches; returns
        /// null when none match.
        /// </summary>
        static Parameter SingleOrDefault(this ParameterCollection collection, Func<Parameter, bool> filter)
        {
            foreach (var p in collection)
            {
                if (filter(p))
                {
                    return p;
                }
            }

            return null;
        }

        /// <summary>
        /// When a parameter with the same name exists, it is updated in place and forced enabled
        /// and hidden; the passed parameter object is then discarded. Otherwise the passed
        /// parameter is added.
        /// </summary>
        static void AddOrUpdate(this ParameterCollection parameters, Parameter parameter)
        {
            var existingParameter = parameters.SingleOrDefault(p => p.Name == parameter.Name);
            if (existingParameter == null)
            {
                parameters.Add(parameter);
            }
            else
            {
                existingParameter.Enabled = true;
                existingParameter.Visible = false;
                if (existingParameter.Type != parameter.Type)
                {
                    existingParameter.Type = parameter.Type;
                }
                if (existingParameter.Value != parameter.Value)
                {
                    existingParameter.Value = parameter.Value;
                }
            }
        }

        /// <summary>
        /// Same name-based merge for SQL query parameters, updating only Type and Value.
        /// </summary>
        static void AddOrUpdate(this SqlQueryParameterCollection parameters, QueryParameter parameter)
        {
            var existingParameter = parameters.SingleOrDefault(p => p.Name == parameter.Name);
            if (existingParameter == null)
            {
                parameters.Add(parameter);
            }
            else
            {
                if (existingParameter.Type != parameter.Type)
                {
                    existingParameter.Type = parameter.Type;
                }
                if (existingParameter.Value != parameter.Value)
                {
                    existingParameter.Value = parameter.Value;
                }
            }
        }

        /// <summary>
        /// A null prefix counts as empty. The parameter is always enabled and hidden, so the user
        /// is never prompted for it.
        /// </summary>
        public static Parameter ToReportParameter(this QB.QueryParameter parameter, string prefix = default) => new Parameter
        {
            Name = (prefix ?? string.Empty) + parameter.Name,
            Enabled = true,
            Type = parameter.PropType.ToType(),
            Value = parameter.Value,
            Visible = false
        };

        /// <summary>
        /// No prefix is used here, so the SQL sees "Id" while the report holds "#app_Id".
        /// </summary>
        public static QueryParameter ToQueryParameter(this QB.QueryParameter parameter) => new QueryParameter(parameter.Name, parameter.PropType.ToType(), parameter.Value);

        /// <summary>
        /// Date and Time both map to DateTime, and Identifier shares long with LongInt. Any other
        /// value throws NotSupportedException carrying the enum name.
        /// </summary>
        public static Type ToType(this PropertyType propType)
        {
            switch (propType)
            {
                case PropertyType.Boolean:
                    {
                        return typeof(bool);
                    } 
                case PropertyType.DateTime:
                case PropertyType.Date:
                case PropertyType.Time:
                    {
                        return typeof(DateTime);
                    } 
                case PropertyType.Integer:
                    {
                        return typeof(int);
                    } 
                case PropertyType.LongInt:
                case PropertyType.Identifier:
                    {
                        return typeof(long);
                    } 
                case PropertyType.Text:
                    {
                        return typeof(string);
                    } 
                case PropertyType.GUID:
                    {
                        return typeof(Guid);
                    } 
            }

            throw new NotSupportedException(propType.ToString());
        }

        /// <summary>
        /// ToArray copies the whole stream regardless of the current position.
        /// </summary>
        public static byte[] GetBytes(this XtraReport report)
        {
            using var ms = new MemoryStream();
            report.SaveLayout(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return ms.ToArray();
        }

        /// <summary>
        /// Null input throws at once. The stream is disposed once FromStream returns.
        /// </summary>
        public static XtraReport FromBytes(byte[] bytes)
        {
            if (bytes == null)
            {
                throw new ArgumentNullException("bytes");
            }
            using var ms = new MemoryStream(bytes);
            return XtraReport.FromStream(ms, true);
        }
    }
}
