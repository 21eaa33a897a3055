/*
 * Declares an internal class inheriting CommonProductInfo without adding any members.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Microsoft.Win32;

namespace Zenvidex.Fenvolin.Installer
{
    internal class ProductInfo : CommonProductInfo
    {
    }
}
