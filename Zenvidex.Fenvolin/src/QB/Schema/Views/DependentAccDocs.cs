/*
 * Describes, for the query builder, a view of accounting documents linked to an object. The
 * constructor registers twenty-five typed columns on the ViewBase, keeps each returned
 * SourceColumn in a readonly field, and exposes each one through a getter. The base call ties the
 * view to its owning SelectQueryBase and alias before any column is added, so every column belongs
 * to that aliased view. After construction the column set is fixed, and callers only read the
 * stored SourceColumn objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.Views
{


	#region DependentAccDocs

///<summary>
///<para>Зависимые учетные документы</para>
///</summary>
[ViewId(Zenvidex.Fenvolin.QB.Views.DependentAccDocs)]
[ComVisible(false)]
public sealed class DependentAccDocs : ViewBase
{
		/// <summary>
		/// Each field holds the SourceColumn that AddColumn returns in the constructor. Because it
		/// is readonly, it is assigned exactly once there and is never replaced.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn ownerId;
		private readonly SourceColumn objectId;
		private readonly SourceColumn linkTypeId;
		private readonly SourceColumn linkTypeNotation;
		private readonly SourceColumn sortOrder;
		private readonly SourceColumn accDocId;
		private readonly SourceColumn number;
		private readonly SourceColumn comment;
		private readonly SourceColumn date;
		private readonly SourceColumn isAccepted;
		private readonly SourceColumn documentLinkTypeId;
		private readonly SourceColumn documentLinkTypeNotation;
		/// <summary>
		/// Sums and parties come in supplier/consumer pairs, and each side has its own type,
		/// identifier, notation and name.
		/// </summary>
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
        /// NoInlining on the constructor and on every getter makes the JIT keep each one as a real
        /// call instead of inlining its body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		/// <summary>
		/// Don't use it directly, replace with <code>*.From.AddView&lt;T&gt;(alias)</code>
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public DependentAccDocs(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// Each call passes a D member with a PropertyType and stores the result. IDs use
			// Identifier; notations, names and party types use Text; SortOrder and item counts use
			// Integer.
			id = AddColumn(D.ID, PropertyType.Identifier);
			ownerId = AddColumn(D.OwnerID, PropertyType.Identifier);
			objectId = AddColumn(D.ObjectID, PropertyType.Identifier);
			linkTypeId = AddColumn(D.LinkTypeID, PropertyType.Identifier);
			linkTypeNotation = AddColumn(D.LinkTypeNotation, PropertyType.Text);
			sortOrder = AddColumn(D.SortOrder, PropertyType.Integer);
			accDocId = AddColumn(D.AccDocID, PropertyType.Identifier);
			number = AddColumn(D.Number, PropertyType.Text);
			comment = AddColumn(D.Comment, PropertyType.Text);
			// Date is the only DateTime column here, and IsAccepted is the only Boolean one.
			date = AddColumn(D.Date, PropertyType.DateTime);
			isAccepted = AddColumn(D.IsAccepted, PropertyType.Boolean);
			documentLinkTypeId = AddColumn(D.DocumentLinkTypeID, PropertyType.Identifier);
			documentLinkTypeNotation = AddColumn(D.DocumentLinkTypeNotation, PropertyType.Text);
			// Both sums are registered as Float, unlike the Integer item counts below.
			supplierSum = AddColumn(D.SupplierSum, PropertyType.Float);
			consumerSum = AddColumn(D.ConsumerSum, PropertyType.Float);
			// SupplierType and ConsumerType are Text, while the matching SupplierID and ConsumerID
			// are Identifier.
			supplierType = AddColumn(D.SupplierType, PropertyType.Text);
			supplierId = AddColumn(D.SupplierID, PropertyType.Identifier);
			supplierNotation = AddColumn(D.SupplierNotation, PropertyType.Text);
			supplierName = AddColumn(D.SupplierName, PropertyType.Text);
			consumerType = AddColumn(D.ConsumerType, PropertyType.Text);
			consumerId = AddColumn(D.ConsumerID, PropertyType.Identifier);
			consumerNotation = AddColumn(D.ConsumerNotation, PropertyType.Text);
			consumerName = AddColumn(D.ConsumerName, PropertyType.Text);
			// The item counts are registered last, consumer before supplier, which is the reverse
			// of the supplier-then-consumer order used above.
			consumerSpecItemCount = AddColumn(D.ConsumerSpecItemCount, PropertyType.Integer);
			supplierSpecItemCount = AddColumn(D.SupplierSpecItemCount, PropertyType.Integer);
		}
		
		
	
		/// <summary>
		/// Getters do nothing but return the field set in the constructor, so reading a column
		/// twice yields the same object.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return id;
			}
		}
	
		public SourceColumn OwnerID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ownerId;
			}
		}
	
		public SourceColumn ObjectID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return objectId;
			}
		}
	
		public SourceColumn LinkTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return linkTypeId;
			}
		}
	
		public SourceColumn LinkTypeNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return linkTypeNotation;
			}
		}
	
		public SourceColumn SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return sortOrder;
			}
		}
	
		public SourceColumn AccDocID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return accDocId;
			}
		}
	
		public SourceColumn Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return number;
			}
		}
	
		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return comment;
			}
		}
	
		public SourceColumn Date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return date;
			}
		}
	
		public SourceColumn IsAccepted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isAccepted;
			}
		}
	
		public SourceColumn DocumentLinkTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return documentLinkTypeId;
			}
		}
	
		public SourceColumn DocumentLinkTypeNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return documentLinkTypeNotation;
			}
		}
	
		public SourceColumn SupplierSum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return supplierSum;
			}
		}
	
		public SourceColumn ConsumerSum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return consumerSum;
			}
		}
	
		public SourceColumn SupplierType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return supplierType;
			}
		}
	
		public SourceColumn SupplierID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return supplierId;
			}
		}
	
		public SourceColumn SupplierNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return supplierNotation;
			}
		}
	
		public SourceColumn SupplierName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return supplierName;
			}
		}
	
		public SourceColumn ConsumerType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return consumerType;
			}
		}
	
		public SourceColumn ConsumerID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return consumerId;
			}
		}
	
		public SourceColumn ConsumerNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return consumerNotation;
			}
		}
	
		public SourceColumn ConsumerName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return consumerName;
			}
		}
	
		public SourceColumn ConsumerSpecItemCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return consumerSpecItemCount;
			}
		}
	
		/// <summary>
		/// A new column needs a field, an AddColumn call in the constructor and a getter like this
		/// one, and the three must be kept in step.
		/// </summary>
		public SourceColumn SupplierSpecItemCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return supplierSpecItemCount;
			}
		}
	
	}
	#endregion

}
