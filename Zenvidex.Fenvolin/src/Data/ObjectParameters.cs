/*
 * Loads, orders and saves a set of object parameter rows through stored procedures. The query
 * shape depends on the "ID" param: above zero it loads one row by id, otherwise it loads all rows
 * of the "OwnerID" owner in tree order. BuildQuery makes both the select and the refresh query,
 * and BuiltQuery later puts the id query in place when one row is wanted. Insert and delete are
 * allowed only in owner mode. A separate cached query serves lookups by owner.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Seznam parametrù ifc struktury
	/// </summary>
	[ComVisible(false)]
	[Param(name: "ID", type: Data.ParamType.LongInt, defaultValue: -1)]
	[Param(name: "OwnerID", type: Data.ParamType.LongInt, defaultValue: -1)]
	[Caption("Vogbit_ObjectParameters_Parameters")]
	public sealed class ObjectParameters : TreeObjectList<ObjectParameter>, IObjectParameters, ICreateSingleObject
	{
		/// <summary>
		/// Zalozeni dat
		/// </summary>
		protected override void Created()
		{
			// The base setup runs first, then the procedure names for insert, update and delete
			// are set.
			base.Created();

			InsertSQL = "procObjectParameterAdd";
			UpdateSQL = "procObjectParameterEdit";
			DeleteSQL = "procObjectParameterDelete";
		}

		/// <summary>
		/// Construktuje SQL select
		/// </summary>
		protected override void BuildQuery()
		{
			base.BuildQuery();

			// A fresh query is made on every build, so filters from an earlier build do not carry
			// over.
			SelectSqlQuery = new SqlQuery();

			SelectQuery selectQuery = SelectSqlQuery.CreateQuery();
			SelectSqlQuery.Add(selectQuery);

			// The alias "t" is how the cloned view is found again when the refresh query is built.
			Zenvidex.Fenvolin.QB.Schema.Views.ObjectParameters recordset = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.ObjectParameters>("t");
			selectQuery.Columns.AddAllColumns(recordset);

			// The clone is taken before the owner filter and ordering are added, so the refresh
			// query filters by ID alone.
			RefreshSqlQuery = SelectSqlQuery.Clone();
			SelectQuery refreshSelect = RefreshSqlQuery.FirstQuery;
			Zenvidex.Fenvolin.QB.Schema.Views.ObjectParameters refresh_T = (Zenvidex.Fenvolin.QB.Schema.Views.ObjectParameters)refreshSelect.From["t"];
			QueryParameter idParameter = RefreshSqlQuery.Parameters.Add("ID", PropertyType.Identifier);
			refreshSelect.Where.EqualTo(refresh_T.ID, idParameter);

			// With the default "ID" of -1 the list is in owner mode; any positive id means a
			// single row.
			if (Params["ID"].AsLongInt > 0)
			{
				SelectSqlQuery = SelectSqlQuery.Clone();
			}
			else
			{
				QueryParameter cID = SelectSqlQuery.Parameters.Add("OwnerID", PropertyType.LongInt);

				// Sorting by Level, then ParentID, then SortOrder lists all level-0 rows before
				// any level-1 row, and orders siblings by SortOrder.
				selectQuery.Where.EqualTo(recordset.OwnerID, cID);
				selectQuery.OrderBy.Add(recordset.Level);
				selectQuery.OrderBy.Add(recordset.ParentID);
				selectQuery.OrderBy.Add(recordset.SortOrder);
			}
		}

		/// <summary>
		/// Built on the first call and reused; the OwnerID value is taken from Params only at that
		/// time.
		/// </summary>
		private SqlQuery _publicSqlQuery;
		/// <summary>
		/// Vraci select pro ciselniku
		/// </summary>
		/// <returns></returns>
		protected override SqlQuery GetPublicQuery()
		{
			if (_publicSqlQuery == null)
			{
				_publicSqlQuery = new SqlQuery();

				SelectQuery selectQuery = _publicSqlQuery.CreateQuery();
				_publicSqlQuery.Add(selectQuery);

				Zenvidex.Fenvolin.QB.Schema.Views.ObjectParameters recordset = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.ObjectParameters>("p");
				selectQuery.Columns.AddAllColumns(recordset);

				QueryParameter pr_OwnerID = _publicSqlQuery.Parameters.Add("OwnerID", PropertyType.LongInt);
				pr_OwnerID.Value = Params["OwnerID"].Value;

				selectQuery.Where.EqualTo(recordset.OwnerID, pr_OwnerID);
			}

			return _publicSqlQuery;
		}

		/// <summary>
		/// Zjisti jestli je novy a provede prislusny select
		/// </summary>
		protected override void BuiltQuery()
		{
			// Runs after the query is built; in single-row mode the select is replaced by a copy
			// of the ID-filtered refresh query.
			if (Params["ID"].AsLongInt > 0)
			{
				SelectSqlQuery = RefreshSqlQuery.Clone();
			}
		}

		/// <summary>
		/// Objekt muze insertovat?
		/// </summary>
		public override bool CanInsert
		{
			// A list loaded by one id refuses inserts, for example when "ID" is 42; with -1 the
			// base rule decides.
			get { return (Params["ID"].AsLongInt <= 0) && base.CanInsert; }
		}

		/// <summary>
		/// Objekt muze promazat?
		/// </summary>
		public override bool CanDelete
		{
			// Delete follows the same rule as insert: only in owner mode.
			get { return (Params["ID"].AsLongInt <= 0) && base.CanDelete; }
		}

		/// <summary>
		/// FullPath
		/// </summary>
		public PropertyDef FullPath
		{ get { return PropertyDefs["FullPath"]; } }

		/// <summary>
		/// ID
		/// </summary>
		public PropertyDef ID
		{ get { return PropertyDefs["ID"]; } }

		/// <summary>
		/// OwnerID
		/// </summary>
		public PropertyDef OwnerID
		{ get { return PropertyDefs["OwnerID"]; } }

		/// <summary>
		/// ParameterID
		/// </summary>
		public PropertyDef ParameterID
		{ get { return PropertyDefs["ParameterID"]; } }

		/// <summary>
		/// ParentID
		/// </summary>
		public PropertyDef ParentID
		{ get { return PropertyDefs["ParentID"]; } }

		/// <summary>
		/// SortOrder
		/// </summary>
		public PropertyDef SortOrder
		{ get { return PropertyDefs["SortOrder"]; } }

		/// <summary>
		/// Level
		/// </summary>
		public PropertyDef Level
		{ get { return PropertyDefs["Level"]; } }

		/// <summary>
		/// ParameterNotation
		/// </summary>
		public PropertyDef ParameterNotation
		{ get { return PropertyDefs["ParameterNotation"]; } }

		/// <summary>
		/// ParameterUID
		/// </summary>
		public PropertyDef ParameterUID
		{ get { return PropertyDefs["ParameterUID"]; } }

		/// <summary>
		/// ParameterName
		/// </summary>
		public PropertyDef ParameterName
		{ get { return PropertyDefs["ParameterName"]; } }

		/// <summary>
		/// ParamType
		/// </summary>
		public PropertyDef ParamType
		{ get { return PropertyDefs["ParamType"]; } }

		/// <summary>
		/// ParameterTypeName
		/// </summary>
		public PropertyDef ParameterTypeName
		{ get { return PropertyDefs["ParameterTypeName"]; } }

		/// <summary>
		/// ParameterValue
		/// </summary>
		public PropertyDef ParameterValue
		{ get { return PropertyDefs["ParameterValue"]; } }

		/// <summary>
		/// MinParameterValue
		/// </summary>
		public PropertyDef MinParameterValue
		{ get { return PropertyDefs["MinParameterValue"]; } }

		/// <summary>
		/// MaxParameterValue
		/// </summary>
		public PropertyDef MaxParameterValue
		{ get { return PropertyDefs["MaxParameterValue"]; } }

		/// <summary>
		/// Comment
		/// </summary>
		public PropertyDef Comment
		{ get { return PropertyDefs["Comment"]; } }

		/// <summary>
		/// Single-object creation is not offered for this list and always throws.
		/// </summary>
		BizObject ICreateSingleObject.CreateNew()
		{
			throw new NotSupportedException();
		}
	}
}
