/*
 * Defines a three-column table parameter for a select query. The constructor hands the owner,
 * parameter name and alias to the base class. It then registers three identifier columns in ID1,
 * ID2, ID3 order and keeps each returned column so the read-only properties can expose it.
 */
using System.Diagnostics;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Schema.Types;

public sealed class OID3List : TableTypeBase
{
    [DebuggerNonUserCode]
    internal OID3List(SelectQueryBase owner, string parameterName, string alias)
        : base(owner, parameterName, alias)
    {
        _ID1 = AddColumn(SR.OID3List.ID1, PropertyType.Identifier);
        _ID2 = AddColumn(SR.OID3List.ID2, PropertyType.Identifier);
        _ID3 = AddColumn(SR.OID3List.ID3, PropertyType.Identifier);
    }

    private readonly SourceColumn _ID1;
    public SourceColumn ID1 { [DebuggerNonUserCode] get { return _ID1; } }

    private readonly SourceColumn _ID2;
    public SourceColumn ID2 { [DebuggerNonUserCode] get { return _ID2; } }

    private readonly SourceColumn _ID3;
    public SourceColumn ID3 { [DebuggerNonUserCode] get { return _ID3; } }

    #region SR class

    /// <summary>
    /// Supplies the column names used by the constructor.
    /// </summary>
    private static class SR
    {
        public static class OID3List
        {
            public const string ID1 = "ID1";
            public const string ID2 = "ID2";
            public const string ID3 = "ID3";
        }
    }
    #endregion
}
