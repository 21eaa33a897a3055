/*
 * Internal read-write AddNewDoc flag, matching the accounting document internal contract.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal interface ICalculatedDocumentsInternalBase
	{
		bool AddNewDoc
		{
			get;
			set;
		}
	}
}
