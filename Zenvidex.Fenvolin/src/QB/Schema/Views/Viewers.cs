/*
 * Describes the Viewers view to the query builder as eleven typed columns. The constructor passes
 * the owning query and alias to ViewBase, then calls AddColumn with each ViewSchema name and its
 * PropertyType, storing the returned SourceColumn in a readonly field. Eight columns are Text, ID
 * is Identifier, UseInitProperties is Boolean and Example is Binary. The getters only return those
 * stored objects, so the set of columns is fixed once construction ends. The Obsolete constructor
 * directs callers to From.AddView<T>(alias).
 */
using Zenvidex.Fenvolin.Data;
using System;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// <para>Represents a Viewers view.</para>
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.Viewers)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class Viewers : ViewBase
    {
        /// <summary>
        /// Fields are assigned once in the constructor and never replaced, so a Viewers instance
        /// always exposes the same eleven SourceColumn objects.
        /// </summary>
        private readonly SourceColumn _Init;
        private readonly SourceColumn _CheckCall;
        private readonly SourceColumn _CloseCall;
        private readonly SourceColumn _OpenCall;
        private readonly SourceColumn _ClassId;
        private readonly SourceColumn _ProgId;
        private readonly SourceColumn _Name;
        /// <summary>
        /// ID is declared and registered eighth, after Name, rather than first.
        /// </summary>
        private readonly SourceColumn _ID;
        private readonly SourceColumn _ExampleFileName;
        private readonly SourceColumn _UseInitProperties;
        private readonly SourceColumn _Example;

        /// <summary>
        /// NoInlining keeps the JIT from inlining the constructor, and the Obsolete attribute makes
        /// any direct call compile with a warning naming From.AddView&lt;T&gt;(alias).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public Viewers(SelectQueryBase owner, String alias)
            : base(owner, alias)
        {
            // Init and the three call columns after it, CheckCall, CloseCall and OpenCall, are all
            // declared Text.
            _Init = AddColumn(ViewSchema.Init, PropertyType.Text);
            _CheckCall = AddColumn(ViewSchema.CheckCall, PropertyType.Text);
            _CloseCall = AddColumn(ViewSchema.CloseCall, PropertyType.Text);
            _OpenCall = AddColumn(ViewSchema.OpenCall, PropertyType.Text);
            // ClassId and ProgId are Text columns, not Identifier ones, so they compare as
            // strings.
            _ClassId = AddColumn(ViewSchema.ClassId, PropertyType.Text);
            _ProgId = AddColumn(ViewSchema.ProgId, PropertyType.Text);
            _Name = AddColumn(ViewSchema.Name, PropertyType.Text);
            // ID is the only Identifier column in this view.
            _ID = AddColumn(ViewSchema.ID, PropertyType.Identifier);
            _ExampleFileName = AddColumn(ViewSchema.ExampleFileName, PropertyType.Text);
            // UseInitProperties is the only Boolean column, so conditions on it take true or
            // false.
            _UseInitProperties = AddColumn(ViewSchema.UseInitProperties, PropertyType.Boolean);
            // Example is the only Binary column; ExampleFileName, registered two columns earlier,
            // is Text.
            _Example = AddColumn(ViewSchema.Example, PropertyType.Binary);
        }

        /// <summary>
        /// <para>Init Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn Init
        {
            // Every getter in this class carries NoInlining and only returns its readonly field,
            // doing no lookup, so repeated reads yield the same object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Init;
            }
        }

        /// <summary>
        /// <para>CheckCall Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn CheckCall
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _CheckCall;
            }
        }

        /// <summary>
        /// <para>CloseCall Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn CloseCall
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _CloseCall;
            }
        }

        /// <summary>
        /// <para>OpenCall Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn OpenCall
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _OpenCall;
            }
        }

        /// <summary>
        /// <para>ClassId Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn ClassId
        {
            // Returns the ClassId column, typed Text by the constructor.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ClassId;
            }
        }

        /// <summary>
        /// <para>ProgId Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn ProgId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ProgId;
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
        /// <para>ID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ID;
            }
        }

        /// <summary>
        /// <para>ExampleFileName Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn ExampleFileName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ExampleFileName;
            }
        }

        /// <summary>
        /// <para>UseInitProperties Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn UseInitProperties
        {
            // Returns the Boolean column; it is the only getter here whose column is not Text,
            // Identifier or Binary.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _UseInitProperties;
            }
        }

        /// <summary>
        /// <para>Example Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn Example
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Binary Example column, the last one registered by the constructor.
                return _Example;
            }
        }

    }
}
