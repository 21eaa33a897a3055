/*
 * Describes a query view of links between accounting documents, so that queries can select and
 * filter its columns through typed properties. The constructor hands the owning query and alias to
 * ViewBase. It then registers twenty columns through AddColumn and keeps each returned
 * SourceColumn in a readonly field, and every public property only returns its field. The ViewId
 * attribute binds the sealed class to the AccDocs view identifier. The constructor is meant to be
 * reached through the query's From.AddView<T>(alias) rather than called directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// Представление данных "Зависимости документов"
	/// </summary>
	[ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.AccDocs)]
	public sealed class AccDocs : ViewBase
	{
		/// <summary>
		/// NoInlining on the constructor and on every getter keeps the JIT from folding these
		/// members into their callers, so each stays a separate call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public AccDocs(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Each column is registered under nameof of its own property, so the column name
			// always matches the property name, and renaming a property changes the name passed to
			// AddColumn. The second argument fixes the column's PropertyType, for example
			// Identifier here. Every field is assigned once, here, in the order listed.
			id = AddColumn(nameof(ID), PropertyType.Identifier);
			number = AddColumn(nameof(Number), PropertyType.Text);
			comment = AddColumn(nameof(Comment), PropertyType.Text);
			date = AddColumn(nameof(Date), PropertyType.DateTime);
			isAccepted = AddColumn(nameof(IsAccepted), PropertyType.Boolean);
			linkTypeId = AddColumn(nameof(LinkTypeID), PropertyType.Identifier);
			linkTypeNotation = AddColumn(nameof(LinkTypeNotation), PropertyType.Text);
			linkTypeUid = AddColumn(nameof(LinkTypeUID), PropertyType.Text);
			// Both sums are registered as Float, while the two spec item counts below are Integer.
			// Changing a PropertyType changes what AddColumn is told about that column.
			supplierSum = AddColumn(nameof(SupplierSum), PropertyType.Float);
			consumerSum = AddColumn(nameof(ConsumerSum), PropertyType.Float);
			supplierType = AddColumn(nameof(SupplierType), PropertyType.Text);
			supplierId = AddColumn(nameof(SupplierID), PropertyType.Identifier);
			supplierNotation = AddColumn(nameof(SupplierNotation), PropertyType.Text);
			supplierName = AddColumn(nameof(SupplierName), PropertyType.Text);
			consumerType = AddColumn(nameof(ConsumerType), PropertyType.Text);
			consumerId = AddColumn(nameof(ConsumerID), PropertyType.Identifier);
			consumerNotation = AddColumn(nameof(ConsumerNotation), PropertyType.Text);
			consumerName = AddColumn(nameof(ConsumerName), PropertyType.Text);
			consumerSpecItemCount = AddColumn(nameof(ConsumerSpecItemCount), PropertyType.Integer);
			supplierSpecItemCount = AddColumn(nameof(SupplierSpecItemCount), PropertyType.Integer);
		}
		/// <summary>
		/// Readonly, so once the constructor has run, each SourceColumn reference stays fixed for
		/// the life of the view.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn number;
		private readonly SourceColumn comment;
		private readonly SourceColumn date;
		private readonly SourceColumn isAccepted;
		private readonly SourceColumn linkTypeId;
		private readonly SourceColumn linkTypeNotation;
		private readonly SourceColumn linkTypeUid;
		private readonly SourceColumn supplierSum;
		private readonly SourceColumn consumerSum;
		private readonly SourceColumn supplierType;
		private readonly SourceColumn supplierId;
		private readonly SourceColumn supplierNotation;
		private readonly SourceColumn supplierName;
		private readonly SourceColumn consumerType;
		private readonly SourceColumn consumerId;
		private readonly SourceColumn consumerNotation;
		private readonly SourceColumn consumerName;
		private readonly SourceColumn consumerSpecItemCount;
		private readonly SourceColumn supplierSpecItemCount;

		/// <summary>
		/// Every property below only returns the field set in the constructor, so repeated reads
		/// give the same SourceColumn instance.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return id; }
		}

		public SourceColumn Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return number; }
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return comment; }
		}

		public SourceColumn Date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return date; }
		}

		public SourceColumn IsAccepted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isAccepted; }
		}

		public SourceColumn LinkTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return linkTypeId; }
		}

		public SourceColumn LinkTypeNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return linkTypeNotation; }
		}

		public SourceColumn LinkTypeUID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return linkTypeUid; }
		}

		public SourceColumn SupplierSum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return supplierSum; }
		}

		public SourceColumn ConsumerSum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return consumerSum; }
		}

		public SourceColumn SupplierType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return supplierType; }
		}

		public SourceColumn SupplierID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return supplierId; }
		}

		public SourceColumn SupplierNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return supplierNotation; }
		}

		public SourceColumn SupplierName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return supplierName; }
		}

		public SourceColumn ConsumerType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return consumerType; }
		}

		public SourceColumn ConsumerID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return consumerId; }
		}

		public SourceColumn ConsumerNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return consumerNotation; }
		}

		public SourceColumn ConsumerName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return consumerName; }
		}

		public SourceColumn ConsumerSpecItemCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return consumerSpecItemCount; }
		}

		public SourceColumn SupplierSpecItemCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return supplierSpecItemCount; }
		}
	}
}
