/*
 * Loads the current user's message folders, supplying the select query that MessageFoldersBase
 * leaves to derived lists.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	using Zenvidex.Fenvolin;
	
	
	[ComVisible(false)]
	public sealed class MessageFolders : MessageFoldersBase
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			// Builds the query from scratch without calling the base BuildQuery and keeps only
			// folders whose EmployeeID is the current user. Sorting by level, then parent, then
			// sort order puts shallower folders first and keeps siblings together in their set
			// order.
			Zenvidex.Fenvolin.QB.SelectQuery query = Zenvidex.Fenvolin.QB.SqlQuery.CreateSelectQuery();
			Zenvidex.Fenvolin.QB.Schema.Views.MessageFolders folders = query.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.MessageFolders>("folders");
			query.Columns.AddAllColumns(folders);
			query.Where.EqualTo(folders.EmployeeID, this.Application.CurrentUserId);
			query.OrderBy.Add(folders.TreeLevel);
			query.OrderBy.Add(folders.ParentID);
			query.OrderBy.Add(folders.SortOrder);
			this.SelectSqlQuery = query.Owner.MainQuery;
		}
		
		#region Методы generis
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MessageFolders()
		{
		}
		
		#endregion
	}
}
