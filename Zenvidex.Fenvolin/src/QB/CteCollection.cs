/*
 * Keeps a union query's common table expressions as a name-keyed list and reports each insert,
 * removal and clear to the owning union so that it can react to the change.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.QB;

[ComVisible(false)]
public class CteCollection : NamedObjectCollection<Cte, SelectQueryUnion>
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal CteCollection(SelectQueryUnion owner)
        : base(owner)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Cte Add(string name)
    {
        // The new item is given this collection's owner, so the owner check applied on add passes,
        // while a clashing name still throws.
        Cte cte = new Cte(Owner, name);
        Add(cte);
        return cte;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnRemove(int index, Cte value)
    {
        base.OnRemove(index, value);
        Owner.OnCteRemove(index, value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnInsert(int index, Cte value)
    {
        base.OnInsert(index, value);
        Owner.OnCteInsert(index, value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnClear()
    {
        base.OnClear();
        Owner.OnCtesClear();
    }
}
