/*
 * Property definition class that BaseOptionsProperty selects through its PropertyDefType
 * attribute; it only passes the owner and the dynamic flag on to PropertyDef.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    public class PropertyDefOpt : PropertyDef
    {
        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="isDynamic"></param>
        public PropertyDefOpt(PropertyDefList owner, bool isDynamic) : base(owner, isDynamic)
        {
        }

        #endregion .ctor
    }
}
