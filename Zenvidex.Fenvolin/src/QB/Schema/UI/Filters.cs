/*
 * Describes saved filters for the query builder. The constructor registers seven columns via
 * AddColumn and stores each one in a readonly field for the getters to return. Three of them are
 * Identifier columns (ID, FormID, UserID), three are Text (Notation, Comment, XmlData) and one,
 * ApplyOnOpen, is Boolean. Every instance builds its own set under the alias it was given.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.UI
{
	[ComVisible(false)]
	public sealed class Filters : TableBase
	{
		private readonly SourceColumn idColumn;

		private readonly SourceColumn formIdColumn;

		private readonly SourceColumn userIdColumn;

		private readonly SourceColumn notationColumn;

		private readonly SourceColumn commentColumn;

		/// <summary>
		/// XmlData is registered as plain Text, so at this level the query builder sees its content
		/// as a string column and nothing more structured.
		/// </summary>
		private readonly SourceColumn xmlDataColumn;

		private readonly SourceColumn applyOnOpenColumn;

		public SourceColumn UserID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return userIdColumn;
			}
		}

		public SourceColumn FormID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return formIdColumn;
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

		public SourceColumn Notation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return notationColumn;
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

		public SourceColumn XmlData
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xmlDataColumn;
			}
		}

		public SourceColumn ApplyOnOpen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return applyOnOpenColumn;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Filters(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Columns are added in this order regardless of how the properties above are arranged.
			// FormID and UserID get the same Identifier type as ID.
			idColumn = AddColumn("ID", PropertyType.Identifier);

			formIdColumn = AddColumn("FormID", PropertyType.Identifier);

			userIdColumn = AddColumn("UserID", PropertyType.Identifier);

			notationColumn = AddColumn("Notation", PropertyType.Text);

			commentColumn = AddColumn("Comment", PropertyType.Text);

			xmlDataColumn = AddColumn("XmlData", PropertyType.Text);

			// ApplyOnOpen is the one Boolean column here.
			applyOnOpenColumn = AddColumn("ApplyOnOpen", PropertyType.Boolean);

		}
	}
}
