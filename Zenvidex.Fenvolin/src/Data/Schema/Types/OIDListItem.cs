/*
 * Holds one row for a one-identifier table parameter: a settable long, zero by default.
 */
using System.Diagnostics;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Schema.Types;

public sealed class OIDListItem : ITableParameterRow
{
    private long _ID;
    public long ID { [DebuggerNonUserCode] get { return _ID; } [DebuggerNonUserCode] set { _ID = value; } }
}
