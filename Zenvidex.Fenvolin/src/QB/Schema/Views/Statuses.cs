/*
 * Exposes the document status view to the query builder. The constructor registers five columns on
 * the base view under their PropNames keys and types and keeps each result in a readonly field
 * that a matching property returns.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	#region View Statuses
	/// <summary>
	/// Вью статусов документов.
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.Statuses)]
	[ComVisible(false)]
	public sealed class Statuses : ViewBase
	{
		#region Constructor

		[MethodImpl(MethodImplOptions.NoInlining), Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public Statuses(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			#region auto-generation
			id		= AddColumn(PropNames.ID, PropertyType.Identifier);
			notation		= AddColumn(PropNames.Notation, PropertyType.Text);
			name		= AddColumn(PropNames.Name, PropertyType.Text);
			// SortOrder is the only Integer column in these three views, so it gives statuses a
			// numeric value to order by.
			sortOrder		= AddColumn(PropNames.SortOrder, PropertyType.Integer);
			uid		= AddColumn(PropNames.UID, PropertyType.Text);
			#endregion

		}
		#endregion

		#region Columns

		/// <summary>
		/// Like the other columns, id is fixed in the constructor, and its getter returns that one
		/// instance on every read.
		/// </summary>
		private readonly SourceColumn id;
		
		public SourceColumn ID 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return id; }
		}
		private readonly SourceColumn notation;
		
		public SourceColumn Notation 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return notation; }
		}
		private readonly SourceColumn name;
		
		public SourceColumn Name 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return name; }
		}
		private readonly SourceColumn sortOrder;
		
		public SourceColumn SortOrder 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return sortOrder; }
		}
		private readonly SourceColumn uid;
		
		public SourceColumn UID 
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return uid; }
		}
		#endregion
	}
	#endregion
}
