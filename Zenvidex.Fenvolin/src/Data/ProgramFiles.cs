/*
 * Defines the catalog of program files kept in the database. Created sets up the insert, update
 * and delete statements. BuildQuery builds the select, a refresh query that returns one row, and
 * an optional filter by ID. Listed rows never carry file content: a computed flag tells whether
 * the stored data is null instead. When the MD5 field check fails, the checksum column is filled
 * with a constant. Each property accessor looks up its column definition by the same resource key
 * that the query uses as that column's alias.
 */
using System;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB.Schema.Views;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Data
{
    [Caption("Fenvolin_LangId_ProgramFiles")]
    [Param("UpdateFiles", ParamType.Object, null)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class ProgramFiles : DataObjectList<ProgramFile>, IProgramFiles
    {
        protected override void Created()
        {
            base.Created();

			InsertSQL = Resources.GetString(66716);

			UpdateSQL = Resources.GetString(66994);

			DeleteSQL = Resources.GetString(67272);
        }

		protected override void BuildQuery()
		{
			base.BuildQuery();

			var q = SqlQuery.CreateSelectQuery();
			Zenvidex.Fenvolin.QB.Schema.Views.ProgramFiles pf = q.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.ProgramFiles>();

			q.Columns.Add(pf.ID);
			q.Columns.Add(pf.Folder);
			q.Columns.Add(pf.Name);
			q.Columns.Add(pf.Description);
			q.Columns.Add(pf.Version);
			q.Columns.Add(pf.IsSystem);
			q.Columns.Add(pf.DateModified);
			q.Columns.Add(pf.FileSize);

            if(Application.CheckMD5SumField())
            {
                q.Columns.Add(pf.MD5Sum);
            }
            else
            {
                // When the checksum field check fails, a constant is selected under the alias that
                // MD5Sum reads (resource 40852). The constant is a resource prefix followed by 32
                // '0' characters. This keeps the column present either way.
                q.Columns.Add((Expression)(Resources.GetString(56678) + new string('0', 32)), Resources.GetString(40852));
            }

            // The Data column is selected as a binary null under the alias that Data reads, so
            // listing the files never transfers their content.
            q.Columns.Add(Null.CastAs(PropertyType.Binary), Resources.GetString(37912));
			q.Columns.Add(0.CastAs(PropertyType.Boolean), Resources.GetString(67332));

			// Yields true when the stored data is null, which gives the missing-content flag. The
			// server evaluates this even though the content itself is not returned.
			q.Columns.Add(Case.When(pf.Data.IsNull()).Then(1).Else(0).End().CastAs(PropertyType.Boolean), Resources.GetString(67360));

			// The query is cloned before ordering and the ID filter are added. The refresh query
			// therefore matches one row by an ID parameter, with no sort and no list restriction.
			SqlQuery sq = ((SqlQuery)q).Clone();

			SelectQuery refreshQuery = sq.FirstQuery;
			refreshQuery.Where.EqualTo(refreshQuery.From[0].Columns[Resources.GetString(31818)], sq.Parameters.Add(Resources.GetString(31818), PropertyType.LongInt));
			RefreshSqlQuery = sq;    

			q.OrderBy.Add(pf.Folder);
			q.OrderBy.Add(pf.Name);

            // When set, this parameter must hold a Dictionary<long, string>, and any other type
            // throws InvalidCastException. Only the keys are used, and they restrict the select to
            // those IDs.
            if (Params[Resources.GetString(58756)].Value != null)
            {
                List<long> list = new List<long>(((Dictionary<long, string>)Params[Resources.GetString(58756)].Value).Keys);
                q.Where.In(pf.ID, list.ConvertAll<Expression>(x => x).ToArray());
            }

            SelectSqlQuery = (SqlQuery)q;
        }    
    
		public PropertyDef ID
        {
            get { return PropertyDefs[Resources.GetString(31818)]; }
        }

		public PropertyDef Folder
        {
            get { return PropertyDefs[Resources.GetString(40764)]; }
        }

		public PropertyDef Name
        {
            get { return PropertyDefs[Resources.GetString(34760)]; }
        }

		public PropertyDef Description
        {
            get { return PropertyDefs[Resources.GetString(40780)]; }
        }

		public PropertyDef FileSize
        {
            get { return PropertyDefs[Resources.GetString(38006)]; }
        }

		public PropertyDef DateModified
        {
            get { return PropertyDefs[Resources.GetString(40824)]; }
        }

		public PropertyDef Version
        {
            get { return PropertyDefs[Resources.GetString(40806)]; }
        }

		public PropertyDef Data
        {
            get { return PropertyDefs[Resources.GetString(37912)]; }
        }

		public PropertyDef IsSystem
        {
            get { return PropertyDefs[Resources.GetString(36876)]; }
        }

		public PropertyDef MD5Sum
		{
			get { return PropertyDefs[Resources.GetString(40852)]; }
		}		
    }
}
