/*
 * Describes one queryable view of 21 typed columns for the query builder, attached to an owning
 * select query under an alias. The constructor passes the owner and alias to the base view and
 * then registers each column once through AddColumn, pairing a schema column identifier with a
 * PropertyType. It keeps each returned SourceColumn in a readonly field. Read-only properties hand
 * those same objects to query code for selecting, filtering, sorting or joining. Because the
 * fields are assigned only in the constructor, a column is available only after the view has been
 * built.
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
	/// AccDocID - Identifier
	/// SortOrder - Integer
	/// NomenclatureID - Identifier
	/// NomenclatureNotation - Text
	/// NomenclatureName - Text
	/// Quantity - Float
	/// Sum - Float
	/// RegCardID - Identifier
	/// RegCardNumber - Text
	/// RegCardComment - Text
	/// RegCardCost - Float
	/// MeasureNotation - Text
	/// MeasureName - Text
	/// BatchNumber - Text
	/// BatchComment - Text
	/// SerialNumber - Text
	/// SerialNumberComment - Text
	/// RegCardClosed - Boolean
	/// CounteragentType - Boolean
	/// CounteragentID - Identifier
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.AccountingSpecificationItems)]
	[ComVisible(false)]
	public sealed class AccountingSpecificationItems : ViewBase
	{
		/// <summary>
		/// Each readonly field holds the SourceColumn that AddColumn returned for one schema
		/// column, so every property read gives back that same object for the life of the view.
		/// </summary>
		readonly SourceColumn id;
		
		/// <summary>
		/// Identifier column that joins these rows to an accounting document.
		/// </summary>
		readonly SourceColumn accDocId;
		
		readonly SourceColumn sortOrder;
		
		readonly SourceColumn nomenclatureId;
		
		readonly SourceColumn nomenclatureNotation;
		
		readonly SourceColumn nomenclatureName;
		
		/// <summary>
		/// Quantity and sum are both registered as Float, so comparisons built on them use that
		/// column type.
		/// </summary>
		readonly SourceColumn quantity;
		
		readonly SourceColumn sum;
		
		readonly SourceColumn regCardId;
		
		readonly SourceColumn regCardNumber;
		
		readonly SourceColumn regCardComment;
		
		readonly SourceColumn regCardCost;
		
		readonly SourceColumn measureNotation;
		
		readonly SourceColumn measureName;
		
		readonly SourceColumn batchNumber;
		
		readonly SourceColumn batchComment;
		
		readonly SourceColumn serialNumber;
		
		readonly SourceColumn serialNumberComment;
		
		/// <summary>
		/// Registered as Boolean. A new column needs three matching parts: this field, an AddColumn
		/// call with the right PropertyType in the constructor, and a property.
		/// </summary>
		readonly SourceColumn regCardClosed;
		
		/// <summary>
		/// The type here is Boolean, while the supplier and consumer type columns of BaseAccDocs
		/// are registered as Text. Query values must match each column's own registration.
		/// </summary>
		readonly SourceColumn counteragentType;
		
		readonly SourceColumn counteragentId;
		
		/// <summary>
		/// The Obsolete attribute makes any direct call raise a compiler warning pointing to
		/// From.AddView&lt;T&gt;(alias). The base constructor runs first, so owner and alias are
		/// set before any AddColumn call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public AccountingSpecificationItems(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// Each call uses one identifier from QSSchemaQB.AccountingSpecificationItems and one
			// PropertyType. These types match the data-type list in the class summary, and both
			// must change together.
			id = AddColumn(QSSchemaQB.AccountingSpecificationItems.ID, PropertyType.Identifier);
			
			accDocId = AddColumn(QSSchemaQB.AccountingSpecificationItems.AccDocID, PropertyType.Identifier);
			
			sortOrder = AddColumn(QSSchemaQB.AccountingSpecificationItems.SortOrder, PropertyType.Integer);
			
			nomenclatureId = AddColumn(QSSchemaQB.AccountingSpecificationItems.NomenclatureID, PropertyType.Identifier);
			
			nomenclatureNotation = AddColumn(QSSchemaQB.AccountingSpecificationItems.NomenclatureNotation, PropertyType.Text);
			
			nomenclatureName = AddColumn(QSSchemaQB.AccountingSpecificationItems.NomenclatureName, PropertyType.Text);
			
			// Quantity and Sum share PropertyType.Float, as does RegCardCost further down.
			quantity = AddColumn(QSSchemaQB.AccountingSpecificationItems.Quantity, PropertyType.Float);
			
			sum = AddColumn(QSSchemaQB.AccountingSpecificationItems.Sum, PropertyType.Float);
			
			regCardId = AddColumn(QSSchemaQB.AccountingSpecificationItems.RegCardID, PropertyType.Identifier);
			
			regCardNumber = AddColumn(QSSchemaQB.AccountingSpecificationItems.RegCardNumber, PropertyType.Text);
			
			regCardComment = AddColumn(QSSchemaQB.AccountingSpecificationItems.RegCardComment, PropertyType.Text);
			
			regCardCost = AddColumn(QSSchemaQB.AccountingSpecificationItems.RegCardCost, PropertyType.Float);
			
			measureNotation = AddColumn(QSSchemaQB.AccountingSpecificationItems.MeasureNotation, PropertyType.Text);
			
			measureName = AddColumn(QSSchemaQB.AccountingSpecificationItems.MeasureName, PropertyType.Text);
			
			batchNumber = AddColumn(QSSchemaQB.AccountingSpecificationItems.BatchNumber, PropertyType.Text);
			
			batchComment = AddColumn(QSSchemaQB.AccountingSpecificationItems.BatchComment, PropertyType.Text);
			
			serialNumber = AddColumn(QSSchemaQB.AccountingSpecificationItems.SerialNumber, PropertyType.Text);
			
			serialNumberComment = AddColumn(QSSchemaQB.AccountingSpecificationItems.SerialNumberComment, PropertyType.Text);
			
			// RegCardClosed and CounteragentType are the only Boolean columns in this view.
			regCardClosed = AddColumn(QSSchemaQB.AccountingSpecificationItems.RegCardClosed, PropertyType.Boolean);
			
			counteragentType = AddColumn(QSSchemaQB.AccountingSpecificationItems.CounteragentType, PropertyType.Boolean);
			
			// This is the last of the 21 registrations. Once it runs, every field is set.
			counteragentId = AddColumn(QSSchemaQB.AccountingSpecificationItems.CounteragentID, PropertyType.Identifier);
		}
		
		/// <summary>
		/// Each property has only a getter and returns the stored field unchanged. Callers cannot
		/// replace a column, only use it in a query.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return id;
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
		
		public SourceColumn SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return sortOrder;
			}
		}
		
		public SourceColumn NomenclatureID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return nomenclatureId;
			}
		}
		
		public SourceColumn NomenclatureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return nomenclatureNotation;
			}
		}
		
		public SourceColumn NomenclatureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return nomenclatureName;
			}
		}
		
		public SourceColumn Quantity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return quantity;
			}
		}
		
		public SourceColumn Sum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return sum;
			}
		}
		
		public SourceColumn RegCardID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return regCardId;
			}
		}
		
		public SourceColumn RegCardNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return regCardNumber;
			}
		}
		
		public SourceColumn RegCardComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return regCardComment;
			}
		}
		
		public SourceColumn RegCardCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return regCardCost;
			}
		}
		
		public SourceColumn MeasureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return measureNotation;
			}
		}
		
		public SourceColumn MeasureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return measureName;
			}
		}
		
		public SourceColumn BatchNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return batchNumber;
			}
		}
		
		public SourceColumn BatchComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return batchComment;
			}
		}
		
		public SourceColumn SerialNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return serialNumber;
			}
		}
		
		public SourceColumn SerialNumberComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return serialNumberComment;
			}
		}
		
		public SourceColumn RegCardClosed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return regCardClosed;
			}
		}
		
		public SourceColumn CounteragentType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return counteragentType;
			}
		}
		
		/// <summary>
		/// Returns the Identifier column registered last in the constructor.
		/// </summary>
		public SourceColumn CounteragentID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return counteragentId;
			}
		}
		
	}
}
