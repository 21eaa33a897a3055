/*
 * Names of the two report parameters that NomenclatureComponentCollectionID fills: the product item and its
 * component set.
 */
namespace Zenvidex.Fenvolin.Main.ReportForms
{
	internal static class NomenclatureComponentCollectionIDReport
	{
		public const string PARAM_NOMENCLATURE_ID = "NomenclatureID";

		public const string PARAM_COLLECTION_ID = "CollectionID";
	}
}
