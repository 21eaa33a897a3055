/*
 * Column descriptors for calculated documents: comment, number, date, acceptance, and link type id
 * and notation. They also cover one counteragent's type, id, notation and name, a single sum, and
 * status id, notation, name and UID.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface ICalculatedDocumentsBase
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

		PropertyDef CounteragentType
		{
			get;
		}

		PropertyDef CounteragentID
		{
			get;
		}

		PropertyDef CounteragentNotation
		{
			get;
		}

		PropertyDef CounteragentName
		{
			get;
		}

		PropertyDef Sum
		{
			get;
		}

		PropertyDef StatusID
		{
			get;
		}

		PropertyDef StatusNotation
		{
			get;
		}

		PropertyDef StatusName
		{
			get;
		}

		PropertyDef StatusUID
		{
			get;
		}
	}
}
