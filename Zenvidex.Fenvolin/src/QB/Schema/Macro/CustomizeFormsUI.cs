/*
 * Describes a query-builder table of eight columns that ties a form type to a macro, with
 * placement and menu settings. As in the other tables, the constructor forwards the owner and
 * alias to TableBase and stores each AddColumn result in a readonly field, which the matching
 * property returns unchanged. The column types mix Identifier, Text and Boolean, and this is the
 * only table here that uses GUID.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB.Schema.Macro {
    [ComVisible(false)]
    public sealed class CustomizeFormsUI : TableBase {
        private readonly SourceColumn id;
        private readonly SourceColumn formType;
        private readonly SourceColumn macroId;
        private readonly SourceColumn beforeGuid;
        private readonly SourceColumn beginGroup;
        private readonly SourceColumn isMenu;
        private readonly SourceColumn menuCaption;
        private readonly SourceColumn menuIconId;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomizeFormsUI(SelectQueryBase owner, String alias)
            : base(owner, alias) {
            
            id = AddColumn("ID", PropertyType.Identifier);
            // FormType is registered as Text, the same type as FormTypeNameUI.Name, while
            // FormTypeNameUI.ID is an Identifier.
            formType = AddColumn("FormType", PropertyType.Text);
            macroId = AddColumn("MacroID", PropertyType.Identifier);
            // BeforeGuid is registered with PropertyType.GUID rather than Identifier, so changing
            // its type here changes what the query builder is told about this column.
            beforeGuid = AddColumn("BeforeGuid", PropertyType.GUID);
            beginGroup = AddColumn("BeginGroup", PropertyType.Boolean);
            // BeginGroup and IsMenu are separate Boolean columns. MenuCaption and MenuIconID below
            // are registered whatever IsMenu holds, because every column is added unconditionally.
            isMenu = AddColumn("IsMenu", PropertyType.Boolean);
            menuCaption = AddColumn("MenuCaption", PropertyType.Text);
            menuIconId = AddColumn("MenuIconID", PropertyType.Identifier);
        }
        
        public SourceColumn ID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return id;   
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

        public SourceColumn BeforeGuid {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return beforeGuid;   
            }
        }

        public SourceColumn BeginGroup {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return beginGroup;   
            }
        }

        public SourceColumn IsMenu {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return isMenu;   
            }
        }

        public SourceColumn MenuCaption {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return menuCaption;   
            }
        }

        public SourceColumn MenuIconID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return menuIconId;   
            }
        }
    }
}
