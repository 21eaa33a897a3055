/*
 * Describes the NomenclatureBatches view as eight typed columns set up by AddColumn in the
 * constructor. Besides its own ID, each row carries an Identifier NomenclatureID plus
 * NomenclatureNotation and NomenclatureName text columns, so a query on this view can select those
 * values directly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// ViewId binds this class to the NomenclatureBatches entry of QB.Views.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [global::Zenvidex.Fenvolin.Data.ViewId(global::Zenvidex.Fenvolin.QB.Views.NomenclatureBatches)]
    public sealed class NomenclatureBatches : ViewBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public NomenclatureBatches(SelectQueryBase owner, string @alias): base(owner, @alias)
        {
            id = AddColumn("ID", PropertyType.Identifier);
            // NomenclatureID has the same Identifier type as Nomenclature.ID.
            nomenclatureId = AddColumn("NomenclatureID", PropertyType.Identifier);
            nomenclatureNotation = AddColumn("NomenclatureNotation", PropertyType.Text);
            nomenclatureName = AddColumn("NomenclatureName", PropertyType.Text);
            // SortOrder is the only Integer column of this view.
            sortOrder = AddColumn("SortOrder", PropertyType.Integer);
            // Number is registered as Text, not Integer, so it is held as a string column.
            number = AddColumn("Number", PropertyType.Text);
            comment = AddColumn("Comment", PropertyType.Text);
            // Stock is the only Float column among these views.
            stock = AddColumn("Stock", PropertyType.Float);
        }

        private readonly SourceColumn id;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn ID => id;

        private readonly SourceColumn nomenclatureId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn NomenclatureID => nomenclatureId;

        private readonly SourceColumn nomenclatureNotation;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn NomenclatureNotation => nomenclatureNotation;

        private readonly SourceColumn nomenclatureName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn NomenclatureName => nomenclatureName;

        private readonly SourceColumn sortOrder;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn SortOrder => sortOrder;

        private readonly SourceColumn number;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn Number => number;

        private readonly SourceColumn comment;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn Comment => comment;

        private readonly SourceColumn stock;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn Stock => stock;
    }
}
