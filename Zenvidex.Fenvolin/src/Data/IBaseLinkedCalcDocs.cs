/*
 * Column descriptors for linked calculated documents: link type id and notation, sort order,
 * object id and owner id.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface IBaseLinkedCalcDocs
	{
		FieldPropertyDef DocumentLinkTypeID
		{
			get;
		}

		FieldPropertyDef DocumentLinkTypeNotation
		{
			get;
		}

		FieldPropertyDef SortOrder
		{
			get;
		}

		FieldPropertyDef ObjectID
		{
			get;
		}

		FieldPropertyDef OwnerID
		{
			get;
		}
	}
}
