/*
 * Describes the Turnover view to the query builder as ten typed columns. The constructor passes
 * the owning query and alias to ViewBase, then calls AddColumn for each ViewSchema name with its
 * PropertyType and keeps every returned SourceColumn in a readonly field. RegCardID and Date come
 * first, followed by four Float quantities, each registered as a plain column immediately followed
 * by its _Sum counterpart. The getters only return the stored columns, and the Obsolete
 * constructor directs callers to From.AddView<T>(alias) for creating the view.
 */
using Zenvidex.Fenvolin.Data;
using System;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// <para>Represents a Turnover view.</para>
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.Turnover)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class Turnover : ViewBase
    {
        /// <summary>
        /// RegCardID is the only Identifier field; the view declares no separate ID column.
        /// </summary>
        private readonly SourceColumn _RegCardID;
        private readonly SourceColumn _Date;
        /// <summary>
        /// The Float fields come in pairs, each plain name next to its _Sum name, and each pair is
        /// registered together in the constructor.
        /// </summary>
        private readonly SourceColumn _Receipt;
        private readonly SourceColumn _Receipt_Sum;
        private readonly SourceColumn _Output;
        private readonly SourceColumn _Output_Sum;
        private readonly SourceColumn _OpeningBalance;
        private readonly SourceColumn _OpeningBalance_Sum;
        private readonly SourceColumn _ClosingBalance;
        private readonly SourceColumn _ClosingBalance_Sum;

        /// <summary>
        /// NoInlining keeps the JIT from inlining this constructor, and the Obsolete attribute
        /// makes any direct call compile with a warning naming From.AddView&lt;T&gt;(alias).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public Turnover(SelectQueryBase owner, String alias)
            : base(owner, alias)
        {
            // RegCardID and Date are the only non-numeric columns: one Identifier and one
            // DateTime.
            _RegCardID = AddColumn(ViewSchema.RegCardID, PropertyType.Identifier);
            _Date = AddColumn(ViewSchema.Date, PropertyType.DateTime);
            // All eight quantity columns are declared Float, so both plain and _Sum values compare
            // and sort as floating-point numbers.
            _Receipt = AddColumn(ViewSchema.Receipt, PropertyType.Float);
            _Receipt_Sum = AddColumn(ViewSchema.Receipt_Sum, PropertyType.Float);
            _Output = AddColumn(ViewSchema.Output, PropertyType.Float);
            _Output_Sum = AddColumn(ViewSchema.Output_Sum, PropertyType.Float);
            // OpeningBalance and ClosingBalance follow Receipt and Output with the same
            // plain-then-_Sum order of registration.
            _OpeningBalance = AddColumn(ViewSchema.OpeningBalance, PropertyType.Float);
            _OpeningBalance_Sum = AddColumn(ViewSchema.OpeningBalance_Sum, PropertyType.Float);
            _ClosingBalance = AddColumn(ViewSchema.ClosingBalance, PropertyType.Float);
            _ClosingBalance_Sum = AddColumn(ViewSchema.ClosingBalance_Sum, PropertyType.Float);
        }

        /// <summary>
        /// <para>RegCardID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn RegCardID
        {
            // Every getter in this class is marked NoInlining and only returns its readonly field,
            // so repeated reads yield the same SourceColumn.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _RegCardID;
            }
        }

        /// <summary>
        /// <para>Date Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn Date
        {
            // Date is the only DateTime column, so time-based conditions on this view have only
            // this column to use.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Date;
            }
        }

        /// <summary>
        /// <para>Receipt Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn Receipt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Receipt;
            }
        }

        /// <summary>
        /// <para>Receipt_Sum Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn Receipt_Sum
        {
            // Receipt_Sum returns a column distinct from Receipt; the two are separate
            // SourceColumn objects registered under different ViewSchema names.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Receipt_Sum;
            }
        }

        /// <summary>
        /// <para>Output Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn Output
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Output;
            }
        }

        /// <summary>
        /// <para>Output_Sum Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn Output_Sum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Output_Sum;
            }
        }

        /// <summary>
        /// <para>OpeningBalance Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn OpeningBalance
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _OpeningBalance;
            }
        }

        /// <summary>
        /// <para>OpeningBalance_Sum Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn OpeningBalance_Sum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _OpeningBalance_Sum;
            }
        }

        /// <summary>
        /// <para>ClosingBalance Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn ClosingBalance
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ClosingBalance;
            }
        }

        /// <summary>
        /// <para>ClosingBalance_Sum Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn ClosingBalance_Sum
        {
            // The last getter returns ClosingBalance_Sum, the final column registered by the
            // constructor.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ClosingBalance_Sum;
            }
        }
    }
}
