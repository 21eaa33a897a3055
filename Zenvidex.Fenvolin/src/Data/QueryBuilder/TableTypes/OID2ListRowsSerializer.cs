/*
 * Serializers that turn rows of two, three or four long IDs into table rows for the table type
 * named by TableTypeName, and read them back. In each class, the column names in GetColumns, the
 * property reads in FromDataRow and the value order in ToValueArray must agree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Zenvidex.Fenvolin.Data.Schema.Types;

namespace Zenvidex.Fenvolin.Data.QueryBuilder.TableTypes
{
    sealed class OID2ListRowsSerializer : TableRowsSerializer<OID2ListItem>
    {
        /// <summary>
        /// Columns ID1 and ID2, both long. ToValueArray returns values in this same order.
        /// </summary>
        protected override IDictionary<string, Type> GetColumns() => new Dictionary<string, Type>
        {
            ["ID1"] = typeof(long),
            ["ID2"] = typeof(long),
        };

        /// <summary>
        /// Convert.ToInt64 accepts any convertible numeric cell, so a column read as int still
        /// yields a long.
        /// </summary>
        protected override OID2ListItem FromDataRow(DataRow row) => new OID2ListItem
        {
            ID1 = Convert.ToInt64(row["ID1"]),
            ID2 = Convert.ToInt64(row["ID2"]),
        };

        /// <summary>
        /// Item (5, 9) becomes the value array {5, 9}, matching ID1 then ID2.
        /// </summary>
        protected override object[] ToValueArray(OID2ListItem row) => new object[] { row.ID1, row.ID2 };

        /// <summary>
        /// Table type name that these rows are written for.
        /// </summary>
        public override string TableTypeName => "OID2ListTableType";
    }

    /// <summary>
    /// Same pattern as above with three columns, ID1 to ID3.
    /// </summary>
    sealed class OID3ListRowsSerializer : TableRowsSerializer<OID3ListItem>
    {
        protected override IDictionary<string, Type> GetColumns() => new Dictionary<string, Type>
        {
            ["ID1"] = typeof(long),
            ["ID2"] = typeof(long),
            ["ID3"] = typeof(long),
        };

        protected override OID3ListItem FromDataRow(DataRow row) => new OID3ListItem
        {
            ID1 = Convert.ToInt64(row["ID1"]),
            ID2 = Convert.ToInt64(row["ID2"]),
            ID3 = Convert.ToInt64(row["ID3"]),
        };

        protected override object[] ToValueArray(OID3ListItem row) => new object[] { row.ID1, row.ID2, row.ID3 };

        public override string TableTypeName => "OID3ListTableType";
    }

    /// <summary>
    /// Same pattern with four columns, ID1 to ID4; the value array is {ID1, ID2, ID3, ID4}.
    /// </summary>
    sealed class OID4ListRowsSerializer : TableRowsSerializer<OID4ListItem>
    {
        protected override IDictionary<string, Type> GetColumns() => new Dictionary<string, Type>
        {
            ["ID1"] = typeof(long),
            ["ID2"] = typeof(long),
            ["ID3"] = typeof(long),
            ["ID4"] = typeof(long),
        };

        protected override OID4ListItem FromDataRow(DataRow row) => new OID4ListItem
        {
            ID1 = Convert.ToInt64(row["ID1"]),
            ID2 = Convert.ToInt64(row["ID2"]),
            ID3 = Convert.ToInt64(row["ID3"]),
            ID4 = Convert.ToInt64(row["ID4"]),
        };

        protected override object[] ToValueArray(OID4ListItem row) => new object[] { row.ID1, row.ID2, row.ID3, row.ID4 };

        public override string TableTypeName => "OID4ListTableType";
    }

}
