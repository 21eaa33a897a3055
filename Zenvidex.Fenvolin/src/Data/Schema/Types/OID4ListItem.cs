/*
 * Holds one row for a four-identifier table parameter: four settable long values, each zero until
 * assigned. Nothing checks the values, so a partly filled row simply carries zeros.
 */
using System.Diagnostics;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Schema.Types;

public sealed class OID4ListItem : ITableParameterRow
{
    private long _ID1;
    public long ID1 { [DebuggerNonUserCode] get { return _ID1; } [DebuggerNonUserCode] set { _ID1 = value; } }

    private long _ID2;
    public long ID2 { [DebuggerNonUserCode] get { return _ID2; } [DebuggerNonUserCode] set { _ID2 = value; } }

    private long _ID3;
    public long ID3 { [DebuggerNonUserCode] get { return _ID3; } [DebuggerNonUserCode] set { _ID3 = value; } }

    private long _ID4;
    public long ID4 { [DebuggerNonUserCode] get { return _ID4; } [DebuggerNonUserCode] set { _ID4 = value; } }
}
