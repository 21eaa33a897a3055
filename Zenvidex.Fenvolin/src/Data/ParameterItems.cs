/*
 * Loads and saves the value items of one parameter. Opening first looks up the parameter's type
 * string in Prm_Parameters. That string sets the value type of every item and decides whether the
 * list can be edited. BuildQuery selects the items of the given ParameterID ordered by SortOrder,
 * plus a one-row refresh query by ID. Created routes inserts and updates to a single save
 * procedure.
 */
#region Using directives

using System;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;


#endregion

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Список параметров
	/// </summary>
	[Param("ParameterID", Zenvidex.Fenvolin.Data.ParamType.LongInt, -1)]
	[Caption("Vogbit_ParameterItems_ParameterItems")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ParameterItems : DataObjectList<ParameterItem>, IParameterItems
	{
        /// <summary>
        /// Holds the ParameterType text read for the current ParameterID, or null when none was
        /// found; items read it to choose their value type.
        /// </summary>
        private string _sParamType;
        public string ParamType
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _sParamType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private set { _sParamType = value; }
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ParameterItems()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void FillQuery(SelectQueryBase query, Zenvidex.Fenvolin.QB.Schema.Views.ParameterItems parameterItems)
		{
			query.Columns.Add(parameterItems.ID);
			query.Columns.Add(parameterItems.ParameterID);
			query.Columns.Add(parameterItems.IntValue);
			query.Columns.Add(parameterItems.FloatValue);
			query.Columns.Add(parameterItems.DateValue); 
			query.Columns.Add(parameterItems.StringValue);
			query.Columns.Add(parameterItems.SortOrder);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			base.Created();

			// Insert and update run the same procedure, but only insert marks @ID as out, so the
			// new item's ID comes back from the database.
			InsertSQL = 
				"exec ord_ParameterItems_Save @ID out " +
					",@ParameterID " +
					",@SortOrder " +
					",@IntValue " +
					",@FloatValue " +
					",@DateValue " +
					",@StringValue ";

			UpdateSQL = 
				"exec ord_ParameterItems_Save @ID " +
					",@ParameterID " +
					",@SortOrder " +
					",@IntValue " +
					",@FloatValue " +
					",@DateValue " +
					",@StringValue ";

			DeleteSQL = 
				"exec ord_ParameterItems_Delete @ID";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();

			SelectSqlQuery = null;
			SelectQuery selectQuery = SelectSqlQuery.CreateQuery();
			SelectSqlQuery.Add(selectQuery);
			Zenvidex.Fenvolin.QB.Schema.Views.ParameterItems parameterItems = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.ParameterItems>("ParameterItems");
			FillQuery(selectQuery, parameterItems);

			// создаем специальный query для обновления отдельной записи
			RefreshSqlQuery = SelectSqlQuery.Clone();
			// The refresh query reads one item by ID and has the same columns filled as the list
			// query.
			SelectQuery refreshSelectQuery = RefreshSqlQuery.FirstQuery;
			Zenvidex.Fenvolin.QB.Schema.Views.ParameterItems refreshParameterItems = (Zenvidex.Fenvolin.QB.Schema.Views.ParameterItems)refreshSelectQuery.From["ParameterItems"];
			FillQuery(refreshSelectQuery, refreshParameterItems);
			QueryParameter idParameter = RefreshSqlQuery.Parameters.Add("ID", PropertyType.LongInt);
			refreshSelectQuery.Where.EqualTo(refreshParameterItems.ID, idParameter);
			// The ParameterID filter and the SortOrder ordering are attached only to the list
			// query, after the refresh query has been cloned from it.
			QueryParameter parameterIdParameter = SelectSqlQuery.Parameters.Add("ParameterID", PropertyType.LongInt);
			selectQuery.Where.EqualTo(parameterItems.ParameterID, parameterIdParameter);
			selectQuery.OrderBy.Add(parameterItems.SortOrder);
		}

		public override bool ReadOnly
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Editing is allowed only for set types: a ParamType of "SET:int" passes the
				// case-insensitive "set:" check, while "int" or null makes the list read-only even
				// when the base allows edits.
				return base.ReadOnly || ParamType == null || !ParamType.StartsWith("set:", StringComparison.OrdinalIgnoreCase);
			}
		}	

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void OpenInternal()
        {
			// The class's Param attribute defaults ParameterID to -1, so a list opened without a
			// positive ID gets a null ParamType and stays read-only.
			if(Params["ParameterID"].AsLongInt > 0)
			{
				KeyValueList list = Application.SqlQuery("select ParameterType from Prm_Parameters where ID = @ID", false,	"ID", Params["ParameterID"].AsLongInt);
				// An ID with no row in Prm_Parameters also yields null, and only the first row's
				// value is used.
				ParamType = (list.Count > 0) ? Converter.ToString(list[0].Value) : null;
			}
			else
				ParamType = null;

			// ParamType is set before the base open runs, so it is already current for this
			// parameter when the base load runs.
			base.OpenInternal();
        }

		public PropertyDef ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["ID"];
			}
		}

		public PropertyDef ParameterID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["ParameterID"];
			}
		}

		public PropertyDef ItemValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["ItemValue"];
			}
		}

		public FieldPropertyDef SortOrder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (FieldPropertyDef)PropertyDefs["SortOrder"];
			}
		}
	}
}
