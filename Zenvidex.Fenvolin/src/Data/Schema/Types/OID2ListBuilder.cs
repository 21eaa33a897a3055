/*
 * Collects two-identifier rows through chained calls. Create starts an empty builder, and each Add
 * appends one new item in call order and returns the same builder. ToArray copies the current
 * items into a new array, which is empty if nothing was added.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Schema.Types;

public sealed class OID2ListBuilder
{
    [DebuggerNonUserCode]
    private OID2ListBuilder()
    {
        _items = new Collection<OID2ListItem>();
    }

    private readonly ICollection<OID2ListItem> _items;

    [DebuggerNonUserCode]
    public static OID2ListBuilder Create()
    {
        return new OID2ListBuilder();
    }

    [DebuggerNonUserCode]
    public OID2ListBuilder Add(long id1, long id2)
    {
        _items.Add(new OID2ListItem { ID1 = id1, ID2 = id2});
        return this;
    }

    [DebuggerNonUserCode]
    public OID2ListItem[] ToArray()
    {
        return _items.ToArray();
    }
}
