/*
 * Presents macros as a query-builder view. The columns are a key, a name, a comment, an integer
 * shortcut, an icon identifier, a notation, an integer image index, a text parameter, a text UID
 * and a method name. The constructor initialises the resource lookup first and then registers the
 * ten columns in order. The getters return the same handles for use in queries.
 */
using System;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// Sealed view bound to its identifier through ViewId. It is owned by the query passed to the
    /// constructor.
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.Macros)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class Macros : ViewBase
    {
        
        /// <summary>
        /// Column handles are readonly and set only in the constructor.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn name;
        private readonly SourceColumn comment;
        private readonly SourceColumn shortcut;
        private readonly SourceColumn iconId;
        private readonly SourceColumn notation;
        private readonly SourceColumn imageIndex;
        private readonly SourceColumn parameter;
        private readonly SourceColumn uid;
        private readonly SourceColumn methodName;
        
        /// <summary>
        /// Obsolete to steer callers to From.AddView&lt;T&gt;(alias), which provides owner and
        /// alias.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete("Don\'t use it directly, replace with *.From.AddView<T>(alias)")]
        public Macros(SelectQueryBase owner, string alias) : 
                base(owner, alias)
        {
            // Must run before the resource lookups that name the columns.
            Protection.Bootstrap.Initialize();
            id = AddColumn(Protection.StringResources.Get(31818), Data.PropertyType.Identifier);
            // Name uses key 34760, which Measures also uses for its Name. Comment uses key 31842,
            // shared with LinkTypes.Comment.
            name = AddColumn(Protection.StringResources.Get(34760), Data.PropertyType.Text);
            comment = AddColumn(Protection.StringResources.Get(31842), Data.PropertyType.Text);
            // Shortcut is stored as an Integer. IconID is an Identifier, so it is compared as a
            // key rather than as a number.
            shortcut = AddColumn(Protection.StringResources.Get(35736), Data.PropertyType.Integer);
            iconId = AddColumn(Protection.StringResources.Get(35756), Data.PropertyType.Identifier);
            notation = AddColumn(Protection.StringResources.Get(34848), Data.PropertyType.Text);
            // ImageIndex is an Integer, and Notation shares key 34848 with LinkTypes and Measures.
            imageIndex = AddColumn(Protection.StringResources.Get(35582), Data.PropertyType.Integer);
            parameter = AddColumn(Protection.StringResources.Get(38508), Data.PropertyType.Text);
            // UID is Text here too, matching LinkTypes.UID under the same key 34800.
            uid = AddColumn(Protection.StringResources.Get(34800), Data.PropertyType.Text);
            methodName = AddColumn(Protection.StringResources.Get(35712), Data.PropertyType.Text);
        }
        
        /// <summary>
        /// The getters only return the handles stored by the constructor.
        /// </summary>
        public SourceColumn ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => id;
        }
        
        public SourceColumn Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => name;
        }

        public SourceColumn Comment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => comment;
        }

        public SourceColumn Shortcut
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => shortcut;
        }
        
        public SourceColumn IconID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => iconId;
        }
        
        public SourceColumn Notation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => notation;
        }
        
        public SourceColumn ImageIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => imageIndex;
        }
        
        public SourceColumn Parameter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => parameter;
        }
        
        public SourceColumn UID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => uid;
        }
        
        public SourceColumn MethodName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => methodName;
        }
    }
}
