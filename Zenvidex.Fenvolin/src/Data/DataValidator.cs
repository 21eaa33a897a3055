/*
 * Checks that an integer is a defined member of a given enumeration and throws otherwise.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
#endregion


namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    public static class DataValidator
    {
        public static void ValidateEnumValue(Type enumType, int testValue)
        {
            if (enumType == null)
            {
                throw new NotSupportedException();
            }
            // An undefined value throws ArgumentException with a translated message naming the
            // enum type, then the value.
            if (!Enum.IsDefined(enumType, testValue))
            {
                throw new ArgumentException(string.Format(null, (string)(Translate)"Value {1} is not correct for the {0}.", enumType, testValue));
            }
        }
    }
}
