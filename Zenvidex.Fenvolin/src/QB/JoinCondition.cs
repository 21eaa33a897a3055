/*
 * Holds the source, the joined table and the join type between the two steps of the Join fluent
 * syntax. On supplies the condition and builds the finished Join. The struct itself is immutable
 * and does no validation.
 */
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// Represents partial join defined as QB.Join (table) in the QB.Join fluent syntax.
    /// </summary>
    public readonly struct JoinCondition
    {
        readonly IJoinable _source;
        readonly IJoinable _j;
        readonly JoinType _joinType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal JoinCondition(IJoinable source, IJoinable j, JoinType joinType)
        {       
            _source = source;
            _j = j;
            _joinType = joinType;
        }
        /// <summary>
        /// Used to define complete join in the QB.Join fluent syntax.
        /// </summary>
        /// <param name="condition">The join <see cref="Condition"/> object of the next table to be joined by current table.</param>
        /// <returns>A <see cref="Join"/> object.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Join On(Condition condition)
        {
            // A new Join is built on each call, so one JoinCondition can produce several joins
            // with different conditions.
            return new Join (_source, _j, _joinType, condition);
        }
    }
}
