/*
 * Describes a table that ties extensions to viewers. The constructor passes owner and alias to
 * TableBase and registers five columns, and the getters return the stored SourceColumn objects
 * unchanged. ExtensionID carries the same Identifier type as Extensions.ID.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.UI
{
	[ComVisible(false)]
	public sealed class ExtViewers : TableBase
	{
		private readonly SourceColumn idColumn;

		private readonly SourceColumn extensionIdColumn;

		private readonly SourceColumn viewerIdColumn;

		private readonly SourceColumn commentColumn;

		private readonly SourceColumn positionColumn;

		public SourceColumn ExtensionID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return extensionIdColumn;
			}
		}

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return idColumn;
			}
		}

		public SourceColumn ViewerID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return viewerIdColumn;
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

		public SourceColumn Position
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return positionColumn;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExtViewers(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			idColumn = AddColumn("ID", PropertyType.Identifier);

			extensionIdColumn = AddColumn("ExtensionID", PropertyType.Identifier);

			// ViewerID is declared as GUID, while ID and ExtensionID beside it are Identifier. The
			// PropertyType given here is the only type information this class attaches to the
			// column.
			viewerIdColumn = AddColumn("ViewerID", PropertyType.GUID);

			commentColumn = AddColumn("Comment", PropertyType.Text);

			// Position is the only Integer column in this table.
			positionColumn = AddColumn("Position", PropertyType.Integer);

		}
	}
}
