/*
 * Base for tables that come from a table-valued parameter: the table's SQL name is the parameter
 * name given at construction, not a stored object name. Cloning rebuilds the table through
 * reflection on its concrete type. Each descendant must therefore keep a constructor that takes
 * the owner query, the parameter name and the alias, in that order.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// Represents the base class for TableType tables. Use it to define any table type.
    /// Each base class for the TableType table contains this class as ancestor.
    /// </summary>
    public abstract class TableTypeBase : TableBase, ICloneableInternal
    {
        readonly string _parameterName;

        /// <summary>
        /// Called by the constructors of the descendants.
        /// Initializes all fiedls of this instance with specified values.
        /// </summary>
        /// <param name="owner">Owner table that owns this table.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="alias">The alias of the table.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected TableTypeBase(SelectQueryBase owner, string parameterName, string alias)
            : base(owner, alias)
        {
            _parameterName = parameterName;
        }

        /// <summary>
        /// Gets the SQL name of the table. Returns the parameter name.
        /// </summary>
        /// <value><see cref="TableBase.SqlObjectName"/> property</value>
        
        public override string SqlObjectName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _parameterName;
            }
        }

        /// <summary>
        /// Returns new instance of this table. This method is used in the clone operation.
        /// </summary>
        /// <param name="ownerClone">A cloned instance of the owner. This table will be cloned within this owner.</param>
        /// <returns>A cloned instance of this <see cref="TableTypeBase"/>.</returns>
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        object ICloneableInternal.Clone(object ownerClone)
        {
            // The constructor may be public or non-public, but its parameters must be exactly
            // SelectQueryBase, string, string; if none matches, GetConstructor returns null and
            // the call fails. SqlObjectName is passed as the parameter name, so a descendant that
            // overrides it passes the override's value to the clone.
            TableBase t = (TableBase)this.GetType().GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(SelectQueryBase), typeof(string), typeof(string) }, null).Invoke (new object[] {ownerClone, SqlObjectName, Alias});
            // The alias flag is copied separately because the constructor takes only the alias
            // text.
            t.AliasSetByUser = this.AliasSetByUser;
            return t;
        }
    }
}
