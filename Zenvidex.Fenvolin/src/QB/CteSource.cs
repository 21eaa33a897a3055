/*
 * Wraps a common table expression as an optionally aliased query source: each constructor stores
 * the expression, then calls InitUnion and InitColumns with it. SQL text and the source name come
 * from the expression's name and the alias. Copying re-resolves the expression against the copied
 * owner, and XML persistence stores only the expression.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Data.OleDb;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB
{
	/// <summary>
	/// Represents a data source that refers to a common table expression.
	/// </summary>
	[ComVisible(false)]
	public class CteSource : UnionSourceBase<CteQueryDef, CteQueryDefNestedUnion>, ICloneableInternal
	{
		private Cte _cte;

        internal CteSource(SelectQueryBase owner, Cte cte, string alias)
			: base(owner, alias)
		{
			_cte = cte;
			InitUnion(_cte);
			InitColumns();
		}

		/// <summary>
		/// Gets the cte's object
		/// </summary>
		public Cte Cte
		{
			get { return _cte; }
		}

		internal void SetCte(Cte cte)
		{
			_cte = cte;
			// Unlike the constructors, this rebinds the union without rebuilding the columns.
			InitUnion(_cte);
		}

        /// <summary>
        /// Gets the name for this DataSource
        /// </summary>
        public override string SourceName
        {
            // Without an alias, the expression's own name identifies the source.
            get { return Alias ?? _cte.Name; }
        }

        internal override string AliasPrefix
        {
            get { return _cte.Name; }
        }

		/// <summary>
		/// Returns the expression represented by this object.
		/// </summary>
		public override string ToString()
		{
			if (Alias == null)
			{
                return BracketedName;
			}
			// For example, expression Orders with alias o gives "[Orders] as [o]".
			return string.Format("[{0}] as [{1}]", _cte.Name, Alias);
		}

		protected override void OnRootChange(UnionRootChangeEventArgs e)
		{
		}

		#region ICloneable

		internal CteSource(CteSource original, SelectQueryBase ownerClone)
			: base(original, ownerClone)
		{
			CteQueryDef queryDef = ownerClone as CteQueryDef;
			string originalName = original._cte.Name;
			// A self-reference inside a recursive expression must bind to the copied expression
			// being built, because the copied owner's With collection is only searched by name
			// otherwise.
			bool isRecursiveReference = ((queryDef != null) && (queryDef.Cte.Name == originalName));
			_cte = isRecursiveReference ? queryDef.Cte : ownerClone.Owner.With[originalName];
			InitUnion(_cte);
			InitColumns();
		}

		object ICloneableInternal.Clone(object ownerClone)
		{
			return new CteSource(this, (SelectQueryBase)ownerClone);
		}

		#endregion ICloneable

		#region IPersistentObject+

		protected override void ToXml(XmlInfo info)
		{
			info.AddValue(_cte, "Cte");
		}

		internal CteSource(XmlInfo info)
			: base(info)
		{
			_cte = (Cte)info.GetValue("Cte");
			InitUnion(_cte);
			InitColumns();
		}
        #endregion IPersistentObject

    }
}
