/*
 * An empty internal subclass that takes all its behavior from Data.CommonProductInfo.
 */
namespace Zenvidex.Fenvolin.DragDrop
{
	internal class ProductInfo : Data.CommonProductInfo
	{
	}
}
