/*
 * Declares an internal subclass of CommonProductInfo that adds no members.
 */
namespace Zenvidex.Fenvolin.Admin
{
    using Zenvidex.Fenvolin.Data;

    internal class ProductInfo : CommonProductInfo
    {
    }
}
