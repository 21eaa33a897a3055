/*
 * Defines two query-builder tables for security data. ACL rows pair an object with a principal, a
 * LongInt mask and two Boolean flags, and Applications rows hold an identifier and a Text name. As
 * with the stock tables, each constructor passes the owner and alias to TableBase, registers its
 * columns through AddColumn using StringTable keys and types, and keeps them in readonly fields.
 * Read-only properties then return those same SourceColumn instances for use in queries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Security
{
    /// <summary>
    /// ACL Access Control List
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class ACL: TableBase 
    {
        /// <summary>
        /// These are assigned once in the constructor, so each property always returns the same
        /// column object for this table instance.
        /// </summary>
        private readonly SourceColumn idColumn;
        private readonly SourceColumn objectIdColumn;
        private readonly SourceColumn principalIdColumn;
        private readonly SourceColumn maskColumn;
        private readonly SourceColumn isActualColumn;
        private readonly SourceColumn allowViewColumn;
        
        public ACL(SelectQueryBase owner, string alias): base(owner, alias)
        {
            this.idColumn = this.AddColumn(StringTable.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // ID and ObjectID use keys 31818 and 33236, the same keys as LinkedStockDocuments, so
            // the column names match between the two tables.
            this.objectIdColumn = this.AddColumn(StringTable.Get(33236), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.principalIdColumn = this.AddColumn(StringTable.Get(39832), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Mask is the only LongInt column in these schemas. What its bits mean is not defined
            // in this class.
            this.maskColumn = this.AddColumn(StringTable.Get(40620), Zenvidex.Fenvolin.Data.PropertyType.LongInt);
            // IsActual and AllowView are independent Boolean columns. A query that needs only
            // current entries that allow viewing must filter on both itself.
            this.isActualColumn = this.AddColumn(StringTable.Get(42920), Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            this.allowViewColumn = this.AddColumn(StringTable.Get(42940), Zenvidex.Fenvolin.Data.PropertyType.Boolean);
        }
        
        public SourceColumn ID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.idColumn;
            }
        }
        
        public SourceColumn ObjectID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.objectIdColumn;
            }
        }
        
        public SourceColumn PrincipalID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.principalIdColumn;
            }
        }
        
        public SourceColumn Mask 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.maskColumn;
            }
        }
        
        public SourceColumn IsActual 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.isActualColumn;
            }
        }
        
        public SourceColumn AllowView 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.allowViewColumn;
            }
        }
    }

    /// <summary>
    /// Applications Security
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class Applications: TableBase 
    {
        private readonly SourceColumn idColumn;
        private readonly SourceColumn nameColumn;
        
        /// <summary>
        /// Applications has only an identifier and a Text Name. The Name key, 34760, is used by no
        /// other table here.
        /// </summary>
        public Applications(SelectQueryBase owner, string alias): base(owner, alias)
        {
            this.idColumn = this.AddColumn(StringTable.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.nameColumn = this.AddColumn(StringTable.Get(34760), Zenvidex.Fenvolin.Data.PropertyType.Text);
        }
        
        public SourceColumn ID 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.idColumn;
            }
        }
        
        public SourceColumn Name 
        { 
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get 
            {
                return this.nameColumn;
            }
        }
    }
}
