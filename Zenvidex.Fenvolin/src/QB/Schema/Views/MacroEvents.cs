/*
 * Exposes macro event bindings as a view. Each row has its own key, an integer event type, the
 * macro it calls (by identifier, plus that macro's name and method name), a form name and an
 * integer priority. The constructor registers the seven columns through AddColumn after
 * initialising the resource lookup. The getters return the handles to queries.
 */
using System;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    [ViewId(Zenvidex.Fenvolin.QB.Views.MacroEvents)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class MacroEvents : ViewBase
    {
        
        /// <summary>
        /// Readonly handles, assigned once in the constructor.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn eventType;
        private readonly SourceColumn macroId;
        private readonly SourceColumn methodName;
        private readonly SourceColumn macroName;
        private readonly SourceColumn formName;
        private readonly SourceColumn priority;
        
        /// <summary>
        /// Meant to be reached through From.AddView&lt;T&gt;(alias). A direct call draws an
        /// obsolete warning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete("Don\'t use it directly, replace with *.From.AddView<T>(alias)")]
        public MacroEvents(SelectQueryBase owner, string alias) : 
                base(owner, alias)
        {
            // Keep this ahead of the StringResources lookups below.
            Protection.Bootstrap.Initialize();
            id = AddColumn(Protection.StringResources.Get(31818), Data.PropertyType.Identifier);
            // EventType and Priority are Integer columns, so queries can sort and compare them
            // numerically.
            eventType = AddColumn(Protection.StringResources.Get(38446), Data.PropertyType.Integer);
            // MacroID is an Identifier column. MethodName uses key 35712, the same key as
            // Macros.MethodName, so both views expose that column under one name.
            macroId = AddColumn(Protection.StringResources.Get(35656), Data.PropertyType.Identifier);
            methodName = AddColumn(Protection.StringResources.Get(35712), Data.PropertyType.Text);
            macroName = AddColumn(Protection.StringResources.Get(35690), Data.PropertyType.Text);
            formName = AddColumn(Protection.StringResources.Get(38468), Data.PropertyType.Text);
            priority = AddColumn(Protection.StringResources.Get(38488), Data.PropertyType.Integer);
        }
        
        /// <summary>
        /// Each getter returns the column stored by the constructor.
        /// </summary>
        public SourceColumn ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => id;
        }

        public SourceColumn EventType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => eventType;
        }
        
        public SourceColumn MacroID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => macroId;
        }
        
        public SourceColumn MethodName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => methodName;
        }
        
        public SourceColumn MacroName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => macroName;
        }
        
        public SourceColumn FormName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => formName;
        }
        
        public SourceColumn Priority
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => priority;
        }
    }
}
