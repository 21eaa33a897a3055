/*
 * Describes a two-column query-builder table, an Identifier ID and a Text Name, registered through
 * AddColumn after the owner and alias reach TableBase and returned by read-only properties.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB.Schema.Macro {
    [ComVisible(false)]
    public sealed class FormTypeNameUI : TableBase {
        private readonly SourceColumn id;
        private readonly SourceColumn name;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormTypeNameUI(SelectQueryBase owner, String alias)
            : base(owner, alias) {
            
            // Both fields are readonly, so these AddColumn results are the only column objects
            // this instance ever returns.
            id = AddColumn("ID", PropertyType.Identifier);
            name = AddColumn("Name", PropertyType.Text);
        }
        
        public SourceColumn ID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return id;   
            }
        }

        public SourceColumn Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return name;   
            }
        }
    }
}
