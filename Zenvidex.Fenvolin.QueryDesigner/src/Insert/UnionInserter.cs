/*
 * Adds a nested union of the chosen UnionType to a query. SetOwner stores the owner as a SqlQuery.
 * Do casts it to Union<SelectQuery, SelectQueryNestedUnion> and calls AddUnion with UnionType.
 */
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QueryDesigner.Insert
{
    /// <summary>
    /// Represents the object to insert a union.
    /// </summary>
    public class UnionInserter: IInsertObject
	{
        SqlQuery _sqlQuery;
		
        /// <inheritdoc />
        public void Do()
        {
            ((Union<SelectQuery, SelectQueryNestedUnion>)_sqlQuery).AddUnion(UnionType);
        }
		
        /// <inheritdoc />
        public void SetOwner(object obj)
        {
            // Do's cast works only when the owner is that generic union type; otherwise Do throws
            // InvalidCastException.
            _sqlQuery = (SqlQuery)obj;
        }
		
        /// <inheritdoc />
        public bool IsNewItem {
            get { return true; }
        }
		
        /// <summary>
        /// Gets or sets the union type.
        /// </summary>
        public UnionType UnionType { get; set; }
	}
}
