/*
 * Holds one row for a two-identifier table parameter: two settable long values, each zero until
 * assigned.
 */
using System.Diagnostics;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Schema.Types;

public sealed class OID2ListItem : ITableParameterRow
{
    private long _ID1;
    public long ID1 { [DebuggerNonUserCode] get { return _ID1; } [DebuggerNonUserCode] set { _ID1 = value; } }

    private long _ID2;
    public long ID2 { [DebuggerNonUserCode] get { return _ID2; } [DebuggerNonUserCode] set { _ID2 = value; } }
}
