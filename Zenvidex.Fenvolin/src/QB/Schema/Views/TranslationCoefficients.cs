/*
 * Describes the TranslationCoefficients view to the query builder as nine typed columns. The
 * constructor gives the owning query and alias to ViewBase, then registers each column through
 * AddColumn with its ViewSchema name and PropertyType and stores the returned SourceColumn in a
 * readonly field. Measures appear as two mirrored triples, source and target, each made of an
 * Identifier, a Text name and a Text notation, with one Float coefficient beside them. The getters
 * only return the stored columns, and the Obsolete constructor points callers to
 * From.AddView<T>(alias).
 */
using Zenvidex.Fenvolin.Data;
using System;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// <para>Represents a TranslationCoefficients view.</para>
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.TranslationCoefficients)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class TranslationCoefficients : ViewBase
    {
        /// <summary>
        /// Set once in the constructor and never reassigned, so these fields stay fixed for the
        /// life of the view instance.
        /// </summary>
        private readonly SourceColumn _ID;
        private readonly SourceColumn _ObjectID;
        private readonly SourceColumn _SourceMeasureID;
        private readonly SourceColumn _SourceMeasureName;
        private readonly SourceColumn _SourceMeasureNotation;
        private readonly SourceColumn _TargetMeasureID;
        private readonly SourceColumn _TargetMeasureName;
        private readonly SourceColumn _TargetMeasureNotation;
        private readonly SourceColumn _Coefficient;

        /// <summary>
        /// NoInlining keeps the JIT from inlining the constructor; Obsolete makes direct calls
        /// compile with a warning naming From.AddView&lt;T&gt;(alias).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public TranslationCoefficients(SelectQueryBase owner, String alias)
            : base(owner, alias)
        {
            // ID and ObjectID are both Identifier columns, registered before the measure columns.
            _ID = AddColumn(ViewSchema.ID, PropertyType.Identifier);
            _ObjectID = AddColumn(ViewSchema.ObjectID, PropertyType.Identifier);
            // The three source-measure columns are registered in the same order as the three
            // target-measure columns that follow: identifier, name, notation.
            _SourceMeasureID = AddColumn(ViewSchema.SourceMeasureID, PropertyType.Identifier);
            _SourceMeasureName = AddColumn(ViewSchema.SourceMeasureName, PropertyType.Text);
            _SourceMeasureNotation = AddColumn(ViewSchema.SourceMeasureNotation, PropertyType.Text);
            // TargetMeasureID mirrors SourceMeasureID as an Identifier column, so both sides carry
            // the same PropertyType when compared or joined.
            _TargetMeasureID = AddColumn(ViewSchema.TargetMeasureID, PropertyType.Identifier);
            _TargetMeasureName = AddColumn(ViewSchema.TargetMeasureName, PropertyType.Text);
            _TargetMeasureNotation = AddColumn(ViewSchema.TargetMeasureNotation, PropertyType.Text);
            // Coefficient is the only Float column in the view; every other column is Identifier
            // or Text.
            _Coefficient = AddColumn(ViewSchema.Coefficient, PropertyType.Float);
        }

        /// <summary>
        /// <para>ID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn ID
        {
            // Each getter here is marked NoInlining and only returns the readonly field, so it
            // performs no lookup and always yields the same object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ID;
            }
        }

        /// <summary>
        /// <para>ObjectID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn ObjectID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ObjectID;
            }
        }

        /// <summary>
        /// <para>SourceMeasureID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn SourceMeasureID
        {
            // SourceMeasureID returns the Identifier column, while SourceMeasureName and
            // SourceMeasureNotation below return the Text columns for the same side.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _SourceMeasureID;
            }
        }

        /// <summary>
        /// <para>SourceMeasureName Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn SourceMeasureName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _SourceMeasureName;
            }
        }

        /// <summary>
        /// <para>SourceMeasureNotation Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn SourceMeasureNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _SourceMeasureNotation;
            }
        }

        /// <summary>
        /// <para>TargetMeasureID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn TargetMeasureID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TargetMeasureID;
            }
        }

        /// <summary>
        /// <para>TargetMeasureName Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn TargetMeasureName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TargetMeasureName;
            }
        }

        /// <summary>
        /// <para>TargetMeasureNotation Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn TargetMeasureNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _TargetMeasureNotation;
            }
        }

        /// <summary>
        /// <para>Coefficient Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn Coefficient
        {
            // Returns the single Float column; conditions on it should use floating-point values.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Coefficient;
            }
        }

    }
}
