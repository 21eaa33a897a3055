/*
 * Internal read-only view of the counteragent id and the calculated specification's nomenclature
 * id.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal interface IAccountingSpecificationInfo
	{
		long CounteragentID
		{
			get;
		}

		long CalculatedSpecificationNomenclatureId
		{
			get;
		}
	}
}
