/*
 * Describes stock accounting documents for the query builder. The constructor registers ten
 * columns with AddColumn and keeps each one in a readonly field that a getter returns. The
 * document has a Number stored as Text and a DateTime Date. Each side of the movement gets a pair
 * of columns: SupplierID with SupplierSum and ConsumerID with ConsumerSum, the IDs as Identifier
 * and the sums as Float. IsAccept is Boolean and Comment is Text.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.Stock
{
	[ComVisible(false)]
	public sealed class AccDocs : TableBase
	{
		private readonly SourceColumn idColumn;

		private readonly SourceColumn linkTypeIdColumn;

		private readonly SourceColumn numberColumn;

		private readonly SourceColumn dateColumn;

		private readonly SourceColumn supplierIdColumn;

		private readonly SourceColumn consumerIdColumn;

		private readonly SourceColumn isAcceptColumn;

		private readonly SourceColumn supplierSumColumn;

		private readonly SourceColumn consumerSumColumn;

		private readonly SourceColumn commentColumn;

		public SourceColumn LinkTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return linkTypeIdColumn;
			}
		}

		public SourceColumn SupplierID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return supplierIdColumn;
			}
		}

		public SourceColumn ConsumerID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return consumerIdColumn;
			}
		}

		public SourceColumn Date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return dateColumn;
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

		public SourceColumn IsAccept
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isAcceptColumn;
			}
		}

		public SourceColumn Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return numberColumn;
			}
		}

		public SourceColumn SupplierSum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return supplierSumColumn;
			}
		}

		public SourceColumn ConsumerSum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return consumerSumColumn;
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
		public AccDocs(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Registration order is ID, LinkTypeID, Number, Date, SupplierID, ConsumerID,
			// IsAccept, SupplierSum, ConsumerSum, Comment. That differs from the order of the
			// getters, which does not affect it.
			idColumn = AddColumn("ID", PropertyType.Identifier);

			linkTypeIdColumn = AddColumn("LinkTypeID", PropertyType.Identifier);

			// Number is registered as Text, not as a numeric type, so it is a string column as far
			// as this table is concerned.
			numberColumn = AddColumn("Number", PropertyType.Text);

			dateColumn = AddColumn("Date", PropertyType.DateTime);

			supplierIdColumn = AddColumn("SupplierID", PropertyType.Identifier);

			consumerIdColumn = AddColumn("ConsumerID", PropertyType.Identifier);

			isAcceptColumn = AddColumn("IsAccept", PropertyType.Boolean);

			// Both sums are Float columns. Any arithmetic or comparison on them happens outside
			// this class, which only declares their names and types.
			supplierSumColumn = AddColumn("SupplierSum", PropertyType.Float);

			consumerSumColumn = AddColumn("ConsumerSum", PropertyType.Float);

			commentColumn = AddColumn("Comment", PropertyType.Text);

		}
	}
}
