/*
 * Long-valued identifier property that allows filtering and uses IdPropertyDef definitions; apart
 * from its attributes, it only passes the owner on to LongProperty.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [AllowFiltering(true)]
    [PropertyDefType(typeof(IdPropertyDef))]
    [PropertyDataType(PropertyType.Identifier)]
    [ComVisible(false)]
    public class IdProperty : LongProperty
    {
        #region .ctor

        public IdProperty(BizObject item) : base(item) { }

        #endregion
    }
}
