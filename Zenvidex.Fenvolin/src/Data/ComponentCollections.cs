/*
 * Lists the component collections of one nomenclature item. Each column of the collections view is
 * exposed as a property definition, and the list is wired to stored procedures for insert, update,
 * delete and refresh. After Created assigns those procedure names, BuildQuery replaces the base
 * select with one that reads every column of the view for a single NomenclatureID, sorted by
 * SortOrder.
 */
#nullable enable

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// The OwnerID parameter defaults to -1 through this attribute, and rows are read from the
	/// collections view named in the data source.
	/// </summary>
	[ComVisible(false)][ObjectType(SystemObjectTypes.ComponentCollections)][Param("OwnerID", ParamType.LongInt, -1)][Caption("Vogbit_ComponentCollections_Collections")][DataSource(Views.ComponentCollections)]
	public sealed class ComponentCollections : BaseObjectList<ComponentCollection>, IComponentCollections
	{
		/// <summary>
		/// Each accessor looks up its definition by name in PropertyDefs. The string must match a
		/// column of the view exactly, and a misspelled key is not caught at compile time.
		/// </summary>
		public PropertyDef NomenclatureID
		{
			get { return PropertyDefs["NomenclatureID"]; }
		}

		public PropertyDef NomenclatureNotation
		{
			get { return PropertyDefs["NomenclatureNotation"]; }
		}

		public PropertyDef NomenclatureName
		{
			get { return PropertyDefs["NomenclatureName"]; }
		}

		public PropertyDef StatusID
		{
			get { return PropertyDefs["StatusID"]; }
		}

		public PropertyDef StatusNotation
		{
			get { return PropertyDefs["StatusNotation"]; }
		}

		public PropertyDef StatusName
		{
			get { return PropertyDefs["StatusName"]; }
		}

		public PropertyDef StatusUID
		{
			get { return PropertyDefs["StatusUID"]; }
		}

		public PropertyDef LinkTypeID
		{
			get { return PropertyDefs["LinkTypeID"]; }
		}

		public PropertyDef LinkTypeNotation
		{
			get { return PropertyDefs["LinkTypeNotation"]; }
		}

		public PropertyDef LinkTypeComment
		{
			get { return PropertyDefs["LinkTypeComment"]; }
		}

		public PropertyDef LinkTypeUID
		{
			get { return PropertyDefs["LinkTypeUID"]; }
		}

		public PropertyDef LockerID
		{
			get { return PropertyDefs["LockerID"]; }
		}

		public PropertyDef LockerRegCode
		{
			get { return PropertyDefs["LockerRegCode"]; }
		}

		public PropertyDef LockerName
		{
			get { return PropertyDefs["LockerName"]; }
		}

		public PropertyDef LockDate
		{
			get { return PropertyDefs["LockDate"]; }
		}

		public PropertyDef SortOrder
		{
			get { return PropertyDefs["SortOrder"]; }
		}

		public PropertyDef Number
		{
			get { return PropertyDefs["Number"]; }
		}

		public PropertyDef Comment
		{
			get { return PropertyDefs["Comment"]; }
		}

		public PropertyDef Components
		{
			get { return PropertyDefs["Components"]; }
		}

		public PropertyDef Name
		{
			get { return PropertyDefs["Name"]; }
		}

		public PropertyDef Notation
		{
			get { return PropertyDefs["Notation"]; }
		}

		public PropertyDef CreatorID
		{
			get { return PropertyDefs["CreatorID"]; }
		}

		public PropertyDef CreatorRegCode
		{
			get { return PropertyDefs["CreatorRegCode"]; }
		}

		public PropertyDef CreatorName
		{
			get { return PropertyDefs["CreatorName"]; }
		}

		public PropertyDef CreateDate
		{
			get { return PropertyDefs["CreateDate"]; }
		}

		protected override void Created()
		{
			base.Created();
			// Insert, update, delete and refresh all go through these named stored procedures, so
			// renaming a procedure on the server needs the same change here.
			InsertSQL = @"VBasicAppServer_Components_Collections_Insert";
			UpdateSQL = @"VBasicAppServer_Components_Collections_Update";
			DeleteSQL = @"VBasicAppServer_Components_Collections_Delete";
			RefreshSQL = @"VBasicAppServer_Components_Collections_Select";
		}

		protected override void BuildQuery()
		{
			// The base query is built first, but SelectSqlQuery is then overwritten below with a
			// freshly built query.
			base.BuildQuery();
			var query = new SqlQuery();
			var sq = query.CreateQuery();
			query.Add(sq);
			var t = sq.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.ComponentCollections>();
			sq.Columns.AddAllColumns(t);
			// Rows are limited to the nomenclature item given by the parameter and come back in
			// SortOrder sequence.
			sq.Where.EqualTo(t.NomenclatureID, query.Parameters.Add("NomenclatureID", PropertyType.LongInt));
			query.OrderBy.Add(t.SortOrder);
			SelectSqlQuery = query;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComponentCollections()
		{
		}
	}
}
