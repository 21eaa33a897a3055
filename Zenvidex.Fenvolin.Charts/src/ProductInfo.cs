/*
 * Supplies this plug-in's product details entirely through inherited CommonProductInfo behaviour.
 */
namespace Zenvidex.Fenvolin.Charts
{
	using Zenvidex.Fenvolin.Data;

	internal class ProductInfo : CommonProductInfo
	{
	}
}
