/*
 * Sealed, empty subclass that adds nothing to the shared product-info base.
 */
namespace Zenvidex.Fenvolin.Update
{
	internal sealed class ProductInfo : Zenvidex.Fenvolin.Data.CommonProductInfo
	{
	}
}
