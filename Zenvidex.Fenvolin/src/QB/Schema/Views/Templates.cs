/*
 * Describes the Templates view to the query builder as nine typed columns. The constructor passes
 * the owning query and alias to ViewBase, then calls AddColumn once per column with a ViewSchema
 * name and a PropertyType, keeping each returned SourceColumn in a readonly field. The public
 * properties only hand back those stored objects, so every column exists as soon as construction
 * ends and callers use them to build queries. The Obsolete attribute on the constructor steers
 * callers to From.AddView<T>(alias) instead of calling it directly.
 */
using Zenvidex.Fenvolin.Data;
using System;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// <para>Represents a Templates view.</para>
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.Templates)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class Templates : ViewBase
    {
        /// <summary>
        /// Each field is assigned exactly once, in the constructor, and cannot be reassigned
        /// afterwards, so one Templates instance always exposes the same nine SourceColumn objects.
        /// </summary>
        private readonly SourceColumn _ID;
        private readonly SourceColumn _Name;
        private readonly SourceColumn _Comment;
        private readonly SourceColumn _UID;
        private readonly SourceColumn _Data;
        private readonly SourceColumn _FormID;
        private readonly SourceColumn _FormNotation;
        private readonly SourceColumn _ParameterFormType;
        private readonly SourceColumn _NewFormat;

        /// <summary>
        /// NoInlining stops the JIT from inlining this constructor into its callers, and because of
        /// the Obsolete attribute any direct call compiles with a warning that names
        /// From.AddView&lt;T&gt;(alias) as the route to use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public Templates(SelectQueryBase owner, String alias)
            : base(owner, alias)
        {
            // Column types follow the declared PropertyType: ID and FormID are Identifier, Data is
            // Binary, NewFormat is Integer and the remaining five are Text.
            _ID = AddColumn(ViewSchema.ID, PropertyType.Identifier);
            _Name = AddColumn(ViewSchema.Name, PropertyType.Text);
            _Comment = AddColumn(ViewSchema.Comment, PropertyType.Text);
            _UID = AddColumn(ViewSchema.UID, PropertyType.Text);
            // Data is the only Binary column, so it holds raw bytes rather than text.
            _Data = AddColumn(ViewSchema.Data, PropertyType.Binary);
            _FormID = AddColumn(ViewSchema.FormID, PropertyType.Identifier);
            _FormNotation = AddColumn(ViewSchema.FormNotation, PropertyType.Text);
            _ParameterFormType = AddColumn(ViewSchema.ParameterFormType, PropertyType.Text);
            _NewFormat = AddColumn(ViewSchema.NewFormat, PropertyType.Integer);
        }

        /// <summary>
        /// <para>ID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn ID
        {
            // Every getter in this class carries NoInlining and only returns the field filled in
            // by the constructor, doing no lookup or computation.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The field is readonly, so repeated reads of ID return the same SourceColumn
                // instance.
                return _ID;
            }
        }

        /// <summary>
        /// <para>Name Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Name;
            }
        }

        /// <summary>
        /// <para>Comment Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn Comment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Comment;
            }
        }

        /// <summary>
        /// <para>UID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn UID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _UID;
            }
        }

        /// <summary>
        /// <para>Data Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn Data
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Data;
            }
        }

        /// <summary>
        /// <para>FormID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn FormID
        {
            // FormID is declared Identifier, the same PropertyType as ID, while FormNotation
            // beside it is Text.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _FormID;
            }
        }

        /// <summary>
        /// <para>FormNotation Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn FormNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _FormNotation;
            }
        }

        /// <summary>
        /// <para>ParameterFormType Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn ParameterFormType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ParameterFormType;
            }
        }

        /// <summary>
        /// <para>NewFormat Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn NewFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _NewFormat;
            }
        }

    }
}
