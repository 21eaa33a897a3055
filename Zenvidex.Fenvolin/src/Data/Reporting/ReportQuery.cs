/*
 * Narrows a report's SQL query to the rows a user picked. Each selected object becomes an AND of
 * equalities on its key fields, and those groups are ORed together. The result is added to the
 * WHERE clause of the first query in a clone.
 */
using System;
using System.Linq;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Reporting;

/// <summary>
/// 提供供报表管理使用的查询相关方法。
/// </summary>
public static class ReportQuery
{
    /// <summary>
    /// 根据指定的数据对象和原始查询获取用于输出的查询。
    /// </summary>
    /// <param name="selectedRows">选择的数据对象数组。必须属于同一业务对象，且必须是 SchemaBizObject 的实例。</param>
    /// <returns>用于输出的查询。</returns>
    public static SqlQuery GetQueryBySelectedRows(this SqlQuery sourceQuery, BizObject[] selectedRows)
    {
        // Cloning leaves the caller's query unchanged.
        var cloned = sourceQuery.Clone();

        var conditions = Condition.CreateEmpty();

        foreach (DataObject item in selectedRows)
        {
            var keyConditions = Condition.CreateEmpty();
            // With keys Id and Code, rows (5, A) and (7, B) give (Id = 5 AND Code = A) OR (Id = 7
            // AND Code = B).
            foreach (FieldPropertyDef def in item.Owner.PropertyDefs.Where(p => p.IsKeyProperty && p is FieldPropertyDef).Cast<FieldPropertyDef>())
            {
                var keyValueExpr = item[def.Name].ToExpression();
                // Each key's FieldName must name a column of the first query.
                var keyColumnExpr = cloned.FirstQuery.Columns[def.FieldName].Expression;
                keyConditions = keyConditions.And().EqualTo(keyColumnExpr, keyValueExpr);
            }

            conditions = conditions.Or(keyConditions);
        }

        cloned.FirstQuery.Where.And(conditions);

        return cloned;
    }

    private static Expression ToExpression(this Property property)
    {
        switch (property.PropertyDef.PropertyType)
        {
            case PropertyType.SmallInt:
            case PropertyType.Integer:
            case PropertyType.LongInt:
            case PropertyType.Identifier:
                return new Expression(property.AsLongInt);

            case PropertyType.Text:
                return new Expression(property.AsString);

            default:
                // Other key property types throw NotSupportedException.
                throw new NotSupportedException();
        }
    }
}
