/*
 * Defines a four-column table parameter for a select query. The constructor forwards the owner,
 * parameter name and alias to the base class. It then registers four identifier columns, ID1
 * through ID4, and stores each returned column in a readonly field that a matching read-only
 * property exposes.
 */
using System.Diagnostics;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Schema.Types;

public sealed class OID4List : TableTypeBase
{
    [DebuggerNonUserCode]
    internal OID4List(SelectQueryBase owner, string parameterName, string alias)
        : base(owner, parameterName, alias)
    {
        _ID1 = AddColumn(SR.OID4List.ID1, PropertyType.Identifier);
        _ID2 = AddColumn(SR.OID4List.ID2, PropertyType.Identifier);
        _ID3 = AddColumn(SR.OID4List.ID3, PropertyType.Identifier);
        _ID4 = AddColumn(SR.OID4List.ID4, PropertyType.Identifier);
    }

    private readonly SourceColumn _ID1;
    public SourceColumn ID1 { [DebuggerNonUserCode] get { return _ID1; } }

    private readonly SourceColumn _ID2;
    public SourceColumn ID2 { [DebuggerNonUserCode] get { return _ID2; } }

    private readonly SourceColumn _ID3;
    public SourceColumn ID3 { [DebuggerNonUserCode] get { return _ID3; } }

    private readonly SourceColumn _ID4;
    public SourceColumn ID4 { [DebuggerNonUserCode] get { return _ID4; } }

    #region SR class

    /// <summary>
    /// Keeps the column names in one place; changing a constant changes the name registered with
    /// the base class.
    /// </summary>
    private static class SR
    {
        public static class OID4List
        {
            public const string ID1 = "ID1";
            public const string ID2 = "ID2";
            public const string ID3 = "ID3";
            public const string ID4 = "ID4";
        }
    }
    #endregion
}
