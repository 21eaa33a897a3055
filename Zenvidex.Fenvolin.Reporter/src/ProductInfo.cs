/*
 * Product information class that adds nothing to CommonProductInfo.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Reporter
{
	class ProductInfo: CommonProductInfo
	{
	}
}
