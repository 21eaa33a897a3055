/*
 * Defines a one-column table parameter for a select query. The constructor forwards the owner,
 * parameter name and alias to the base class and registers one identifier column, exposed through
 * the read-only ID property.
 */
using System.Diagnostics;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data.Schema.Types;

public sealed class OIDList : TableTypeBase
{
    [DebuggerNonUserCode]
    internal OIDList(SelectQueryBase owner, string parameterName, string alias)
        : base(owner, parameterName, alias)
    {
        _ID = AddColumn(SR.OIDList.ID, PropertyType.Identifier);
    }

    private readonly SourceColumn _ID;
    public SourceColumn ID { [DebuggerNonUserCode] get { return _ID; } }

    #region SR class

    private static class SR
    {
        public static class OIDList
        {
            public const string ID = "ID";
        }
    }
    #endregion
}
