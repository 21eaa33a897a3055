/*
 * Adds a new select query to a union. SetOwner stores the owner as a SqlQuery. Do casts it to
 * SelectQueryUnion, has the union create the query, and then adds that query to the same union.
 */
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QueryDesigner.Insert
{
    /// <summary>
    /// Represents the object to insert a select query.
    /// </summary>
    public class SelectQueryInserter: IInsertObject
	{
        SqlQuery _sqlQuery;
		
        /// <inheritdoc />
        public void Do()
        {
            SelectQuery q = ((SelectQueryUnion)_sqlQuery).CreateQuery();
            ((SelectQueryUnion)_sqlQuery).Add(q);
        }
		
        /// <inheritdoc />
        public void SetOwner(object obj)
        {
            // The direct cast throws InvalidCastException here if the owner is not a SqlQuery.
            _sqlQuery = (SqlQuery)obj;
        }
        
        /// <inheritdoc />
        public bool IsNewItem {
            get { return true; }
        }
		
        /// <summary>
        /// Gets or sets the <see cref="UnionType"/> enumeration value.
        /// </summary>
        public UnionType UnionType { get; set; }
	}
}
