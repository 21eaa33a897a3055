/*
 * Declares a product info class with no members beyond CommonProductInfo.
 */
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.Main
{
    class ProductInfo : CommonProductInfo
    {
    }
}
