/*
 * Describes a four-column folder table for the query builder. The constructor hands the owning
 * query and alias to TableBase, then registers each column through AddColumn with its name and
 * PropertyType. It keeps each returned SourceColumn in a readonly field, and the properties return
 * those fields unchanged. Because the columns are created only during construction, every accessor
 * returns the same object for the life of the instance.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB.Schema.Messaging {
    [ComVisible(false)]
    public sealed class Folders : TableBase {
        private readonly SourceColumn id;
        private readonly SourceColumn name;
        private readonly SourceColumn isSystem;
        private readonly SourceColumn folderType;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Folders(SelectQueryBase owner, String alias)
            : base(owner, alias) {
            
            // Each AddColumn result is stored once here, and since the fields are readonly,
            // nothing outside the constructor can replace them.
            id = AddColumn("ID", PropertyType.Identifier);
            name = AddColumn("Name", PropertyType.Text);
            isSystem = AddColumn("IsSystem", PropertyType.Boolean);
            folderType = AddColumn("FolderType", PropertyType.Text);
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

        public SourceColumn IsSystem {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return isSystem;   
            }
        }

        public SourceColumn FolderType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return folderType;   
            }
        }
    }
}
