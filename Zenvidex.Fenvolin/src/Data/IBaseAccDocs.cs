/*
 * Column descriptors for an accounting document: comment, number, date, an acceptance flag, and
 * link type id and notation. Supplier and consumer each get a mirrored set of type, id, notation,
 * name and sum.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface IBaseAccDocs
	{
		PropertyDef Comment
		{
			get;
		}

		PropertyDef Number
		{
			get;
		}

		PropertyDef Date
		{
			get;
		}

		PropertyDef IsAccepted
		{
			get;
		}

		PropertyDef LinkTypeID
		{
			get;
		}

		PropertyDef LinkTypeNotation
		{
			get;
		}

		PropertyDef SupplierType
		{
			get;
		}

		PropertyDef ConsumerType
		{
			get;
		}

		PropertyDef SupplierID
		{
			get;
		}

		PropertyDef SupplierNotation
		{
			get;
		}

		PropertyDef SupplierName
		{
			get;
		}

		PropertyDef ConsumerID
		{
			get;
		}

		PropertyDef ConsumerNotation
		{
			get;
		}

		PropertyDef ConsumerName
		{
			get;
		}

		PropertyDef SupplierSum
		{
			get;
		}

		PropertyDef ConsumerSum
		{
			get;
		}
	}
}
