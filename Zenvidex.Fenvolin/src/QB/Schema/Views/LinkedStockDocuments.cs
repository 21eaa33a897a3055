/*
 * Defines a query-builder view of links between stock documents. Each row carries the link's own
 * key and its link type, and for both the owner and the linked object it carries an identifier, a
 * type name, a notation and a name. Callers create it through the query's From.AddView<T>(alias).
 * The constructor then registers eleven typed columns with the base view, and the getters return
 * those same SourceColumn handles so a query can select, join or filter on them.
 */
using System;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// Sealed view tied to its view identifier through ViewId. Each instance belongs to the query
    /// passed in as owner and is reached under the alias it was created with.
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.LinkedStockDocuments)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class LinkedStockDocuments : ViewBase
    {
        
        /// <summary>
        /// Each column handle is readonly and assigned once in the constructor, so an instance
        /// keeps the same eleven columns for its whole life.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn linkTypeId;
        private readonly SourceColumn ownerId;
        private readonly SourceColumn objectId;
        private readonly SourceColumn linkTypeNotation;
        private readonly SourceColumn ownerTypeName;
        private readonly SourceColumn ownerNotation;
        private readonly SourceColumn ownerName;
        private readonly SourceColumn objectTypeName;
        private readonly SourceColumn objectNotation;
        private readonly SourceColumn objectName;
        
        /// <summary>
        /// Marked obsolete so that callers go through From.AddView&lt;T&gt;(alias), which supplies
        /// owner and alias. A direct call still compiles, but only with an obsolete warning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete("Don\'t use it directly, replace with *.From.AddView<T>(alias)")]
        public LinkedStockDocuments(SelectQueryBase owner, string alias) : 
                base(owner, alias)
        {
            // Runs before the first StringResources.Get call, so every column name below is looked
            // up after it. Keep it as the first statement of the constructor.
            Protection.Bootstrap.Initialize();
            // AddColumn takes a column name from the string resources and a PropertyType, and
            // returns the SourceColumn stored in the field. Here the four keys (ID, link type,
            // owner, object) are Identifier and the rest are Text.
            id = AddColumn(Protection.StringResources.Get(31818), Data.PropertyType.Identifier);
            linkTypeId = AddColumn(Protection.StringResources.Get(31896), Data.PropertyType.Identifier);
            ownerId = AddColumn(Protection.StringResources.Get(33268), Data.PropertyType.Identifier);
            objectId = AddColumn(Protection.StringResources.Get(33236), Data.PropertyType.Identifier);
            // The owner and object sides get matching text columns for type name, notation and
            // name. Both ends of a link can therefore be shown or filtered in the same way.
            linkTypeNotation = AddColumn(Protection.StringResources.Get(31920), Data.PropertyType.Text);
            ownerTypeName = AddColumn(Protection.StringResources.Get(38184), Data.PropertyType.Text);
            ownerNotation = AddColumn(Protection.StringResources.Get(38214), Data.PropertyType.Text);
            ownerName = AddColumn(Protection.StringResources.Get(38244), Data.PropertyType.Text);
            objectTypeName = AddColumn(Protection.StringResources.Get(35914), Data.PropertyType.Text);
            objectNotation = AddColumn(Protection.StringResources.Get(36008), Data.PropertyType.Text);
            objectName = AddColumn(Protection.StringResources.Get(35984), Data.PropertyType.Text);
        }
        
        /// <summary>
        /// Every getter in this view only returns the handle stored by the constructor, so repeated
        /// calls give the same column for select lists and conditions.
        /// </summary>
        public SourceColumn ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => id;
        }
        
        public SourceColumn LinkTypeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => linkTypeId;
        }
        
        public SourceColumn OwnerID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => ownerId;
        }
        
        public SourceColumn ObjectID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => objectId;
        }
        
        public SourceColumn LinkTypeNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => linkTypeNotation;
        }
        
        public SourceColumn OwnerTypeName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => ownerTypeName;
        }
        
        public SourceColumn OwnerNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => ownerNotation;
        }
        
        public SourceColumn OwnerName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => ownerName;
        }
        
        public SourceColumn ObjectTypeName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => objectTypeName;
        }
        
        public SourceColumn ObjectNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => objectNotation;
        }
        
        public SourceColumn ObjectName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => objectName;
        }
    }
}
