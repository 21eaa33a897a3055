/*
 * Defines the units-of-measure view: an identifier, a notation and a name. The constructor
 * initialises the resource lookup and then registers the three columns, and the getters return
 * them for selecting and filtering.
 */
using System;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    [ViewId(Zenvidex.Fenvolin.QB.Views.Measures)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class Measures : ViewBase
    {
        
        private readonly SourceColumn id;
        private readonly SourceColumn notation;
        private readonly SourceColumn name;
        
        /// <summary>
        /// Obsolete so that callers create the view through From.AddView&lt;T&gt;(alias).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete("Don\'t use it directly, replace with *.From.AddView<T>(alias)")]
        public Measures(SelectQueryBase owner, string alias) : 
                base(owner, alias)
        {
            // Runs before the column names are looked up.
            Protection.Bootstrap.Initialize();
            id = AddColumn(Protection.StringResources.Get(31818), Data.PropertyType.Identifier);
            // Notation (34848) and Name (34760) reuse the same keys as in LinkTypes and Macros, so
            // these columns share names across views.
            notation = AddColumn(Protection.StringResources.Get(34848), Data.PropertyType.Text);
            name = AddColumn(Protection.StringResources.Get(34760), Data.PropertyType.Text);
        }
        
        /// <summary>
        /// Each getter returns the stored column handle.
        /// </summary>
        public SourceColumn ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => id;
        }
        
        public SourceColumn Notation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => notation;
        }
        
        public SourceColumn Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => name;
        }
    }
}
