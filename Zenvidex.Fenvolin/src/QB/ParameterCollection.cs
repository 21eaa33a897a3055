/*
 * Holds a SQL query's named parameters, which follow the name rules of the named collection, and
 * tells the owning query when parameters are removed or cleared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB;

[ComVisible(false)]
public class ParameterCollection : NamedObjectCollection<QueryParameter, SqlQuery>
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ParameterCollection(SqlQuery owner)
        : base(owner)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public QueryParameter Add(string name, PropertyType type)
    {
        // The parameter is created with this collection's owner, so the owner check on add passes,
        // while a duplicate name, compared without regard to case, still throws.
        QueryParameter queryParameter = new QueryParameter(name, type, Owner);
        Add(queryParameter);
        return queryParameter;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnClear()
    {
        base.OnClear();
        Owner.OnParametersClear();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnRemove(int index, QueryParameter value)
    {
        base.OnRemove(index, value);
        Owner.OnParameterRemove(index, value);
    }
}
