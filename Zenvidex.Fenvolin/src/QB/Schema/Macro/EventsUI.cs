/*
 * Describes a five-column query-builder table that links an event type and a form type to a macro,
 * with a priority. The base constructor receives the owner and alias first. Then each AddColumn
 * call registers one column, and its result is kept in a readonly field that a property exposes.
 * The columns therefore exist as soon as construction ends, and the properties never create or
 * change them.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB.Schema.Macro {
    [ComVisible(false)]
    public sealed class EventsUI : TableBase {
        private readonly SourceColumn id;
        private readonly SourceColumn eventType;
        private readonly SourceColumn formType;
        private readonly SourceColumn macroId;
        private readonly SourceColumn priority;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EventsUI(SelectQueryBase owner, String alias)
            : base(owner, alias) {
            
            id = AddColumn("ID", PropertyType.Identifier);
            // EventType is registered as Integer, unlike the Text FormType next to it.
            eventType = AddColumn("EventType", PropertyType.Integer);
            formType = AddColumn("FormType", PropertyType.Text);
            macroId = AddColumn("MacroID", PropertyType.Identifier);
            // Priority here is Integer, while Messages registers a column of the same name as
            // Text.
            priority = AddColumn("Priority", PropertyType.Integer);
        }
        
        public SourceColumn ID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return id;   
            }
        }

        public SourceColumn EventType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return eventType;   
            }
        }

        public SourceColumn FormType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return formType;   
            }
        }

        public SourceColumn MacroID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return macroId;   
            }
        }

        public SourceColumn Priority {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return priority;   
            }
        }
    }
}
