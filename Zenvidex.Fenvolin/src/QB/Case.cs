/*
 * Provides the CASE fluent syntax Case.When(condition).Then(value).Else(other).End(). Each step
 * wraps the previous one in a new value. End unpacks the chain into a single searched CASE with
 * exactly one WHEN branch.
 */
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB
{
    public static class Case
    {
        #region Case
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WhenExpression When(this Condition condition)
        {
            return new WhenExpression {Condition = condition};
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ThenExpression Then (this WhenExpression whenExpression, Expression thenExpression)
        {
            return new ThenExpression{WhenExpression = whenExpression, Expression = thenExpression};
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ElseExpression Else (this ThenExpression thenExpression, Expression elseExpression)
        {
            return new ElseExpression { ThenExpression = thenExpression, Expression = elseExpression };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Expression End (this ElseExpression elseExpression)
        {
            // The results array holds the THEN value first and the ELSE value second, matching the
            // one-element conditions array.
            return Expression.SearchedCase(new[] {elseExpression.When}, new[] {elseExpression.Then, elseExpression.Else});
        }
        #endregion
    }
}
