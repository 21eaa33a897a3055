/*
 * Adds a membership test: style.In(a, b) is true when style equals a or b, and false when none are
 * given.
 */
namespace Zenvidex.Fenvolin.Base
{
    using System.Linq;
    using System.Runtime.CompilerServices;

    public static class DataControlStyleExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool In(this DataControlStyle style, params DataControlStyle[] styles)
        {
            return styles.Any(item => style == item);
        }
    }
}
