/*
 * Internal factory whose CreateNew returns one new BizObject.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal interface ICreateSingleObject
	{
		BizObject CreateNew();
	}
}
