/*
 * Holds the last stage of the Case fluent chain: the ThenExpression built so far, plus the else
 * result. The When, Then and Else getters read back through that chain so that End can pass one
 * condition and its two results to Expression.SearchedCase.
 */
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB
{
    public struct ElseExpression
    {
        /// <summary>
        /// Set by Case.Else together with the else result; a default instance has neither.
        /// </summary>
        ThenExpression thenExpression;
        Expression elseExpression;

        internal ThenExpression ThenExpression
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return thenExpression; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {thenExpression = value;}
        }

        internal Expression Expression
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return elseExpression; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {elseExpression = value; }
        }
 
        internal Condition When
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ThenExpression.WhenExpression.Condition; }
        }

        internal Expression Then
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ThenExpression.Expression; }
        }

        internal Expression Else
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Expression; }
        }
    }
}
