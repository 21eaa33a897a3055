/*
 * Declares product information that adds nothing to its common base.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QueryDesigner
{
	internal class ProductInfo : CommonProductInfo
	{
    }
}
