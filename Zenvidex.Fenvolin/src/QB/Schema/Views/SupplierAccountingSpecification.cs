/*
 * Describes one database view of supplier accounting specification lines to the query builder as a
 * fixed set of typed columns. The constructor registers every column on ViewBase through
 * AddColumn, pairing a column name with a PropertyType, and keeps each returned SourceColumn in a
 * readonly field. The read-only properties then hand those same column objects to code building a
 * select query, so a query refers to a column through a property instead of through its name
 * string. Nothing changes after construction, so every property returns a usable column as soon as
 * the constructor has finished.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

// ReSharper disable RedundantNameQualifier
// ReSharper disable once CheckNamespace
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	using global::System;
	using global::System.CodeDom.Compiler;
	using global::System.Collections.Generic;
	using global::System.Runtime.Serialization;
	using global::System.Runtime.InteropServices;
	using global::System.Data;
	using global::Zenvidex.Fenvolin;
	using global::Zenvidex.Fenvolin.Data;

	/// <summary>
	/// The CA2000 suppression covers the SourceColumn objects made in the constructor, which this
	/// class keeps in fields and never disposes. ViewId ties the class to the matching entry of
	/// QB.Views, and being sealed, the class has no columns beyond those listed here.
	/// </summary>
	[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Columns can't be disposed, because they are part of scheme")]
	[ComVisible(false)]
	[ViewId(global::Zenvidex.Fenvolin.QB.Views.SupplierAccountingSpecification)]
	public sealed class SupplierAccountingSpecification : ViewBase
	{
		/// <summary>
		/// Each field holds the column returned by one AddColumn call; being readonly, it is set
		/// only in the constructor, and its property always returns that same object.
		/// </summary>
		private readonly SourceColumn idColumn;
		private readonly SourceColumn accDocIdColumn;
		private readonly SourceColumn sortOrderColumn;
		private readonly SourceColumn nomenclatureIdColumn;
		private readonly SourceColumn nomenclatureNotationColumn;
		private readonly SourceColumn nomenclatureNameColumn;
		private readonly SourceColumn quantityColumn;
		private readonly SourceColumn sumColumn;
		private readonly SourceColumn commentColumn;
		private readonly SourceColumn regCardIdColumn;
		private readonly SourceColumn regCardNumberColumn;
		private readonly SourceColumn regCardCommentColumn;
		private readonly SourceColumn regCardCostColumn;
		private readonly SourceColumn measureNotationColumn;
		private readonly SourceColumn measureNameColumn;
		private readonly SourceColumn batchNumberColumn;
		private readonly SourceColumn batchCommentColumn;
		private readonly SourceColumn serialNumberColumn;
		private readonly SourceColumn serialNumberCommentColumn;
		/// <summary>
		/// RegCardClosed and CounteragentType are the two fields whose columns are registered as
		/// PropertyType.Boolean.
		/// </summary>
		private readonly SourceColumn regCardClosedColumn;
		private readonly SourceColumn counteragentTypeColumn;
		private readonly SourceColumn counteragentIdColumn;

		/// <summary>
		/// NoInlining stops the JIT from inlining this constructor, and the same attribute sits on
		/// every getter below. Obsolete turns a direct call into a compiler warning that points to
		/// From.AddView&lt;T&gt;(alias). The owner query and alias are passed to ViewBase before
		/// any column is added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public SupplierAccountingSpecification(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// The strings given to AddColumn are the only place the column names appear in this
			// class, so renaming a database column means changing only the string, while the field
			// and property can keep their names. The types are Identifier for the ID keys, Integer
			// for SortOrder, Float for Quantity, Sum and RegCardCost, Boolean for RegCardClosed
			// and CounteragentType, and Text for everything else.
			idColumn = AddColumn("ID", PropertyType.Identifier);
			accDocIdColumn = AddColumn("AccDocID", PropertyType.Identifier);
			sortOrderColumn = AddColumn("SortOrder", PropertyType.Integer);
			// NomenclatureID is the key, and NomenclatureNotation and NomenclatureName are its
			// text columns; the measure columns below use the same notation and name pair, while
			// batch and serial number each pair a number with a comment.
			nomenclatureIdColumn = AddColumn("NomenclatureID", PropertyType.Identifier);
			nomenclatureNotationColumn = AddColumn("NomenclatureNotation", PropertyType.Text);
			nomenclatureNameColumn = AddColumn("NomenclatureName", PropertyType.Text);
			quantityColumn = AddColumn("Quantity", PropertyType.Float);
			sumColumn = AddColumn("Sum", PropertyType.Float);
			commentColumn = AddColumn("Comment", PropertyType.Text);
			// The RegCard group gives the registration card's key, number, comment and cost here,
			// and its closed flag further down, next to the line's own Quantity and Sum.
			regCardIdColumn = AddColumn("RegCardID", PropertyType.Identifier);
			regCardNumberColumn = AddColumn("RegCardNumber", PropertyType.Text);
			regCardCommentColumn = AddColumn("RegCardComment", PropertyType.Text);
			regCardCostColumn = AddColumn("RegCardCost", PropertyType.Float);
			measureNotationColumn = AddColumn("MeasureNotation", PropertyType.Text);
			measureNameColumn = AddColumn("MeasureName", PropertyType.Text);
			batchNumberColumn = AddColumn("BatchNumber", PropertyType.Text);
			batchCommentColumn = AddColumn("BatchComment", PropertyType.Text);
			serialNumberColumn = AddColumn("SerialNumber", PropertyType.Text);
			serialNumberCommentColumn = AddColumn("SerialNumberComment", PropertyType.Text);
			regCardClosedColumn = AddColumn("RegCardClosed", PropertyType.Boolean);
			counteragentTypeColumn = AddColumn("CounteragentType", PropertyType.Boolean);
			counteragentIdColumn = AddColumn("CounteragentID", PropertyType.Identifier);
		}

		#region Schema view model
	
		/// <summary>
		/// ID
		/// </summary>
		public SourceColumn ID
		{
			// Every getter returns the field filled in the constructor, so repeated reads give the
			// same SourceColumn instance and never create a new column.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.idColumn; }
		}
	
		/// <summary>
		/// AccDocID
		/// </summary>
		public SourceColumn AccDocID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.accDocIdColumn; }
		}
	
		/// <summary>
		/// SortOrder
		/// </summary>
		public SourceColumn SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.sortOrderColumn; }
		}
	
		/// <summary>
		/// NomenclatureID
		/// </summary>
		public SourceColumn NomenclatureID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.nomenclatureIdColumn; }
		}
	
		/// <summary>
		/// NomenclatureNotation
		/// </summary>
		public SourceColumn NomenclatureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.nomenclatureNotationColumn; }
		}
	
		/// <summary>
		/// NomenclatureName
		/// </summary>
		public SourceColumn NomenclatureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.nomenclatureNameColumn; }
		}
	
		/// <summary>
		/// Quantity
		/// </summary>
		public SourceColumn Quantity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.quantityColumn; }
		}
	
		/// <summary>
		/// Sum
		/// </summary>
		public SourceColumn Sum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.sumColumn; }
		}
	
		/// <summary>
		/// Comment
		/// </summary>
		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.commentColumn; }
		}
	
		/// <summary>
		/// RegCardID
		/// </summary>
		public SourceColumn RegCardID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.regCardIdColumn; }
		}
	
		/// <summary>
		/// RegCardNumber
		/// </summary>
		public SourceColumn RegCardNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.regCardNumberColumn; }
		}
	
		/// <summary>
		/// RegCardComment
		/// </summary>
		public SourceColumn RegCardComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.regCardCommentColumn; }
		}
	
		/// <summary>
		/// RegCardCost
		/// </summary>
		public SourceColumn RegCardCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.regCardCostColumn; }
		}
	
		/// <summary>
		/// MeasureNotation
		/// </summary>
		public SourceColumn MeasureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.measureNotationColumn; }
		}
	
		/// <summary>
		/// MeasureName
		/// </summary>
		public SourceColumn MeasureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.measureNameColumn; }
		}
	
		/// <summary>
		/// BatchNumber
		/// </summary>
		public SourceColumn BatchNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.batchNumberColumn; }
		}
	
		/// <summary>
		/// BatchComment
		/// </summary>
		public SourceColumn BatchComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.batchCommentColumn; }
		}
	
		/// <summary>
		/// SerialNumber
		/// </summary>
		public SourceColumn SerialNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.serialNumberColumn; }
		}
	
		/// <summary>
		/// SerialNumberComment
		/// </summary>
		public SourceColumn SerialNumberComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.serialNumberCommentColumn; }
		}
	
		/// <summary>
		/// RegCardClosed
		/// </summary>
		public SourceColumn RegCardClosed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.regCardClosedColumn; }
		}
	
		/// <summary>
		/// CounteragentType
		/// </summary>
		public SourceColumn CounteragentType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.counteragentTypeColumn; }
		}
	
		/// <summary>
		/// CounteragentID
		/// </summary>
		public SourceColumn CounteragentID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.counteragentIdColumn; }
		}
		#endregion	
	}
}

// ReSharper restore RedundantNameQualifier
