/*
 * Collects single-identifier rows through chained calls. Create starts empty, each Add appends in
 * call order and returns the same builder, and ToArray copies the items into a new array.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Schema.Types;

public sealed class OIDListBuilder
{
    [DebuggerNonUserCode]
    private OIDListBuilder()
    {
        _items = new Collection<OIDListItem>();
    }

    private readonly ICollection<OIDListItem> _items;

    [DebuggerNonUserCode]
    public static OIDListBuilder Create()
    {
        return new OIDListBuilder();
    }

    [DebuggerNonUserCode]
    public OIDListBuilder Add(long id)
    {
        _items.Add(new OIDListItem { ID = id});
        return this;
    }

    [DebuggerNonUserCode]
    public OIDListBuilder Add(long id1, long id2, params long[] values)
    {
        Add(id1);
        Add(id2);

        // An explicitly passed null array adds only the first two ids.
        if (values != null)
        {
            foreach (var value in values)
            {
                Add(value);
            }
        }

        return this;
    }

    [DebuggerNonUserCode]
    public OIDListItem[] ToArray()
    {
        return _items.ToArray();
    }
}
