/*
 * Describes a four-column query-builder table that holds a code and a comment against an object
 * identifier. The base call takes the owner and alias, AddColumn registers each column with its
 * type, and the readonly fields keep the results for the properties to return.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB.Schema.General {
    [ComVisible(false)]
    public sealed class BarCodes : TableBase {
        private readonly SourceColumn id;
        private readonly SourceColumn objectId;
        private readonly SourceColumn code;
        private readonly SourceColumn comment;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BarCodes(SelectQueryBase owner, String alias)
            : base(owner, alias) {
            
            id = AddColumn("ID", PropertyType.Identifier);
            // ObjectID is a plain Identifier column, and nothing in this class ties it to a
            // particular table.
            objectId = AddColumn("ObjectID", PropertyType.Identifier);
            // Code is registered as Text, not Integer, so its values are described to the query
            // builder as strings.
            code = AddColumn("Code", PropertyType.Text);
            comment = AddColumn("Comment", PropertyType.Text);
        }
        
        public SourceColumn ID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return id;   
            }
        }

        public SourceColumn ObjectID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return objectId;   
            }
        }

        public SourceColumn Code {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return code;   
            }
        }

        public SourceColumn Comment {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return comment;   
            }
        }
    }
}
