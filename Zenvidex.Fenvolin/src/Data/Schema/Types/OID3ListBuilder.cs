/*
 * Collects three-identifier rows through chained calls. Create gives an empty builder, and each
 * Add appends one item in call order and returns the builder. ToArray copies the items into a new
 * array, so later Adds never change an array already returned.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Schema.Types;

public sealed class OID3ListBuilder
{
    [DebuggerNonUserCode]
    private OID3ListBuilder()
    {
        _items = new Collection<OID3ListItem>();
    }

    private readonly ICollection<OID3ListItem> _items;

    [DebuggerNonUserCode]
    public static OID3ListBuilder Create()
    {
        return new OID3ListBuilder();
    }

    [DebuggerNonUserCode]
    public OID3ListBuilder Add(long id1, long id2, long id3)
    {
        _items.Add(new OID3ListItem { ID1 = id1, ID2 = id2, ID3 = id3});
        return this;
    }

    [DebuggerNonUserCode]
    public OID3ListItem[] ToArray()
    {
        return _items.ToArray();
    }
}
