/*
 * Defines a query parameter whose value is an array of long object IDs. The name, type and owning
 * query are passed to the QueryParameter base. Clone gives the copy its own array, so changing the
 * IDs of one parameter does not affect the other.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// Represents a parameter whose value is object ID list.
    /// </summary>
    public sealed class ObjectIDListQueryParameter : QueryParameter
    {
        /// <summary>
        /// Called by the <see cref="ObjectIDListQueryParameter.ObjectIDListQueryParameter(string,PropertyType,SqlQuery,long[])"/> constructor and by the <see cref="Clone"/> method. 
        /// Initializes all fields of this instance with specified values.
        /// </summary>
        /// <param name="name">The name of the parameter.</param>
        /// <param name="type">The type of the parameter.</param>
        /// <param name="query">A SQL statement represented by a <see cref="SqlQuery"/> component.</param>
        /// <param name="values">A list of the parameter's values.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ObjectIDListQueryParameter(string name, PropertyType type, SqlQuery query, long[] values)
            : base(name, type, query)
        {
            Value = values;
        }

        /// <summary>
        /// Clones the current instance setting the specified new owner.
        /// </summary>
        /// <param name="newOwner">Cloned parameter new owner.</param>
        /// <returns>Cloned parameter.</returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override QueryParameter Clone(SqlQuery newOwner)
        {
            // Value is cast back to long[] and copied through a List. A Value that is not a long[]
            // throws InvalidCastException, and a null Value makes the List constructor throw
            // ArgumentNullException.
            return new ObjectIDListQueryParameter(Name, PropType, newOwner, new List<long>((long[])Value).ToArray());
        }
    }
}
