/*
 * Holds a select query's joins; each added join goes through the base checks first and then to the
 * owning query, which may reject it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.QB;

[ComVisible(false)]
public class JoinCollection : CollectionBase<Join, SelectQueryBase>
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public JoinCollection(SelectQueryBase owner)
        : base(owner)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnValidate(Join item)
    {
        base.OnValidate(item);
        Owner.OnJoinValidate(item);
    }
}
