/*
 * Maps an extensions table with three columns for the query builder. The constructor registers ID
 * as an Identifier and Name and Comment as Text through AddColumn, and the getters return the
 * stored columns.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.UI
{
	[ComVisible(false)]
	public sealed class Extensions : TableBase
	{
		private readonly SourceColumn idColumn;

		private readonly SourceColumn nameColumn;

		private readonly SourceColumn commentColumn;

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return idColumn;
			}
		}

		public SourceColumn Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return nameColumn;
			}
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return commentColumn;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Extensions(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Each AddColumn result is stored exactly once, and the readonly fields stop any later
			// code from replacing a column after construction.
			idColumn = AddColumn("ID", PropertyType.Identifier);

			nameColumn = AddColumn("Name", PropertyType.Text);

			commentColumn = AddColumn("Comment", PropertyType.Text);

		}
	}
}
