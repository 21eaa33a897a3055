/*
 * Provides an abstract, generic collection base that adds typed accessors for the field
 * definitions of accounting-document specification lines linked to a component. Each getter
 * returns the entry of the inherited PropertyDefs lookup whose key is a string literal equal to
 * the getter's name, so the class holds no state of its own. The constraint on T requires items to
 * derive from LinkedItemOfAccountingDocumentSpecificationForComponentCollectionBase and to have a
 * parameterless constructor, which lets generic code build items with new T().
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public abstract class LinkedItemsOfAccountingDocumentSpecificationForComponentCollectionBase<T> : InventoryObjectsLinkedToComponentCollectionBase<T> where T : LinkedItemOfAccountingDocumentSpecificationForComponentCollectionBase, new()
	{
		
		/// <summary>
		/// The lookup uses the string key, not the property name, so renaming a getter leaves the
		/// key unchanged. If a definition is renamed, its key literal must be changed as well.
		/// </summary>
		public PropertyDef AccDocID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["AccDocID"];
			}
		}
		
		public PropertyDef Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Comment"];
			}
		}
		
		public PropertyDef Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Number"];
			}
		}
		
		public PropertyDef Date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Date"];
			}
		}
		
		public PropertyDef IsAccepted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["IsAccepted"];
			}
		}
		
		/// <summary>
		/// The link type is exposed under two keys, an ID and a Notation. These are separate
		/// lookups, and nothing in this class keeps them consistent with each other.
		/// </summary>
		public PropertyDef DocumentLinkTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["DocumentLinkTypeID"];
			}
		}
		
		public PropertyDef DocumentLinkTypeNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["DocumentLinkTypeNotation"];
			}
		}
		
		/// <summary>
		/// The supplier and consumer sides each expose a type, ID, notation, name and sum key. Keys
		/// on the two sides differ only in their prefix, so adding a field to one side means adding
		/// a separately named key for the other.
		/// </summary>
		public PropertyDef SupplierType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["SupplierType"];
			}
		}
		
		public PropertyDef ConsumerType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["ConsumerType"];
			}
		}
		
		public PropertyDef SupplierID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["SupplierID"];
			}
		}
		
		public PropertyDef SupplierNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["SupplierNotation"];
			}
		}
		
		public PropertyDef SupplierName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["SupplierName"];
			}
		}
		
		public PropertyDef ConsumerID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["ConsumerID"];
			}
		}
		
		public PropertyDef ConsumerNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["ConsumerNotation"];
			}
		}
		
		public PropertyDef ConsumerName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["ConsumerName"];
			}
		}
		
		public PropertyDef SupplierSum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["SupplierSum"];
			}
		}
		
		public PropertyDef ConsumerSum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["ConsumerSum"];
			}
		}
		
		/// <summary>
		/// AccSpecificationID is a separate key from AccDocID above, so callers can reach the
		/// document and the specification line through different definitions.
		/// </summary>
		public PropertyDef AccSpecificationID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["AccSpecificationID"];
			}
		}
		
		public PropertyDef NomenclatureID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["NomenclatureID"];
			}
		}
		
		public PropertyDef NomenclatureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["NomenclatureNotation"];
			}
		}
		
		public PropertyDef NomenclatureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["NomenclatureName"];
			}
		}
		
		public PropertyDef Quantity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Quantity"];
			}
		}
		
		public PropertyDef Sum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Sum"];
			}
		}
		
		/// <summary>
		/// The RegCard, Batch and SerialNumber groups each pair a value key with a comment key.
		/// Only RegCard also has a cost key.
		/// </summary>
		public PropertyDef RegCardID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["RegCardID"];
			}
		}
		
		public PropertyDef RegCardNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["RegCardNumber"];
			}
		}
		
		public PropertyDef RegCardComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["RegCardComment"];
			}
		}
		
		public PropertyDef RegCardCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["RegCardCost"];
			}
		}
		
		public PropertyDef MeasureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["MeasureNotation"];
			}
		}
		
		public PropertyDef MeasureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["MeasureName"];
			}
		}
		
		public PropertyDef BatchNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["BatchNumber"];
			}
		}
		
		public PropertyDef BatchComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["BatchComment"];
			}
		}
		
		public PropertyDef SerialNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["SerialNumber"];
			}
		}
		
		public PropertyDef SerialNumberComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["SerialNumberComment"];
			}
		}
		
		/// <summary>
		/// SortOrder is the last key exposed here. Any definition not listed above can only be
		/// reached through PropertyDefs directly.
		/// </summary>
		public PropertyDef SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["SortOrder"];
			}
		}
		
		/// <summary>
		/// The constructor is protected because the class is abstract, so only subclasses can
		/// construct it. It adds no initialization beyond the base constructor, and nothing in this
		/// class fills PropertyDefs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected LinkedItemsOfAccountingDocumentSpecificationForComponentCollectionBase(): base()
		{
		}
	
		
	}
}
