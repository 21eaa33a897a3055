/*
 * Holds the grouping expressions of a select query and lets the owning query reject each one after
 * the base checks.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.QB;

[ComVisible(false)]
public sealed class GroupByCollection : CollectionBase<Expression, SelectQueryBase>
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public GroupByCollection(SelectQueryBase owner)
        : base(owner)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Add(QueryColumn column)
    {
        // Only the column's expression is stored, so grouping refers to what the column computes;
        // a null column throws NullReferenceException here.
        Add(column.Expression);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnValidate(Expression expr)
    {
        base.OnValidate(expr);
        Owner.OnGroupByItemValidate(expr);
    }
}
