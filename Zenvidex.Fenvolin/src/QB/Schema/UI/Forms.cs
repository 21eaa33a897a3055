/*
 * Maps a forms table for the query builder. The constructor registers ID as an Identifier and
 * Notation and Name as Text, each through AddColumn, and keeps the results for the read-only
 * getters.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.UI
{
	[ComVisible(false)]
	public sealed class Forms : TableBase
	{
		private readonly SourceColumn idColumn;

		private readonly SourceColumn notationColumn;

		private readonly SourceColumn nameColumn;

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return idColumn;
			}
		}

		public SourceColumn Notation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return notationColumn;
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Forms(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Each call stores its column before the next one runs, so when the constructor
			// returns all three fields are assigned.
			idColumn = AddColumn("ID", PropertyType.Identifier);

			notationColumn = AddColumn("Notation", PropertyType.Text);

			nameColumn = AddColumn("Name", PropertyType.Text);

		}
	}
}
