/*
 * Provides membership tests and small collection helpers. In checks a value against one or more
 * candidates, comparing value types with Equals and reference types by reference identity.
 * MakeCopy copies an SqlParameterCollection into a separate list, and AddRange adds items to any
 * ICollection after null checks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Zenvidex.Fenvolin.Tools
{
    public static class EnumerableExtensions
    {
        public static bool In<T>(this T checkedValue, T targetValue1, params T[] targetValues)
        {
            // when checkedValue and targetValue are value types, comparing using boxed object always returns false
            // when checkedValue and targetValue are value types, comparing using refernce equality returns result base on whether they are the same instance 
            // http://stackoverflow.com/questions/494309/how-do-i-compare-two-variables-holding-generic-values
            Func<T, T, bool> comparer;
            // The choice is made on the generic type T, not the runtime type. With T as object
            // even boxed numbers compare by reference, and two distinct string instances with the
            // same text never match. For example, 5.In(3, 5) is true.
            if (typeof(T).IsValueType)
                comparer = (x, y) => x.Equals(y);
            else
                comparer = (x, y) => object.ReferenceEquals(x, y);

            return In(checkedValue, targetValue1, comparer, targetValues);
        }

        private static bool InRefType<T>(this T checkedValue, T targetValue1, params T[] targetValues) where T : class
        {
            if (object.ReferenceEquals(checkedValue, targetValue1))
                return true;

            foreach (T targetValue in targetValues)
            {
                if (object.ReferenceEquals(checkedValue, targetValue))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns on the first match; an empty targetValues array leaves only targetValue1 to
        /// test.
        /// </summary>
        private static bool In<T>(this T checkedValue, T targetValue1, Func<T, T, bool> comparer, params T[] targetValues)
        {
            if (comparer(checkedValue, targetValue1))
                return true;

            foreach (T targetValue in targetValues)
            {
                if (comparer(checkedValue, targetValue))
                    return true;
            }

            return false;
        }

        internal static IEnumerable<SqlParameter> MakeCopy(this SqlParameterCollection parameters)
        {
            List<SqlParameter> returnValue = new List<SqlParameter>();
            foreach (SqlParameter parameter in parameters)
            {
                // The list holds the same parameter objects, not clones. It is independent of the
                // collection, so the collection can change while the copy is enumerated.
                returnValue.Add(parameter);
            }
            return returnValue;
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            // Both arguments are checked before any item is added, so a null argument leaves the
            // collection untouched.
            if (collection == null)
                throw new ArgumentNullException("collection");
            if (items == null)
                throw new ArgumentNullException("items");
            foreach (T item in items)
                collection.Add(item);
        }
    }
}
