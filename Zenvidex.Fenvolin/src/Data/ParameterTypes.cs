/*
 * Lists all parameter types sorted by name, reading every column of the ParameterTypes view. A
 * second query reads one type by ID for refresh. The ID and Name properties return the matching
 * field definitions of the item class.
 */
#region Using directives


using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

#endregion

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Список типов параметров
	/// </summary>
	[Caption("Vogbit_ParameterTypes_ParameterTypes")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ParameterTypes: DataObjectList<ParameterType>, IParameterTypes
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ParameterTypes()
		{
		}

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

		/// <summary>
		/// This override is left empty and does not call base.Created, so no insert, update or
		/// delete statements are set here, unlike in ParameterItems.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Created()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();

			SelectSqlQuery = null;
			SelectQuery selectQuery = SelectSqlQuery.CreateQuery();
			SelectSqlQuery.Add(selectQuery);
			Zenvidex.Fenvolin.QB.Schema.Views.ParameterTypes parameterTypes = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.ParameterTypes>("ParameterTypes");
			// All view columns are selected in the list query, and the refresh query below is
			// cloned from it.
			selectQuery.Columns.AddAllColumns(parameterTypes);
			// создаем специальный query для обновления отдельной записи
			RefreshSqlQuery = SelectSqlQuery.Clone();
			SelectQuery refreshSelectQuery = RefreshSqlQuery.FirstQuery;
			Zenvidex.Fenvolin.QB.Schema.Views.ParameterTypes refreshParameterTypes = (Zenvidex.Fenvolin.QB.Schema.Views.ParameterTypes)refreshSelectQuery.From["ParameterTypes"];
			// The refresh key is typed Identifier here, while ParameterItems uses LongInt for its
			// ID.
			QueryParameter idParameter = RefreshSqlQuery.Parameters.Add("ID", PropertyType.Identifier);
			refreshSelectQuery.Where.EqualTo(refreshParameterTypes.ID, idParameter);
	
			// Sorting is added only to the list query, after the refresh query has been cloned.
			selectQuery.OrderBy.Add(parameterTypes.Name);
		}
	}
}
