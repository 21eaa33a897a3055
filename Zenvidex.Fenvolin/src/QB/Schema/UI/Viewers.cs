/*
 * Describes viewer definitions for the query builder. The constructor passes owner and alias to
 * TableBase and then registers eleven columns through AddColumn: one Identifier, eight Text, one
 * Binary and one Boolean. Each result is kept in a readonly field, and the getters return those
 * fields as they are. ProgId, ClassId, OpenCall, CloseCall, CheckCall and Init are all held as
 * Text columns here.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.UI
{
	[ComVisible(false)]
	public sealed class Viewers : TableBase
	{
		private readonly SourceColumn idColumn;

		private readonly SourceColumn nameColumn;

		private readonly SourceColumn progIdColumn;

		private readonly SourceColumn classIdColumn;

		private readonly SourceColumn openCallColumn;

		private readonly SourceColumn closeCallColumn;

		private readonly SourceColumn checkCallColumn;

		private readonly SourceColumn exampleColumn;

		private readonly SourceColumn initColumn;

		private readonly SourceColumn exampleFileNameColumn;

		private readonly SourceColumn useInitPropertiesColumn;

		/// <summary>
		/// The getters appear in a different order from the registration in the constructor, and
		/// that order has no bearing on which columns exist.
		/// </summary>
		public SourceColumn ClassId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return classIdColumn;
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

		public SourceColumn ProgId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return progIdColumn;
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

		public SourceColumn OpenCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return openCallColumn;
			}
		}

		public SourceColumn CloseCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return closeCallColumn;
			}
		}

		public SourceColumn CheckCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return checkCallColumn;
			}
		}

		public SourceColumn Example
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return exampleColumn;
			}
		}

		public SourceColumn Init
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return initColumn;
			}
		}

		public SourceColumn ExampleFileName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return exampleFileNameColumn;
			}
		}

		public SourceColumn UseInitProperties
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return useInitPropertiesColumn;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Viewers(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// ID is the only Identifier column. Everything from Name through CheckCall, together
			// with Init and ExampleFileName, is registered as Text.
			idColumn = AddColumn("ID", PropertyType.Identifier);

			nameColumn = AddColumn("Name", PropertyType.Text);

			progIdColumn = AddColumn("ProgId", PropertyType.Text);

			classIdColumn = AddColumn("ClassId", PropertyType.Text);

			openCallColumn = AddColumn("OpenCall", PropertyType.Text);

			closeCallColumn = AddColumn("CloseCall", PropertyType.Text);

			checkCallColumn = AddColumn("CheckCall", PropertyType.Text);

			// Example is the only Binary column. Its companion ExampleFileName is a separate Text
			// column.
			exampleColumn = AddColumn("Example", PropertyType.Binary);

			initColumn = AddColumn("Init", PropertyType.Text);

			exampleFileNameColumn = AddColumn("ExampleFileName", PropertyType.Text);

			// UseInitProperties is the only Boolean and is the last column registered.
			useInitPropertiesColumn = AddColumn("UseInitProperties", PropertyType.Boolean);

		}
	}
}
