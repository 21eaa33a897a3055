/*
 * Describes link types as a query-builder view with these columns: a key, a notation and a
 * comment, two boolean flags, the default object type and default folder (each as an identifier
 * plus a name), and a text UID. Creating the view through From.AddView<T>(alias) registers the ten
 * columns in the constructor. The read-only properties hand them back for selecting and filtering.
 */
using System;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// Sealed view bound to its identifier through ViewId. It lives inside the query given as
    /// owner, under its alias.
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.LinkTypes)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class LinkTypes : ViewBase
    {
        
        /// <summary>
        /// The handles are readonly and set only by the constructor.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn notation;
        private readonly SourceColumn comment;
        private readonly SourceColumn isSystem;
        private readonly SourceColumn isUnique;
        private readonly SourceColumn defaultObjectTypeId;
        private readonly SourceColumn defaultObjectTypeName;
        private readonly SourceColumn defaultFolderId;
        private readonly SourceColumn defaultFolderName;
        private readonly SourceColumn uid;
        
        /// <summary>
        /// Obsolete marks this as the path behind From.AddView&lt;T&gt;(alias). Calling it directly
        /// gives a warning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete("Don\'t use it directly, replace with *.From.AddView<T>(alias)")]
        public LinkTypes(SelectQueryBase owner, string alias) : 
                base(owner, alias)
        {
            // Must come before the resource lookups that name the columns.
            Protection.Bootstrap.Initialize();
            // Resource key 31818 names the ID column in every view here, so all ID columns share
            // one name.
            id = AddColumn(Protection.StringResources.Get(31818), Data.PropertyType.Identifier);
            notation = AddColumn(Protection.StringResources.Get(34848), Data.PropertyType.Text);
            comment = AddColumn(Protection.StringResources.Get(31842), Data.PropertyType.Text);
            // IsSystem and IsUnique are Boolean columns, so conditions on them compare true/false
            // values.
            isSystem = AddColumn(Protection.StringResources.Get(36876), Data.PropertyType.Boolean);
            isUnique = AddColumn(Protection.StringResources.Get(38266), Data.PropertyType.Boolean);
            // The default object type and default folder each come as a pair: an Identifier column
            // for the key and a Text column for the display name.
            defaultObjectTypeId = AddColumn(Protection.StringResources.Get(38286), Data.PropertyType.Identifier);
            defaultObjectTypeName = AddColumn(Protection.StringResources.Get(38328), Data.PropertyType.Text);
            defaultFolderId = AddColumn(Protection.StringResources.Get(38374), Data.PropertyType.Identifier);
            defaultFolderName = AddColumn(Protection.StringResources.Get(38408), Data.PropertyType.Text);
            // UID is registered as Text, not Identifier, so conditions on it compare strings.
            // Macros declares its UID the same way, with the same key 34800.
            uid = AddColumn(Protection.StringResources.Get(34800), Data.PropertyType.Text);
        }
        
        /// <summary>
        /// The getters below only return the stored handles.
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
        
        public SourceColumn Comment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => comment;
        }
        
        public SourceColumn IsSystem
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => isSystem;
        }
        
        public SourceColumn IsUnique
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => isUnique;
        }
        
        public SourceColumn DefaultObjectTypeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => defaultObjectTypeId;
        }
        
        public SourceColumn DefaultObjectTypeName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => defaultObjectTypeName;
        }
        
        public SourceColumn DefaultFolderID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => defaultFolderId;
        }
        
        public SourceColumn DefaultFolderName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => defaultFolderName;
        }
        
        public SourceColumn UID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => uid;
        }
    }
}
