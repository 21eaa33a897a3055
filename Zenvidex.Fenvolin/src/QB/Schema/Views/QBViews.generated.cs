/*
 * Declares three typed column maps that let query-building code refer to the columns of the
 * Queries, QueryParameters and RegCardMovementOfGoods views through properties rather than name
 * strings. Each class derives from ViewBase and is built for one owning SelectQueryBase under one
 * alias. Its constructor calls base.AddColumn once per column with the column name and a
 * PropertyType, and keeps each returned SourceColumn in a readonly field. The matching property
 * hands that same object back every time. Each constructor call registers its own set of columns,
 * so two aliases of one view in a query never share column objects.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// The ViewId attribute tags this class with the Views.Queries identifier, linking the typed
	/// class to that view. ComVisible(false) keeps the type hidden from COM clients.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	[global::Zenvidex.Fenvolin.QB.ViewId(global::Zenvidex.Fenvolin.QB.Views.Queries)]
	public sealed class Queries : global::Zenvidex.Fenvolin.QB.ViewBase
	{
		/// <summary>
		/// All six fields are readonly and set only in the constructor, so each one holds the
		/// SourceColumn that AddColumn returned for this view instance for its whole life.
		/// </summary>
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn idColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn notationColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn nameColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn commentColumn;
		/// <summary>
		/// Data is declared as plain Text. Nothing in this class reads or parses what the column
		/// holds.
		/// </summary>
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn dataColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn parameterFormTypeColumn;

		/// <summary>
		/// Because of the Obsolete attribute, any direct call to this constructor raises a compiler
		/// warning that points to From.AddView&lt;T&gt;(alias). Any new view class should keep the
		/// same (owner, alias) signature as the existing ones.
		/// </summary>
		[global::System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Queries(global::Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Columns are registered in the order shown, each with a name string and a
			// PropertyType. When renaming a column, change the string here and keep the property
			// name unchanged, so callers that use the property keep compiling.
			idColumn = base.AddColumn("ID", global::Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			notationColumn = base.AddColumn("Notation", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			nameColumn = base.AddColumn("Name", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			commentColumn = base.AddColumn("Comment", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			dataColumn = base.AddColumn("Data", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			// ParameterFormType is the last column registered for this view, and like Notation,
			// Name and Comment it is typed as Text.
			parameterFormTypeColumn = base.AddColumn("ParameterFormType", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
		}

		/// <summary>
		/// The getter is marked NoInlining, which stops the JIT from inlining it. It returns the
		/// stored field and adds no columns, so reading it repeatedly is harmless.
		/// </summary>
		public global::Zenvidex.Fenvolin.QB.SourceColumn ID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return idColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn Notation
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return notationColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn Name
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return nameColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn Comment
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return commentColumn;
			}
		}

		/// <summary>
		/// Returns the same SourceColumn instance on every read, so reference comparisons against
		/// an earlier read of this property hold.
		/// </summary>
		public global::Zenvidex.Fenvolin.QB.SourceColumn Data
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return dataColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn ParameterFormType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return parameterFormTypeColumn;
			}
		}
	}

	/// <summary>
	/// Maps the QueryParameters view, tagged with Views.QueryParameters. Each row pairs a name and
	/// a textual parameter type with one column per value storage type.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	[global::Zenvidex.Fenvolin.QB.ViewId(global::Zenvidex.Fenvolin.QB.Views.QueryParameters)]
	public sealed class QueryParameters : global::Zenvidex.Fenvolin.QB.ViewBase
	{
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn idColumn;
		/// <summary>
		/// QueryID and EmployeeID are typed as Identifier, the same type as the ID columns, so they
		/// can be compared with Queries.ID and with other identifier columns in query conditions.
		/// </summary>
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn queryIdColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn employeeIdColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn nameColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn parameterTypeColumn;
		/// <summary>
		/// IntValue, FloatValue, DateValue, StringValue and BoolValue each hold a single storage
		/// type. Nothing in this class ties ParameterType to the column a caller should read.
		/// </summary>
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn intValueColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn floatValueColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn dateValueColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn stringValueColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn boolValueColumn;

		/// <summary>
		/// Takes the same owner and alias pair as the other views and passes them to ViewBase
		/// before any column is added. Direct calls raise the same Obsolete warning.
		/// </summary>
		[global::System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QueryParameters(global::Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			idColumn = base.AddColumn("ID", global::Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			queryIdColumn = base.AddColumn("QueryID", global::Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			employeeIdColumn = base.AddColumn("EmployeeID", global::Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			nameColumn = base.AddColumn("Name", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			parameterTypeColumn = base.AddColumn("ParameterType", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			// IntValue is registered as LongInt, not Identifier, so it carries numeric values
			// rather than row references.
			intValueColumn = base.AddColumn("IntValue", global::Zenvidex.Fenvolin.Data.PropertyType.LongInt);
			floatValueColumn = base.AddColumn("FloatValue", global::Zenvidex.Fenvolin.Data.PropertyType.Float);
			// DateValue is the only DateTime column in this view. StringValue and the columns
			// before it are Text or Identifier.
			dateValueColumn = base.AddColumn("DateValue", global::Zenvidex.Fenvolin.Data.PropertyType.DateTime);
			stringValueColumn = base.AddColumn("StringValue", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			boolValueColumn = base.AddColumn("BoolValue", global::Zenvidex.Fenvolin.Data.PropertyType.Boolean);
		}

		/// <summary>
		/// The NoInlining getter returns the Identifier column registered first in the constructor.
		/// </summary>
		public global::Zenvidex.Fenvolin.QB.SourceColumn ID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return idColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn QueryID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return queryIdColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn EmployeeID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return employeeIdColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn Name
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return nameColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn ParameterType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return parameterTypeColumn;
			}
		}

		/// <summary>
		/// Returns the LongInt column. Callers that compare it against a value should supply a
		/// whole number that fits a long.
		/// </summary>
		public global::Zenvidex.Fenvolin.QB.SourceColumn IntValue
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return intValueColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn FloatValue
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return floatValueColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn DateValue
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return dateValueColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn StringValue
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return stringValueColumn;
			}
		}

		/// <summary>
		/// Last property of this view. It returns the Boolean column registered last in the
		/// constructor.
		/// </summary>
		public global::Zenvidex.Fenvolin.QB.SourceColumn BoolValue
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return boolValueColumn;
			}
		}
	}

	/// <summary>
	/// Maps the RegCardMovementOfGoods view, tagged with Views.RegCardMovementOfGoods. Each row
	/// describes one movement of goods on a registration card and carries document, specification
	/// and card identifiers, the two parties, and separate quantity and sum figures for goods
	/// placed into stock and removed from stock.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	[global::Zenvidex.Fenvolin.QB.ViewId(global::Zenvidex.Fenvolin.QB.Views.RegCardMovementOfGoods)]
	public sealed class RegCardMovementOfGoods : global::Zenvidex.Fenvolin.QB.ViewBase
	{
		/// <summary>
		/// AccDocID, AccSpecID and RegCardID are the Identifier columns that link a movement row to
		/// its document, its specification line and its card. The Number columns that follow are
		/// Text, not Identifier.
		/// </summary>
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn accDocIdColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn accSpecIdColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn regCardIdColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn operationColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn regCardNumberColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn dateColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn accDocNumberColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn linkTypeCommentColumn;
		/// <summary>
		/// Supplier and consumer each come as an Identifier plus a Text name, so a query can filter
		/// on the ID and show the name without joining another view.
		/// </summary>
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn supplierIdColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn supplierNameColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn consumerIdColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn consumerNameColumn;
		/// <summary>
		/// Placement and removal figures are kept in separate columns, not as one signed value. A
		/// net movement has to be computed by the caller, for example placement 10 and removal 4
		/// give 6.
		/// </summary>
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn stockPlacementQuantityColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn stockPlacementSumColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn stockRemovalQuantityColumn;
		private readonly global::Zenvidex.Fenvolin.QB.SourceColumn stockRemovalSumColumn;

		/// <summary>
		/// Registers all sixteen columns before the constructor returns, so every property is
		/// non-null once the object exists. Direct calls raise the Obsolete warning.
		/// </summary>
		[global::System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RegCardMovementOfGoods(global::Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			accDocIdColumn = base.AddColumn("AccDocID", global::Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			accSpecIdColumn = base.AddColumn("AccSpecID", global::Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			regCardIdColumn = base.AddColumn("RegCardID", global::Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			operationColumn = base.AddColumn("Operation", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			regCardNumberColumn = base.AddColumn("RegCardNumber", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			// Date is the only DateTime column in this view, so period filters on movements go
			// through it.
			dateColumn = base.AddColumn("Date", global::Zenvidex.Fenvolin.Data.PropertyType.DateTime);
			accDocNumberColumn = base.AddColumn("AccDocNumber", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			linkTypeCommentColumn = base.AddColumn("LinkTypeComment", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			supplierIdColumn = base.AddColumn("SupplierID", global::Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			supplierNameColumn = base.AddColumn("SupplierName", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			consumerIdColumn = base.AddColumn("ConsumerID", global::Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			consumerNameColumn = base.AddColumn("ConsumerName", global::Zenvidex.Fenvolin.Data.PropertyType.Text);
			// All four quantity and sum columns use PropertyType.Float, and comparisons against
			// them use floating-point values.
			stockPlacementQuantityColumn = base.AddColumn("StockPlacementQuantity", global::Zenvidex.Fenvolin.Data.PropertyType.Float);
			stockPlacementSumColumn = base.AddColumn("StockPlacementSum", global::Zenvidex.Fenvolin.Data.PropertyType.Float);
			stockRemovalQuantityColumn = base.AddColumn("StockRemovalQuantity", global::Zenvidex.Fenvolin.Data.PropertyType.Float);
			stockRemovalSumColumn = base.AddColumn("StockRemovalSum", global::Zenvidex.Fenvolin.Data.PropertyType.Float);
		}

		/// <summary>
		/// Returns the Identifier column for the document. Like every getter here, it is NoInlining
		/// and only returns the stored field.
		/// </summary>
		public global::Zenvidex.Fenvolin.QB.SourceColumn AccDocID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return accDocIdColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn AccSpecID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return accSpecIdColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn RegCardID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return regCardIdColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn Operation
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return operationColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn RegCardNumber
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return regCardNumberColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn Date
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return dateColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn AccDocNumber
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return accDocNumberColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn LinkTypeComment
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return linkTypeCommentColumn;
			}
		}

		/// <summary>
		/// SupplierID and ConsumerID return Identifier columns, while SupplierName and ConsumerName
		/// return their Text counterparts.
		/// </summary>
		public global::Zenvidex.Fenvolin.QB.SourceColumn SupplierID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return supplierIdColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn SupplierName
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return supplierNameColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn ConsumerID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return consumerIdColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn ConsumerName
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return consumerNameColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn StockPlacementQuantity
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return stockPlacementQuantityColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn StockPlacementSum
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return stockPlacementSumColumn;
			}
		}

		public global::Zenvidex.Fenvolin.QB.SourceColumn StockRemovalQuantity
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return stockRemovalQuantityColumn;
			}
		}

		/// <summary>
		/// Last property of the file. It returns the Float column for the sum of goods removed from
		/// stock, the counterpart of StockPlacementSum.
		/// </summary>
		public global::Zenvidex.Fenvolin.QB.SourceColumn StockRemovalSum
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return stockRemovalSumColumn;
			}
		}
	}
}
