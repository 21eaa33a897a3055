/*
 * Describes a nine-column query-builder table of macros. The constructor calls the TableBase
 * constructor with the owner and alias, then registers each column through AddColumn and stores
 * the resulting SourceColumn in a readonly field. Each property just returns its field, so a query
 * that refers to Macros.Name twice gets one and the same column object. The MacroID columns of the
 * other tables share the Identifier type with ID here.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB.Schema.Macro {
    [ComVisible(false)]
    public sealed class Macros : TableBase {
        private readonly SourceColumn id;
        private readonly SourceColumn name;
        private readonly SourceColumn methodName;
        private readonly SourceColumn shortcut;
        private readonly SourceColumn comment;
        private readonly SourceColumn iconId;
        private readonly SourceColumn notation;
        private readonly SourceColumn parameter;
        private readonly SourceColumn uid;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Macros(SelectQueryBase owner, String alias)
            : base(owner, alias) {
            
            id = AddColumn("ID", PropertyType.Identifier);
            name = AddColumn("Name", PropertyType.Text);
            methodName = AddColumn("MethodName", PropertyType.Text);
            // Shortcut is the only Integer column of this table; the rest are Identifier or Text.
            shortcut = AddColumn("Shortcut", PropertyType.Integer);
            comment = AddColumn("Comment", PropertyType.Text);
            // IconID is an Identifier, like CustomizeFormsUI.MenuIconID, not Text.
            iconId = AddColumn("IconID", PropertyType.Identifier);
            notation = AddColumn("Notation", PropertyType.Text);
            // Notation and Parameter are plain Text columns registered like any other, and nothing
            // here restricts their content.
            parameter = AddColumn("Parameter", PropertyType.Text);
            // UID is Text, as in Messages, while ID is an Identifier; the two are separate
            // columns.
            uid = AddColumn("UID", PropertyType.Text);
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

        public SourceColumn MethodName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return methodName;   
            }
        }

        public SourceColumn Shortcut {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return shortcut;   
            }
        }

        public SourceColumn Comment {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return comment;   
            }
        }

        public SourceColumn IconID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return iconId;   
            }
        }

        public SourceColumn Notation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return notation;   
            }
        }

        public SourceColumn Parameter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return parameter;   
            }
        }

        public SourceColumn UID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return uid;   
            }
        }
    }
}
