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
    [global::Zenvidex.Fenvolin.QB.ViewId(global::Zenvidex.Fenvolin.QB.Views.NomenclatureBatches)]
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

        public SourceColumn ID { [MethodImpl(MethodImplOptions.NoInlining)] get => id; }

        private readonly SourceColumn nomenclatureId;

        public SourceColumn NomenclatureID { [MethodImpl(MethodImplOptions.NoInlining)] get => nomenclatureId; }

        private readonly SourceColumn nomenclatureNotation;

        public SourceColumn NomenclatureNotation { [MethodImpl(MethodImplOptions.NoInlining)] get => nomenclatureNotation; }

        private readonly SourceColumn nomenclatureName;

        public SourceColumn NomenclatureName { [MethodImpl(MethodImplOptions.NoInlining)] get => nomenclatureName; }

        private readonly SourceColumn sortOrder;

        public SourceColumn SortOrder { [MethodImpl(MethodImplOptions.NoInlining)] get => sortOrder; }

        private readonly SourceColumn number;

        public SourceColumn Number { [MethodImpl(MethodImplOptions.NoInlining)] get => number; }

        private readonly SourceColumn comment;

        public SourceColumn Comment { [MethodImpl(MethodImplOptions.NoInlining)] get => comment; }

        private readonly SourceColumn stock;

        public SourceColumn Stock { [MethodImpl(MethodImplOptions.NoInlining)] get => stock; }
    }
}
