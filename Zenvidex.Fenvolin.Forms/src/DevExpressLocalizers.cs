/*
 * Provides a static Initialize method whose body is empty, so calling it has no effect.
 */
using System.Windows.Forms;
using System.Resources;
using DevExpress.Utils.Localization;
using DevExpress.Utils;
namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// DevExpress本地化
    /// </summary>
    class DevExpressLocalizers
     {
         public static void Initialize()
         {
         }
     }
}
