/*
 * Primary-key form of a temp table index, written as an alter table add constraint statement
 * instead of a create index statement.
 */
using System.Collections.Generic;
using System.Text;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// Represent primary key index for <see cref="TempTable"/>
    /// </summary>
    public partial class TempTablePrimaryKey:TempTableIndex
    {
        /// <summary>
        /// A unique index named PK_ and the table name without its # marks.
        /// </summary>
        internal TempTablePrimaryKey(TempTable owner, params UnionColumn[] columns)
            : base(owner, owner == null ? null : "PK_" + owner.Name.TrimStart('#'), true, columns)
        {
        }

        private TempTablePrimaryKey(Zenvidex.Fenvolin.Data.XmlInfo info) : base(info)
        {
        }

        public override string ToString()
        {
            // For key pk on #t over columns a and b this gives "alter table #t add constraint pk
            // primary key (a, b);".
            StringBuilder sb = new StringBuilder(@"alter table ").Append(Owner.Name).Append(@" add constraint ").Append(Name).Append(@" primary key (");

            bool isFirst = false;
            foreach (IColumn c in Columns)
            {
                if (isFirst)
                    sb.Append(@", ");
                else
                    isFirst = true;
                sb.Append(c.Name);
            }
            sb.Append(@");");
            return sb.ToString();
        }
        
        /// <summary>
        /// Maps each column to the cloned table by name and passes only the owner and the columns
        /// to the two-argument constructor.
        /// </summary>
        internal TempTablePrimaryKey Clone(TempTable clonedOwner)
        {
            List<UnionColumn> columns = new List<UnionColumn>();
            foreach (UnionColumn c in Columns)
                columns.Add(clonedOwner.Columns[c.Name]);

            return new TempTablePrimaryKey(clonedOwner, columns.ToArray());
        }
    }
}
