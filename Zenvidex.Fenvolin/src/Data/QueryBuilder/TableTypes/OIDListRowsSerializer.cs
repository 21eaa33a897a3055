/*
 * Maps OIDListItem arrays to and from a one-column DataTable of long IDs, supplying the column
 * list, row reader and value array that TableRowsSerializer uses to build and parse the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Zenvidex.Fenvolin.Data.Schema.Types;

namespace Zenvidex.Fenvolin.Data.QueryBuilder.TableTypes
{
    internal sealed class OIDListRowsSerializer : TableRowsSerializer<OIDListItem>
    {
        protected override IDictionary<string, Type> GetColumns()
        {
            return new Dictionary<string, Type>()
            {
                { nameof(OIDListItem.ID), typeof(long) },
            };
        }

        /// <summary>
        /// Convert.ToInt64 accepts whatever boxed numeric type the ID cell holds; a DBNull cell
        /// throws InvalidCastException.
        /// </summary>
        protected override OIDListItem FromDataRow(DataRow row)
        {
            return new OIDListItem
            {
                ID = Convert.ToInt64(row[nameof(OIDListItem.ID)]),
            };
        }

        protected override object[] ToValueArray(OIDListItem row)
        {
            return new object[]
            {
                row.ID
            };
        }

        public override string TableTypeName => "";
    }
}
