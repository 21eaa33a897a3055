/*
 * Defines a two-column table parameter for a select query. The constructor forwards the owner,
 * parameter name and alias to the base class. It then registers two identifier columns and keeps
 * each returned column in a readonly field, which a read-only property exposes.
 */
using System.Diagnostics;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Schema.Types;

public sealed class OID2List : TableTypeBase
{
    [DebuggerNonUserCode]
    internal OID2List(SelectQueryBase owner, string parameterName, string alias)
        : base(owner, parameterName, alias)
    {
        _ID1 = AddColumn(SR.OID2List.ID1, PropertyType.Identifier);
        _ID2 = AddColumn(SR.OID2List.ID2, PropertyType.Identifier);
    }

    private readonly SourceColumn _ID1;
    public SourceColumn ID1 { [DebuggerNonUserCode] get { return _ID1; } }

    private readonly SourceColumn _ID2;
    public SourceColumn ID2 { [DebuggerNonUserCode] get { return _ID2; } }

    #region SR class

    /// <summary>
    /// Holds the column names passed to AddColumn.
    /// </summary>
    private static class SR
    {
        public static class OID2List
        {
            public const string ID1 = "ID1";
            public const string ID2 = "ID2";
        }
    }
    #endregion
}
