/*
 * Empty subclass, so all product information comes from CommonProductInfo.
 */
namespace Zenvidex.Fenvolin.Spy;

using Zenvidex.Fenvolin.Data;

internal class ProductInfo : CommonProductInfo
{
}
