/*
 * Describes a query view of 24 typed columns, with supplier and consumer columns in matching sets.
 * The constructor passes the owner query and alias to the base view, then registers every column
 * through AddColumn with a schema identifier and a PropertyType. Each returned SourceColumn goes
 * into a readonly field, and getter-only properties expose it. Query code reads these properties
 * to build select, filter or join expressions against this alias. The fields are set only in the
 * constructor, so each property returns one fixed object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// Partial data types:
	/// ID - Identifier
	/// OwnerID - Identifier
	/// ObjectID - Identifier
	/// LinkTypeID - Identifier
	/// LinkTypeNotation - Text
	/// AccDocID - Identifier
	/// Number - Text
	/// Comment - Text
	/// Date - DateTime
	/// IsAccepted - Boolean
	/// DocumentLinkTypeID - Identifier
	/// DocumentLinkTypeNotation - Text
	/// SupplierSum - Float
	/// ConsumerSum - Float
	/// SupplierType - Text
	/// SupplierID - Identifier
	/// SupplierNotation - Text
	/// SupplierName - Text
	/// ConsumerType - Text
	/// ConsumerID - Identifier
	/// ConsumerNotation - Text
	/// ConsumerName - Text
	/// ConsumerSpecItemCount - Integer
	/// SupplierSpecItemCount - Integer
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.BaseAccDocs)]
	[ComVisible(false)]
	public sealed class BaseAccDocs : ViewBase
	{
		/// <summary>
		/// The first group of fields holds the row's own identifiers together with the link-type
		/// identifier and its notation.
		/// </summary>
		readonly SourceColumn id;
		
		readonly SourceColumn ownerId;
		
		readonly SourceColumn objectId;
		
		readonly SourceColumn linkTypeId;
		
		readonly SourceColumn linkTypeNotation;
		
		/// <summary>
		/// Identifier of the linked accounting document. Number, comment, date and acceptance state
		/// follow.
		/// </summary>
		readonly SourceColumn accDocId;
		
		readonly SourceColumn number;
		
		readonly SourceColumn comment;
		
		/// <summary>
		/// Registered as DateTime, the only column of that type in this view.
		/// </summary>
		readonly SourceColumn date;
		
		/// <summary>
		/// Registered as Boolean, the only Boolean column in this view.
		/// </summary>
		readonly SourceColumn isAccepted;
		
		readonly SourceColumn documentLinkTypeId;
		
		readonly SourceColumn documentLinkTypeNotation;
		
		/// <summary>
		/// Supplier and consumer sums are both Float, and they are registered one after the other.
		/// </summary>
		readonly SourceColumn supplierSum;
		
		readonly SourceColumn consumerSum;
		
		/// <summary>
		/// Supplier and consumer types are registered as Text, unlike the Boolean CounteragentType
		/// column of AccountingSpecificationItems.
		/// </summary>
		readonly SourceColumn supplierType;
		
		readonly SourceColumn supplierId;
		
		readonly SourceColumn supplierNotation;
		
		readonly SourceColumn supplierName;
		
		readonly SourceColumn consumerType;
		
		readonly SourceColumn consumerId;
		
		readonly SourceColumn consumerNotation;
		
		readonly SourceColumn consumerName;
		
		/// <summary>
		/// The two spec item counts are registered as Integer, with the consumer count first.
		/// </summary>
		readonly SourceColumn consumerSpecItemCount;
		
		readonly SourceColumn supplierSpecItemCount;
		
		/// <summary>
		/// Direct calls raise a compiler warning that points to From.AddView&lt;T&gt;(alias). The
		/// base constructor gets owner and alias before any column is registered.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public BaseAccDocs(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// Each PropertyType here has to match the summary list and the schema column. A new
			// column needs a field, an AddColumn call in this constructor and a getter property.
			id = AddColumn(QSSchemaQB.BaseAccDocs.ID, PropertyType.Identifier);
			
			ownerId = AddColumn(QSSchemaQB.BaseAccDocs.OwnerID, PropertyType.Identifier);
			
			objectId = AddColumn(QSSchemaQB.BaseAccDocs.ObjectID, PropertyType.Identifier);
			
			linkTypeId = AddColumn(QSSchemaQB.BaseAccDocs.LinkTypeID, PropertyType.Identifier);
			
			linkTypeNotation = AddColumn(QSSchemaQB.BaseAccDocs.LinkTypeNotation, PropertyType.Text);
			
			accDocId = AddColumn(QSSchemaQB.BaseAccDocs.AccDocID, PropertyType.Identifier);
			
			number = AddColumn(QSSchemaQB.BaseAccDocs.Number, PropertyType.Text);
			
			comment = AddColumn(QSSchemaQB.BaseAccDocs.Comment, PropertyType.Text);
			
			// This is the only call that uses PropertyType.DateTime.
			date = AddColumn(QSSchemaQB.BaseAccDocs.Date, PropertyType.DateTime);
			
			isAccepted = AddColumn(QSSchemaQB.BaseAccDocs.IsAccepted, PropertyType.Boolean);
			
			documentLinkTypeId = AddColumn(QSSchemaQB.BaseAccDocs.DocumentLinkTypeID, PropertyType.Identifier);
			
			documentLinkTypeNotation = AddColumn(QSSchemaQB.BaseAccDocs.DocumentLinkTypeNotation, PropertyType.Text);
			
			supplierSum = AddColumn(QSSchemaQB.BaseAccDocs.SupplierSum, PropertyType.Float);
			
			consumerSum = AddColumn(QSSchemaQB.BaseAccDocs.ConsumerSum, PropertyType.Float);
			
			// The supplier set is type, ID, notation and name. The consumer set at ConsumerType
			// repeats the same four in the same order.
			supplierType = AddColumn(QSSchemaQB.BaseAccDocs.SupplierType, PropertyType.Text);
			
			supplierId = AddColumn(QSSchemaQB.BaseAccDocs.SupplierID, PropertyType.Identifier);
			
			supplierNotation = AddColumn(QSSchemaQB.BaseAccDocs.SupplierNotation, PropertyType.Text);
			
			supplierName = AddColumn(QSSchemaQB.BaseAccDocs.SupplierName, PropertyType.Text);
			
			consumerType = AddColumn(QSSchemaQB.BaseAccDocs.ConsumerType, PropertyType.Text);
			
			consumerId = AddColumn(QSSchemaQB.BaseAccDocs.ConsumerID, PropertyType.Identifier);
			
			consumerNotation = AddColumn(QSSchemaQB.BaseAccDocs.ConsumerNotation, PropertyType.Text);
			
			consumerName = AddColumn(QSSchemaQB.BaseAccDocs.ConsumerName, PropertyType.Text);
			
			// These two Integer registrations come last, so every field has been assigned by the
			// end of the constructor.
			consumerSpecItemCount = AddColumn(QSSchemaQB.BaseAccDocs.ConsumerSpecItemCount, PropertyType.Integer);
			
			supplierSpecItemCount = AddColumn(QSSchemaQB.BaseAccDocs.SupplierSpecItemCount, PropertyType.Integer);
		}
		
		/// <summary>
		/// Each property returns its readonly field unchanged and has no setter.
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
		/// Returns the Integer column that the constructor registered last.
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
}
