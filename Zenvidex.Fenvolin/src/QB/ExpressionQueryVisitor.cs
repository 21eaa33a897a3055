/*
 * Visitor that passes each ExpressionQuery it reaches to an action supplied by the caller, except
 * while IsInSubQuery is set.
 */
using System;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
    internal class ExpressionQueryVisitor : Visitor, IVisitorInSubQuery
    {
        private bool _inSubQuery;
        private readonly Action<ExpressionQuery> VisitExpressionQuery;
        public ExpressionQueryVisitor(Action<ExpressionQuery> visitExpressionQuery)
        {
            VisitExpressionQuery = visitExpressionQuery;
        }
        public void Visit(ExpressionQuery query)
        {
            // While the flag is true, queries reached are skipped and do not get to the action.
            if (_inSubQuery)
            {
                return;
            }
            VisitExpressionQuery(query);
        }

        public bool IsInSubQuery
        {
            get { return _inSubQuery; }
            set { _inSubQuery = value; }
        }
    }
}
