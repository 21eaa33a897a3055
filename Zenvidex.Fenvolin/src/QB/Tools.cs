/*
 * Shared helpers for query building: formatting clauses as indented comma lists, checking aliases,
 * and deciding how column types combine. Types are ranked in a fixed precedence table that the
 * static constructor builds once. PromoteType picks the higher-ranked of two types, and
 * PromoteTypes and GetHighestPrecedenceType apply it across the columns of combined queries or
 * across a list. ImplicitlyConvertible groups types into numeric, date and text families and does
 * not use the ranking.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
    internal static class Tools
    {
        /// <summary>
        /// Maps each PropertyType to its rank; a type missing from the map makes PromoteType throw.
        /// </summary>
        static readonly Dictionary<PropertyType, int> _typePrecedence;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Dictionary<PropertyType, int> GetTypePrecedence()
        {
            Dictionary<PropertyType, int> ret = new Dictionary<PropertyType, int>();
            // Ranks rise in the order the types are added, from Binary at 0 to DateTime at 13.
            // Variant takes 14 without a further increment, so it ranks highest and every key
            // still has a distinct rank.
            int precedence = 0;
            ret.Add(PropertyType.Binary, precedence++);
            ret.Add(PropertyType.Time, precedence++);
            ret.Add(PropertyType.GUID, precedence++);
            ret.Add(PropertyType.Text, precedence++);
            ret.Add(PropertyType.Identifier, precedence++);
            ret.Add(PropertyType.Boolean, precedence++);
            ret.Add(PropertyType.SmallInt, precedence++);
            ret.Add(PropertyType.Integer, precedence++);
            ret.Add(PropertyType.LongInt, precedence++);
            ret.Add(PropertyType.Currency, precedence++);
            ret.Add(PropertyType.Decimal, precedence++);
            ret.Add(PropertyType.Float, precedence++);
            ret.Add(PropertyType.Date, precedence++);
            ret.Add(PropertyType.DateTime, precedence++);
            ret.Add(PropertyType.Variant, precedence);
            return ret;
        }
        static Tools()
        {
            _typePrecedence = GetTypePrecedence();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AppendClause<T, Q>(StringBuilder sb, string clause, CollectionBase<T, Q> collection) where Q : class
        {
            List<string> list = collection.ConvertAll<string>(delegate(T item) { return item.ToString(); });
            // The clause keyword goes on its own line, followed by the items indented and
            // separated by commas. For example, SELECT with items a and b gives "   a," then "
            // b", with no line break after the last item.
            sb.AppendLine(clause);
            sb.Append(MakeIndentedList(list));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string IndentString(string arg)
        {
            StringBuilder ret = new StringBuilder();
            // Splitting on Environment.NewLine with RemoveEmptyEntries drops blank lines, so "a",
            // a blank line and "b" come back as two lines; an empty input gives an empty string.
            string[] st = arg.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            string str = new string(' ', 3);
            for (int i = 0; i < st.Length; i++)
            {
                ret.Append(str);
                // No line break follows the last line, so the caller decides what comes next, such
                // as the comma that MakeIndentedList adds.
                if (i == st.Length - 1)
                {
                    ret.Append(st[i]);
                }
                else
                {
                    ret.AppendLine(st[i]);
                }
            }
            return ret.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MakeIndentedList(List<string> strList)
        {
            StringBuilder ret = new StringBuilder();
            for (int i = 0; i < strList.Count; i++)
            {
                // The separator goes before every item except the first, so each item except the
                // last ends with a comma.
                if (i > 0) ret.AppendLine(",");
                ret.Append(IndentString(strList[i]));
            }
            return ret.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ContainsInvalidCharacters (string alias)
        {
            // Only spaces and tabs count as invalid; null or empty aliases pass.
            if (string.IsNullOrEmpty (alias))
            {
                return false;
            }
            if (alias.Contains(" ") || alias.Contains("\t"))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ImplicitlyConvertible(PropertyType typeA, PropertyType typeB)
        {
            if (typeA == typeB)
            {
                return true;
            }
            if (typeA == PropertyType.Variant || typeB == PropertyType.Variant)
            {
                return true;
            }
            // Boolean is not in the numeric group, so its pairing with numeric types is handled
            // here; Boolean with date or text types falls through to false.
            if ((typeA == PropertyType.Boolean && TypeIsNumeric(typeB)) ||
                (typeB == PropertyType.Boolean && TypeIsNumeric(typeA)))
            {
                return true;
            }
            if (TypeIsNumeric(typeA) && TypeIsNumeric(typeB))
            {
                return true;
            }
            if (TypeIsDate(typeA) && TypeIsDate(typeB))
            {
                return true;
            }
            if (TypeIsText(typeA) && TypeIsText(typeB))
            {
                return true;
            }
            // Binary belongs to no group, so it converts only to itself or to Variant.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool TypeIsNumeric(PropertyType t)
        {
            return (t == PropertyType.Identifier ||
                        t == PropertyType.Integer ||
                        t == PropertyType.SmallInt ||
                        t == PropertyType.LongInt ||
                        t == PropertyType.Currency ||
                        t == PropertyType.Decimal ||
                        t == PropertyType.Float);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool TypeIsDate(PropertyType t)
        {
            return (t == PropertyType.Date ||
                        t == PropertyType.Time ||
                        t == PropertyType.DateTime);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool TypeIsText(PropertyType t)
        {
            return (t == PropertyType.GUID ||
                        t == PropertyType.Text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PropertyType PromoteType(PropertyType typeA, PropertyType typeB)
        {
            // Both types must be in the precedence table; Unknown is not, so passing it throws
            // ArgumentException.
            if (!_typePrecedence.ContainsKey(typeA))
            {
                throw new ArgumentException(string.Format((string)(Translate)"Tools.PromoteType: PropertyType {0} not defined in Precedence Table", typeA), "typeA");
            }
            if (!_typePrecedence.ContainsKey(typeB))
            {
                throw new ArgumentException(string.Format((string)(Translate)"Tools.PromoteType: PropertyType {0} not defined in Precedence Table", typeB), "typeB");
            }
            // A tie keeps typeA, which with distinct ranks happens only when both types are the
            // same. For example, Integer (7) and Float (11) give Float, and Text (3) and GUID (2)
            // give Text.
            if (_typePrecedence[typeB] > _typePrecedence[typeA])
            {
                return typeB;
            }
            return typeA;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PropertyType[] PromoteTypes<TQuery>(PropertyType[] initialTypes, IEnumerable<TQuery> queries)
            where TQuery: SelectQueryBase
        {
            // The initial types are copied, so the caller's array is never changed.
            PropertyType[] ret = null;
            if (initialTypes != null)
            {
                ret = new PropertyType[initialTypes.Length];
                initialTypes.CopyTo(ret, 0);
            }
            foreach (TQuery q in queries)
            {
                QueryColumnCollection lst = q.Columns;
                bool initialized;
                // With no initial types, the first query's column types seed the result directly,
                // and only later queries are promoted against it.
                if (ret == null)
                {
                    initialized = false;
                    ret = new PropertyType[lst.Count];
                }
                else
                {
                    initialized = true;
                }
                // Columns are matched by position, so every query is expected to have as many
                // columns as the seed. For example, with no initial types, columns (Integer, Text)
                // followed by (Float, GUID) give (Float, Text).
                for (int i = 0; i < lst.Count; i++)
                {
                    if (initialized)
                    {
                        ret[i] = PromoteType(ret[i], lst[i].PropType);
                    }
                    else
                    {
                        ret[i] = lst[i].PropType;
                    }
                }
            }
            // Returns null when there are no initial types and no queries.
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PropertyType GetHighestPrecedenceType(IList<PropertyType> types)
        {
            // A null or empty list yields Unknown. A single-element list is returned as is without
            // a table lookup, so even a type that is not in the table comes back unchanged.
            if (types == null || types.Count == 0)
            {
                return PropertyType.Unknown;
            }
            PropertyType ret = types[0];
            for (int i = 1; i < types.Count; i++)
            {
                ret = PromoteType(ret, types[i]);
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FillCollectionFromArray<T>(this T[] arr, ICollection<T> collection)
        {
            // A null array adds nothing; otherwise the items are appended in order after any items
            // already in the collection.
            if (arr == null)
            {
                return;
            }
            foreach(T item in arr)
            {
                collection.Add(item);
            }
        }
 
        /// <summary>
        /// Converts an ICollection of TInput to an array.
        /// </summary>
        /// <param name="collection">The collection to be converted to an array.</param>
        /// <param name="converter">The converter function that converts TInput to TOutput.</param>
        /// <returns>The collection as array. If the collection is null or empty, return null.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TOutput[] ToArray <TInput, TOutput> (ICollection<TInput> collection, Converter<TInput, TOutput> converter)
        {
            // Returns null for both null and empty input, so the result does not tell the two
            // cases apart.
            if (collection == null || collection.Count == 0)
            {
                return null;
            }
            TOutput [] arr = new TOutput [collection.Count];
            int i = 0;
            foreach (TInput item in collection)
            {
                arr[i] = converter(item);
                i++;
            }
            return arr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddCollectionToXmlInfo<T>(this XmlInfo info, ICollection<T> collection, string name)
        {
            // A null collection passes a null array to AddArray rather than an empty one.
            T[] arr = null;
            if (collection != null)
            {
                arr = new T[collection.Count];
                collection.CopyTo(arr, 0);
            }
            info.AddArray(arr, name);
        }
    }
}
