/*
 * Launcher's product info, adding nothing to CommonProductInfo and hidden from COM.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Launcher
{
	[ComVisible(false)]
	internal class ProductInfo : CommonProductInfo
	{
		#region Constructors & Destructor
		public ProductInfo()
		{
		}
		#endregion
	}
}
