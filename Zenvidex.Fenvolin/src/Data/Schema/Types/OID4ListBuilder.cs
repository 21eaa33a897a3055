/*
 * Collects four-identifier rows through chained calls. Create gives an empty builder, and Add
 * appends one item per call in call order and returns the same builder. ToArray copies the items
 * into a new array, which is empty when nothing was added.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Schema.Types;

public sealed class OID4ListBuilder
{
    [DebuggerNonUserCode]
    private OID4ListBuilder()
    {
        _items = new Collection<OID4ListItem>();
    }

    private readonly ICollection<OID4ListItem> _items;

    [DebuggerNonUserCode]
    public static OID4ListBuilder Create()
    {
        return new OID4ListBuilder();
    }

    [DebuggerNonUserCode]
    public OID4ListBuilder Add(long id1, long id2, long id3, long id4)
    {
        _items.Add(new OID4ListItem { ID1 = id1, ID2 = id2, ID3 = id3, ID4 = id4});
        return this;
    }

    [DebuggerNonUserCode]
    public OID4ListItem[] ToArray()
    {
        return _items.ToArray();
    }
}
