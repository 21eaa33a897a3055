/*
 * Creates and opens a read-only data object for an ad-hoc query, choosing a tree when the query's
 * column roles describe one and a flat list otherwise.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Внутренний класс для создания объекта данных в запросе
    /// </summary>
    internal static class QueryDataBuilder
    {
        /// <summary>
        /// Получить объект данных
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BizObjectList GetQueryData(Application app, SqlQuery query)
        {
            BizObjectList data;
            if (!IsTreeQuery(query))
            {
                data = new QueryData(app, null, query);
            }
            else
            {
                data = new QueryTreeData(app, null, query);
            }
            // Opening happens here, so callers receive the object already open.
            data.Open();
            return data;
        }

        /// <summary>
        /// Проверить, является ли запрос деревом объектов
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsTreeQuery(SqlQuery query)
        {
            // Columns are found by role, not name. ID, ParentID and HierarchyLevel are all
            // required, plus Caption or OrderNumber. A query with only the first three falls back
            // to QueryData.
            return query.Columns[PropertyRole.ID] != null
                && query.Columns[PropertyRole.ParentID] != null
                && query.Columns[PropertyRole.HierarchyLevel] != null
                && (query.Columns[PropertyRole.Caption] != null || query.Columns[PropertyRole.OrderNumber] != null);
        }
    }
}
