/*
 * Loads staff members either singly or for one owning division, and exposes a definition for each
 * Worker field. Created sets named insert, update, delete and refresh statements. BuildQuery then
 * selects every column of the Staff view and filters on one of two parameters. The ID parameter
 * drives the whole class: when it is positive, the list is filtered by ID and refuses inserts and
 * deletes. Requests for the owner parameter are also redirected to ID whenever ID is positive.
 */
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

using System;

namespace Zenvidex.Fenvolin.Data
{
	[Caption("Vogbit_Security_Staff")]
	[Param("ID", ParamType.LongInt, -1)]
	[Param("OwnerID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class Staff : DataObjectList<Worker>, IStaff, ICreateSingleObject
	{
		/// <summary>
		/// Each definition is looked up by the same name that Worker gives its field, so renaming a
		/// field name on either side breaks the lookup.
		/// </summary>
		public PropertyDef ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["ID"];
			}
		}
		public PropertyDef Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Name"];
			}
		}
		public PropertyDef OwnerID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["OwnerID"];
			}
		}
		public PropertyDef RoleID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["RoleID"];
			}
		}
		public PropertyDef RoleName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["RoleName"];
			}
		}
		public PropertyDef RoleUID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["RoleUID"];
			}
		}
		public PropertyDef Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Comment"];
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			// The four statements are assigned after base.Created() runs, so these names are the
			// ones in place when it returns.
			base.Created();
			InsertSQL = "Vogbit.Security.dll.Staff.InsertSQL";
			UpdateSQL = "Vogbit.Security.dll.Staff.UpdateSQL";
			DeleteSQL = "Vogbit.Security.dll.Staff.DeleteSQL";
			RefreshSQL = "Vogbit.Security.dll.Staff.RefreshSQL";
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();
			
			// Selects every column of the Staff view, so adding a column to the view adds it to
			// the result.
			var query = SqlQuery.CreateSelectQuery();
			var view = query.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Staff>(null);
			query.Columns.AddAllColumns(view);
			
			// ID 42 filters on ID = @ID, while ID -1 or 0 falls through to OwnerID = @OwnerID; the
			// parameter names match the declared Params.
			if(Params["ID"].AsLongInt > 0)
				query.Where.EqualTo(view.ID, query.Parameters.Add("ID", PropertyType.LongInt));
			else
				query.Where.EqualTo(view.OwnerID, query.Parameters.Add("OwnerID", PropertyType.LongInt));
			
			SelectSqlQuery = query.Owner.MainQuery;
		}
		public override bool CanInsert
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Loading a single member by a positive ID makes the list read-only for insert.
				if(Params["ID"].AsLongInt > 0)
					return false;
				return base.CanInsert;
			}
		}
		public override bool CanDelete
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Delete is blocked under the same rule as insert.
				if(Params["ID"].AsLongInt > 0)
					return false;
				return base.CanDelete;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override BizObjectListParam GetParam(PropertyRole fieldType)
		{
			// With ID 5, a request for the OwnerID role returns the ID parameter; with the default
			// -1 the base lookup is used. ID 0 also uses the base lookup, matching BuildQuery,
			// which filters that case by OwnerID.
			if(fieldType == PropertyRole.OwnerID && Params["ID"].AsLongInt > 0)
				return Params["ID"];
			return base.GetParam(fieldType);
		}
	}
}
