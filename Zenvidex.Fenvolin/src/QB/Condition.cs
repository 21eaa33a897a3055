/*
 * Holds a filter as a tree of condition nodes rooted at _topNode and grows it through fluent
 * And/Or builders that each return the same Condition. Each builder makes a leaf (comparison, LIKE
 * pattern, null check, IN list, BETWEEN range or EXISTS subquery), raises AddingConditions with
 * the columns, subqueries and parameters it brings, and merges the leaf into the root, flattening
 * runs of the same unnegated logical operator. The tree renders to SQL through ToString or to
 * filter text through ToFilterString, and visitors walk it through Accept. Pruning by source,
 * column or parameter runs a validation visitor that marks leaves Invalid, then DeleteInvalid
 * removes them bottom-up and collapses unnegated logical nodes left with one child. Cloning rebinds the tree
 * and its owning join to another query, and the XML members save and load the tree.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.QB
{
    public class Condition : ExpressionBase, Data.IXmlAware
    {
        /// <summary>
        /// Raised by every builder before the new node is merged, carrying the columns, subqueries
        /// and parameters that the incoming condition brings in.
        /// </summary>
        internal event EventHandler<FilterEventArgs> AddingConditions;
        /// <summary>
        /// Raises only when a handler is attached; any null list is replaced by FilterEventArgs
        /// with an empty read-only list.
        /// </summary>
        private void RaiseAddingColumns(IList<SourceColumn> newColumns, IList<ExpressionQuery> newSubQueries, IList<QueryParameter> newParameters)
        {
            if (AddingConditions != null)
            {
                AddingConditions(this, new FilterEventArgs(newColumns, newSubQueries, newParameters));
            }
        }
        /// <summary>
        /// Never exposes null lists: each missing argument becomes an empty read-only list, so
        /// handlers can enumerate all three without checks.
        /// </summary>
        internal class FilterEventArgs : EventArgs
        {
            private readonly IList<SourceColumn> _newColumns;
            private readonly IList<ExpressionQuery> _newSubQueries;
            private readonly IList<QueryParameter> _newParameters;
            public IList<QueryParameter> NewParameters { get { return _newParameters; } }
            public IList<ExpressionQuery> NewSubQueries { get { return _newSubQueries; } }
            public IList<SourceColumn> NewColumns { get { return _newColumns; } }

            public FilterEventArgs(IList<SourceColumn> newColumns, IList<ExpressionQuery> newSubQueries, IList<QueryParameter> newParameters)
            {
                _newColumns = newColumns ?? new List<SourceColumn>(1).AsReadOnly();
                _newSubQueries = newSubQueries ?? new List<ExpressionQuery>(1).AsReadOnly();
                _newParameters = newParameters ?? new List<QueryParameter>(1).AsReadOnly();
            }
        }

        /// <summary>
        /// Returns a Condition with no root node and no owner; HasExpression stays false until a
        /// builder adds a node.
        /// </summary>
        public static Condition CreateEmpty()
        {
            return new Condition();
        }

        /// <summary>
        /// Root of the condition tree. Null means the condition is empty, which makes ToString and
        /// ToFilterString return an empty string and makes IsAggregate throw.
        /// </summary>
        private ConditionNode _topNode;
        private SelectQueryBase _ownerQuery;
        public SelectQueryBase OwnerQuery
        {
            get { return _ownerQuery; }
            internal set { _ownerQuery = value; }
        }

        private Join _ownerJoin;
        internal Join OwnerJoin
        {
            get { return _ownerJoin; }
            // Setting the join also overwrites the owner query with the join's Owner, so the two
            // never point at different queries; the value is dereferenced at once, so it must not
            // be null.
            set
            {
                _ownerJoin = value;
                _ownerQuery = _ownerJoin.Owner;
            }
        }

        /// <summary>
        /// Picks the narrowest scope: a condition attached to a join sees only that join's sources,
        /// otherwise every source of the owner query. A condition with neither owner returns null
        /// rather than an empty collection.
        /// </summary>
        public ICollection<SourceBase> GetValidSources()
        {
            if (_ownerJoin != null)
            {
                return _ownerJoin.Sources;
            }
            else if (_ownerQuery != null)
            {
                return _ownerQuery.AllSources.Values;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Binds the owner query only; the join stays null, so GetValidSources falls back to the
        /// query's AllSources.
        /// </summary>
        internal Condition(SelectQueryBase ownerQuery)
        {
            _ownerQuery = ownerQuery;
        }
        public Condition() { }

        // special conditions
        public Condition EqualTo(Expression left, Expression right)
        {
            // Every public builder pair follows this pattern: the plain form ANDs the new leaf
            // onto the current tree, the Or form ORs it, and both return this for chaining.
            // Example: EqualTo(a, b).EqualTo(c, d).OrEqualTo(e, f) first gives AND[a = b, c = d],
            // then an OR of that node with e = f, rendered as (a = b AND c = d) OR e = f.
            return And(CreateEqualToCondition(left, right));
        }
        public Condition OrEqualTo(Expression left, Expression right)
        {
            return Or(CreateEqualToCondition(left, right));
        }
        /// <summary>
        /// Every comparison leaf wraps both operands in ExpressionNode, and the OperatorNode
        /// constructor throws InvalidOperationException when their types are not implicitly
        /// convertible, so incompatible operands fail while the condition is built rather than when
        /// it is rendered.
        /// </summary>
        private static ConditionNode CreateEqualToCondition(Expression left, Expression right)
        {
            return new OperatorNode(new ExpressionNode(left), new ExpressionNode(right), SqlOperators.Equal);
        }

        public Condition NotEqualTo(Expression left, Expression right)
        {
            return And(CreateNotEqualToCondition(left, right));
        }
        public Condition OrNotEqualTo(Expression left, Expression right)
        {
            return Or(CreateNotEqualToCondition(left, right));
        }
        private static ConditionNode CreateNotEqualToCondition(Expression left, Expression right)
        {
            return new OperatorNode(new ExpressionNode(left), new ExpressionNode(right), SqlOperators.NotEqual);
        }
        public Condition GreaterThan(Expression left, Expression right)
        {
            return And(CreateGreaterThanCondition(left, right));
        }
        public Condition OrGreaterThan(Expression left, Expression right)
        {
            return Or(CreateGreaterThanCondition(left, right));
        }
        private static ConditionNode CreateGreaterThanCondition(Expression left, Expression right)
        {
            return new OperatorNode(new ExpressionNode(left), new ExpressionNode(right), SqlOperators.Greater);
        }

        public Condition GreaterThanOrEqualTo(Expression left, Expression right)
        {
            return And(CreateGreaterThanOrEqualToCondition(left, right));
        }
        public Condition OrGreaterThanOrEqualTo(Expression left, Expression right)
        {
            return Or(CreateGreaterThanOrEqualToCondition(left, right));
        }
        private static ConditionNode CreateGreaterThanOrEqualToCondition(Expression left, Expression right)
        {
            return new OperatorNode(new ExpressionNode(left), new ExpressionNode(right), SqlOperators.GreaterOrEqual);
        }
        public Condition LessThan(Expression left, Expression right)
        {
            return And(CreateLessThanCondition(left, right));
        }
        public Condition OrLessThan(Expression left, Expression right)
        {
            return Or(CreateLessThanCondition(left, right));
        }
        private static ConditionNode CreateLessThanCondition(Expression left, Expression right)
        {
            return new OperatorNode(new ExpressionNode(left), new ExpressionNode(right), SqlOperators.Less);
        }

        public Condition LessThanOrEqualTo(Expression left, Expression right)
        {
            return And(CreateLessThanOrEqualToCondition(left, right));
        }
        public Condition OrLessThanOrEqualTo(Expression left, Expression right)
        {
            return Or(CreateLessThanOrEqualToCondition(left, right));
        }
        private static ConditionNode CreateLessThanOrEqualToCondition(Expression left, Expression right)
        {
            return new OperatorNode(new ExpressionNode(left), new ExpressionNode(right), SqlOperators.LessOrEqual);
        }
        /// <summary>
        /// The pattern is an Expression, so it may be a column or parameter as well as a literal;
        /// OperatorNode rejects a pattern whose type is not implicitly convertible from Text.
        /// </summary>
        public Condition Like(Expression expression, Expression likePattern)
        {
            return And(CreateLikeCondition(expression, likePattern));
        }
        public Condition OrLike(Expression expression, Expression likePattern)
        {
            return Or(CreateLikeCondition(expression, likePattern));
        }
        private static ConditionNode CreateLikeCondition(Expression expression, Expression likePattern)
        {
            return new OperatorNode(new ExpressionNode(expression), new ExpressionNode(likePattern), SqlOperators.Like);
        }
        public Condition NotLike(Expression expression, Expression likePattern)
        {
            return And(CreateNotLikeCondition(expression, likePattern));
        }
        public Condition OrNotLike(Expression expression, Expression likePattern)
        {
            return Or(CreateNotLikeCondition(expression, likePattern));
        }
        private static ConditionNode CreateNotLikeCondition(Expression expression, Expression likePattern)
        {
            return new OperatorNode(new ExpressionNode(expression), new ExpressionNode(likePattern), SqlOperators.NotLike);
        }
        /// <summary>
        /// Builds a LIKE leaf whose pattern is the substring wrapped in percent signs, so a
        /// substring of abc becomes the pattern %abc%.
        /// </summary>
        public Condition ContainsString(Expression expression, string substring)
        {
            return And(CreateContainsStringCondition(substring, expression));
        }
        public Condition OrContainsString(Expression expression, string substring)
        {
            return Or(CreateContainsStringCondition(substring, expression));
        }
        private static ConditionNode CreateContainsStringCondition(string subString, Expression expression)
        {
            var raw = string.Format("%{0}%", subString);
            // The formatted string is passed where an ExpressionNode expects an Expression, so it
            // goes through Expression's conversion from string before the LIKE type check runs.
            return new OperatorNode(new ExpressionNode(expression), new ExpressionNode(raw), (SqlOperators.Like));
        }

        public Condition StartsWithString(Expression expression, string prefix)
        {
            return And(CreateStartsWithStringCondition(prefix, expression));
        }
        public Condition OrStartsWithString(Expression expression, string prefix)
        {
            return Or(CreateStartsWithStringCondition(prefix, expression));
        }
        private static ConditionNode CreateStartsWithStringCondition(string prefix, Expression expression)
        {
            // Only a trailing wildcard: prefix ab gives ab%, which matches values that start with
            // ab.
            var raw = string.Format("{0}%", prefix);
            return new OperatorNode(new ExpressionNode(expression), new ExpressionNode(raw), (SqlOperators.Like));
        }

        public Condition EndsWithString(Expression expression, string suffix)
        {
            return And(CreateEndsWithStringCondition(expression, suffix));
        }
        public Condition OrEndsWithString(Expression expression, string suffix)
        {
            return Or(CreateEndsWithStringCondition(expression, suffix));
        }
        private static ConditionNode CreateEndsWithStringCondition(Expression expression, string suffix)
        {
            // Only a leading wildcard: suffix yz gives %yz, which matches values that end with yz.
            var raw = string.Format("%{0}", suffix);
            return new OperatorNode(new ExpressionNode(expression), new ExpressionNode(raw), (SqlOperators.Like));
        }

        public Condition IsNotNull(Expression expression)
        {
            return And(CreateIsNotNullCondition(expression));
        }
        public Condition OrIsNotNull(Expression expression)
        {
            return Or(CreateIsNotNullCondition(expression));
        }
        /// <summary>
        /// NullCheckingNode stores the outcome it wants; false here renders IS NOT NULL, and that
        /// node then reports Negated as true.
        /// </summary>
        private static ConditionNode CreateIsNotNullCondition(Expression expression)
        {
            return new NullCheckingNode(new ExpressionNode(expression), false);
        }
        public Condition IsNull(Expression expression)
        {
            return And(CreateIsNullCondition(expression));
        }
        public Condition OrIsNull(Expression expression)
        {
            return Or(CreateIsNullCondition(expression));
        }
        private static ConditionNode CreateIsNullCondition(Expression expression)
        {
            return new NullCheckingNode(new ExpressionNode(expression), true);
        }

        /// <summary>
        /// The Expression overloads validate before building: a null array throws
        /// ArgumentNullException and an empty one throws ArgumentException. Each item must also be
        /// type-compatible with test, or InNode throws InvalidOperationException.
        /// </summary>
        public Condition In(Expression test, params Expression[] list)
        {
            ValidateInList(list);
            return And(CreateInCondition(test, list));
        }
        public Condition OrIn(Expression test, params Expression[] list)
        {
            ValidateInList(list);
            return Or(CreateInCondition(test, list));
        }

        /// <summary>
        /// The subquery becomes the only list item, so the result is a one-item InNode that renders
        /// test IN followed by the subquery's text in parentheses.
        /// </summary>
        public Condition In(Expression test, ExpressionQuery subQuery)
        {
            return In(test, new Expression[] { (Expression)subQuery });
        }
        public Condition OrIn(Expression test, ExpressionQuery subQuery)
        {
            return OrIn(test, new Expression[] { (Expression)subQuery });
        }
        /// <summary>
        /// Loose values go one by one through Expression.FromObject before the same validation, so
        /// In(col, 1, 2, 3) yields a three-item list. Calls whose extra arguments are all
        /// Expression values bind to the Expression[] overload instead.
        /// </summary>
        public Condition In(Expression test, params object[] list)
        {
            Expression[] exprList = ObjArrayToGEArray(list);
            ValidateInList(exprList);
            return And(CreateInCondition(test, exprList));
        }
        public Condition OrIn(Expression test, params object[] list)
        {
            Expression[] exprList = ObjArrayToGEArray(list);
            ValidateInList(exprList);
            return Or(CreateInCondition(test, exprList));
        }
        /// <summary>
        /// A null array is rejected here before ValidateInList sees it; a zero-length array passes
        /// through and is rejected by ValidateInList.
        /// </summary>
        private static Expression[] ObjArrayToGEArray(object[] list)
        {
            if (list == null)
            {
                throw new ArgumentNullException("list");
            }
            Expression[] exprList = new Expression[list.Length];
            for (int i = 0; i < list.Length; i++)
            {
                exprList[i] = Expression.FromObject(list[i]);
            }
            return exprList;
        }
        private static void ValidateInList(Expression[] list)
        {
            if (list == null)
            {
                throw new ArgumentNullException("list");
            }
            if (list.Length == 0)
            {
                throw new ArgumentException(string.Format(Data.Translate.Key(1041), "list"));
            }
        }
        /// <summary>
        /// The items are wrapped in new ExpressionNode objects in the caller's order, which is the
        /// order they render in.
        /// </summary>
        private static ConditionNode CreateInCondition(Expression test, Expression[] list)
        {
            var nodelist = new List<ExpressionNode>(list.Length);
            foreach (var item in list)
            {
                nodelist.Add(new ExpressionNode(item));
            }
            return new InNode(new ExpressionNode(test), nodelist);
        }

        /// <summary>
        /// begin and end are neither reordered nor compared with each other; BetweenNode only
        /// checks that each is type-compatible with test.
        /// </summary>
        public Condition Between(Expression test, Expression begin, Expression end)
        {
            return And(CreateBetweenCondition(test, begin, end));
        }
        public Condition OrBetween(Expression test, Expression begin, Expression end)
        {
            return Or(CreateBetweenCondition(test, begin, end));
        }
        private static ConditionNode CreateBetweenCondition(Expression test, Expression begin, Expression end)
        {
            return new BetweenNode(new ExpressionNode(test), new ExpressionNode(begin), new ExpressionNode(end));
        }

        public Condition Exists(ExpressionQueryUnion subQuery)
        {
            return And(CreateExistsCondition(subQuery, false));
        }
        public Condition OrExists(ExpressionQueryUnion subQuery)
        {
            return Or(CreateExistsCondition(subQuery, false));
        }

        public Condition NotExists(ExpressionQueryUnion subQuery)
        {
            return And(CreateExistsCondition(subQuery, true));
        }
        public Condition OrNotExists(ExpressionQueryUnion subQuery)
        {
            return Or(CreateExistsCondition(subQuery, true));
        }
        /// <summary>
        /// ExistsNode carries its own negation flag, so NotExists renders NOT EXISTS (...) instead
        /// of wrapping the node; its IsAggregate is never set and stays false.
        /// </summary>
        private static ConditionNode CreateExistsCondition(ExpressionQueryUnion subQuery, bool negate)
        {
            ConditionNode node = new ExistsNode(subQuery);
            if (negate)
            {
                node.Negate();
            }
            return node;
        }

        /// <summary>
        /// Renders the root's SQL. For a LogicalNode root this is its ToSql, while its children are
        /// rendered through GetExpressionString.
        /// </summary>
        public override string ToString()
        {
            if (!HasExpression) return string.Empty;
            return _topNode.ToSql();
        }
        /// <summary>
        /// Only the root node's ToFilterString is used. LogicalNode does not override it and
        /// renders children through GetExpressionString, so a BETWEEN nested inside AND/OR keeps
        /// the SQL BETWEEN form and only a root BetweenNode gets the &gt;= / &lt;= form.
        /// </summary>
        public virtual string ToFilterString()
        {
            if (!HasExpression) return string.Empty;
            return _topNode.ToFilterString();
        }

        /// <summary>
        /// Negates in place and returns this; an empty condition stays empty. Each node type folds
        /// the negation into its own state, so no extra NOT node is added to the tree.
        /// </summary>
        public Condition Negate()
        {
            if (_topNode != null)
            {
                _topNode.Negate();
            }

            return this;
        }

        /// <summary>
        /// Collects what the incoming conditions bring before any of them is merged. Columns are
        /// deduplicated through the dictionary keys (the bool values are never read), while
        /// subqueries and parameters are appended as they come, so a parameter used in two filters
        /// appears twice. The event is skipped when all three lists are empty.
        /// </summary>
        private void RaiseChanging(IEnumerable<Condition> filters)
        {
            Dictionary<SourceColumn, bool> newColumnsMap = new Dictionary<SourceColumn, bool>();
            List<ExpressionQuery> newSubQueries = new List<ExpressionQuery>();
            List<QueryParameter> newParameters = new List<QueryParameter>();
            foreach (Condition filterInCol in NonEmpty(filters))
            {
                newSubQueries.AddRange(filterInCol.SubQueries);
                newParameters.AddRange(filterInCol.Parameters);
                var columns = filterInCol.SourceColumns;
                foreach (SourceColumn newCol in columns)
                {
                    if (!newColumnsMap.ContainsKey(newCol))
                    {
                        newColumnsMap.Add(newCol, false);
                    }
                }
            }
            if (newColumnsMap.Count > 0 || newSubQueries.Count > 0 || newParameters.Count > 0)
            {
                RaiseAddingColumns(new List<SourceColumn>(newColumnsMap.Keys), newSubQueries, newParameters);
            }
        }

        /// <summary>
        /// Skips null conditions and conditions with no root, so And/Or called only with empty
        /// arguments leave the tree unchanged.
        /// </summary>
        private static IEnumerable<Condition> NonEmpty(IEnumerable<Condition> filters)
        {
            foreach (Condition filter in filters)
            {
                if (filter != null && filter._topNode != null)
                {
                    yield return filter;
                }
            }
        }

        /// <summary>
        /// With one non-empty argument, an empty target adopts a copy of that argument's tree, so
        /// negating or pruning one Condition later leaves the other as it was. With several
        /// arguments an empty target first gets an empty OR node, and each argument's root is
        /// merged into it in order.
        /// </summary>
        public Condition Or(params Condition[] filters)
        {
            RaiseChanging(filters);
            List<Condition> filtersList = new List<Condition>(NonEmpty(filters));
            if (filtersList.Count == 1)
            {
                if (_topNode == null)
                {
                    _topNode = filtersList[0]._topNode.CopyTree();
                }
                else
                {
                    MergeConditionIntoTree(LogicalOperator.OR, filtersList[0]._topNode);
                }
            }
            else if (filtersList.Count > 1)
            {
                if (_topNode == null)
                {
                    _topNode = new LogicalNode(LogicalOperator.OR);
                }

                filtersList.ForEach(delegate (Condition c)
                {
                    MergeConditionIntoTree(LogicalOperator.OR, c._topNode);
                });
            }
            return this;
        }
        /// <summary>
        /// Wraps the leaf in a throwaway Condition only to read its SourceColumns, SubQueries and
        /// Parameters for the event; unlike RaiseChanging this raises even when all three lists are
        /// empty.
        /// </summary>
        private Condition Or(ConditionNode newCondition)
        {
            Condition c = new Condition() { _topNode = newCondition };
            RaiseAddingColumns(c.SourceColumns, c.SubQueries, c.Parameters);
            if (_topNode == null)
            {
                _topNode = newCondition;
            }
            else
            {
                MergeConditionIntoTree(LogicalOperator.OR, newCondition);
            }

            return this;
        }

        /// <summary>
        /// Mirror of the OR version. Example: on an empty target, And(c1, c2) with roots x and y
        /// starts from an empty AND node and yields AND[x, y], while And(c1) alone adopts a copy
        /// of x.
        /// </summary>
        public Condition And(params Condition[] filters)
        {
            RaiseChanging(filters);
            List<Condition> filtersList = new List<Condition>(NonEmpty(filters));
            if (filtersList.Count == 1)
            {
                if (_topNode == null)
                {
                    _topNode = filtersList[0]._topNode.CopyTree();
                }
                else
                {
                    MergeConditionIntoTree(LogicalOperator.AND, filtersList[0]._topNode);
                }
            }
            else if (filtersList.Count > 1)
            {
                if (_topNode == null)
                {
                    _topNode = new LogicalNode(LogicalOperator.AND);
                }

                filtersList.ForEach(delegate (Condition c)
                {
                    MergeConditionIntoTree(LogicalOperator.AND, c._topNode);
                });
            }
            return this;
        }
        /// <summary>
        /// Same flow as the private Or builder, merging with AND.
        /// </summary>
        private Condition And(ConditionNode newCondition)
        {
            Condition c = new Condition() { _topNode = newCondition };
            RaiseAddingColumns(c.SourceColumns, c.SubQueries, c.Parameters);
            if (_topNode == null)
            {
                _topNode = newCondition;
            }
            else
            {
                MergeConditionIntoTree(LogicalOperator.AND, newCondition);
            }

            return this;
        }

        /// <summary>
        /// Will traverse the condition tree and merge a given node in appropriately.
        /// </summary>
        private void MergeConditionIntoTree(LogicalOperator desiredLogicalOperator, ConditionNode newCondition)
        {
            // Null is rejected before the tree is touched, so a failed merge leaves the condition
            // as it was.
            if (newCondition == null)
                throw new ArgumentNullException("newCondition", Data.Translate.Key(1042));

            // When the root is already an unnegated node of the wanted operator, the new condition
            // joins it as one more child; otherwise the old root and the new condition become the
            // two children of a fresh node. The negation check keeps meaning: appending c inside
            // NOT (a AND b) would give NOT (a AND b AND c) instead of NOT (a AND b) AND c.
            var logicalnode = _topNode as LogicalNode;
            if (logicalnode != null
              && logicalnode.Operator == desiredLogicalOperator
              && !logicalnode.Negated)
            {
                // A copy is extended rather than the node itself because a root can also sit in
                // another Condition's tree after And/Or merged it there. Copy is shallow, so the
                // child nodes themselves are still shared.
                logicalnode = logicalnode.Copy();
                logicalnode.AddCondition(newCondition);
                _topNode = logicalnode;
            }
            else
            {
                var newnode = new LogicalNode(desiredLogicalOperator);
                // AddCondition flattens, so if the new condition is an unnegated node of the same
                // operator its children are added directly: merging AND[c, d] onto a root a under
                // AND gives AND[a, c, d].
                newnode.AddCondition(_topNode);
                newnode.AddCondition(newCondition);
                _topNode = newnode;
            }
        }
        

        #region Condition Node classes :D

        internal enum LogicalOperator
        {
            AND,
            OR
        }
        /// <summary>
        /// Binary operators only; IN, BETWEEN, null checks and EXISTS have their own node types.
        /// Each member has an opposite that OperatorNode.Negate switches to.
        /// </summary>
        internal enum SqlOperators
        {
            Greater,
            Less,
            Equal,
            Like,
            NotLike,
            LessOrEqual,
            GreaterOrEqual,
            NotEqual,
        }

        /// <summary>
        /// Base of every tree node. ToSql and ToFilterString default to GetExpressionString,
        /// Invalid is a mark set by the pruning visitor and read by DeleteInvalid, and each
        /// subclass fills IsAggregate from its operands.
        /// </summary>
        internal abstract class ConditionNode : MarshalByRefObject
        {
            protected bool _isAggregate;
            private bool _invalid;

            public abstract string GetExpressionString();
            public abstract void Negate();
            public abstract bool Negated { get; }
            public abstract ConditionNode Clone(SelectQueryBase query);
            public bool Invalid { get { return _invalid; } set { _invalid = value; } }
            public bool IsAggregate { get { return _isAggregate; } }

            public virtual string ToSql()
            {
                return GetExpressionString();
            }
            public virtual string ToFilterString()
            {
                return ToSql();
            }

            /// <summary>
            /// Copy for a Condition that adopts another's tree: a leaf copies its own fields, so
            /// negating or marking the copy leaves the original as it was; LogicalNode overrides
            /// this to copy its children too.
            /// </summary>
            public virtual ConditionNode CopyTree()
            {
                return (ConditionNode)MemberwiseClone();
            }

            /// <summary>
            /// A leaf either survives whole or is removed whole; LogicalNode overrides this to
            /// prune its children instead.
            /// </summary>
            public virtual ConditionNode DeleteInvalid()
            {
                return _invalid ? null : this;
            }

            /// <summary>
            /// Visits this node first; subclasses call this and then visit their operands, giving a
            /// pre-order walk.
            /// </summary>
            public virtual void Accept(Data.Visitor visitor)
            {
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// EXISTS test over a subquery union. It has no ExpressionNode operands, and the pruning
        /// visitor declares no Visit for it, so pruning never marks it Invalid.
        /// </summary>
        internal class ExistsNode : ConditionNode, Data.IXmlAware
        {
            private readonly ExpressionQueryUnion _subQuery;
            private bool _negate;

            public ExistsNode(ExpressionQueryUnion subQuery)
            {
                _subQuery = subQuery;
            }
            internal ExpressionQueryUnion SubQuery { get { return _subQuery; } }
            public override string GetExpressionString()
            {
                // The subquery is formatted through its ToString inside the parentheses.
                return string.Format(_negate ? "NOT EXISTS ({0})" : "EXISTS ({0})", _subQuery);
            }
            public override void Negate()
            {
                _negate = !_negate;
            }
            public override bool Negated { get { return _negate; } }

            public override ConditionNode Clone(SelectQueryBase query)
            {
                // The subquery is cloned against the target query and the negation is replayed on
                // the new node.
                var n = new ExistsNode(_subQuery.Clone(query));
                if (Negated)
                    n.Negate();
                return n;
            }

            public override void Accept(Data.Visitor visitor)
            {
                base.Accept(visitor);

                // A visitor that tracks subqueries enters this subquery only when it is not
                // already inside one, and sets the flag around the walk, so EXISTS nodes found
                // inside that subquery do not descend a second level. Any other visitor always
                // descends.
                var sqVisitor = visitor as IVisitorInSubQuery;
                if (sqVisitor != null)
                {
                    if (!sqVisitor.IsInSubQuery)
                    {
                        sqVisitor.IsInSubQuery = true;
                        _subQuery.Accept(visitor);
                        sqVisitor.IsInSubQuery = false;
                    }
                }
                else
                {
                    _subQuery.Accept(visitor);
                }
            }

            #region IXmlAware Members

            /// <summary>
            /// Saves the negation flag and the subquery union.
            /// </summary>
            void Data.IXmlAware.ToXml(Data.XmlInfo info)
            {
                info.AddBool(_negate, "Negate");
                info.AddValue(_subQuery, "Query");
            }

            internal ExistsNode(Data.XmlInfo info)
            {
                _negate = info.GetBool("Negate");
                _subQuery = (ExpressionQueryUnion)info.GetValue("Query");
            }

            #endregion
        }

        /// <summary>
        /// AND or OR over an ordered list of children with an optional NOT. AddCondition absorbs
        /// the children of unnegated logical nodes with the same operator, which keeps chains like
        /// a AND b AND c as one flat node.
        /// </summary>
        internal class LogicalNode : ConditionNode, Data.IXmlAware
        {
            private readonly List<ConditionNode> _childNodes;
            private readonly LogicalOperator _operator;
            private bool _negate;

            public LogicalNode(LogicalOperator logicalOperator)
            {
                _operator = logicalOperator;
                _childNodes = new List<ConditionNode>();
            }

            /// <summary>
            /// Joins children with the operator name, parenthesising only logical children, so
            /// AND[a, OR[b, c]] renders a AND (b OR c); a negated node wraps the whole text as NOT
            /// (...). Produces the same text as GetExpressionString.
            /// </summary>
            public override string ToSql()
            {
                StringBuilder bldr = new StringBuilder();

                for (int i = 0; i < _childNodes.Count; i++)
                {
                    ConditionNode node = _childNodes[i];
                    string temp;
                    if (node is LogicalNode)
                    {
                        temp = "({0})";
                    }
                    else
                    {
                        temp = "{0}";
                    }
                    if (i > 0)
                    {
                        bldr.AppendFormat(" {0} ", OperatorName);
                    }
                    bldr.AppendFormat(temp, node.GetExpressionString());
                }

                if (_negate)
                {
                    return string.Format("NOT ({0})", bldr);
                }
                else
                {
                    return bldr.ToString();
                }
            }
            /// <summary>
            /// Same text as ToSql; this is the form a parent LogicalNode asks each child for.
            /// </summary>
            public override string GetExpressionString()
            {
                StringBuilder bldr = new StringBuilder();

                for (int i = 0; i < _childNodes.Count; i++)
                {
                    if (i > 0)
                    {
                        bldr.AppendFormat(" {0} ", OperatorName);
                    }

                    ConditionNode node = _childNodes[i];
                    string temp;
                    if (node is LogicalNode)
                    {
                        temp = "({0})";
                    }
                    else
                    {
                        temp = "{0}";
                    }
                    bldr.AppendFormat(temp, node.GetExpressionString());
                }

                if (_negate)
                {
                    return string.Format("NOT ({0})", bldr);
                }
                else
                {
                    return bldr.ToString();
                }
            }

            public override void Negate()
            {
                _negate = !_negate;
            }

            public override bool Negated { get { return _negate; } }

            /// <summary>
            /// An unnegated child with the same operator contributes its children rather than
            /// itself, and any aggregate child marks this node aggregate. Example: adding AND[b, c]
            /// to AND[a] gives AND[a, b, c], while adding NOT (b AND c) keeps it as one child.
            /// </summary>
            public void AddCondition(ConditionNode condition)
            {
                if (condition == null)
                {
                    throw new ArgumentNullException("condition", Data.Translate.Key(1042));
                }

                var logicalNode = condition as LogicalNode;
                if (logicalNode != null
                  && logicalNode.Operator == _operator
                  && !logicalNode.Negated)
                {
                    _childNodes.AddRange(logicalNode.ChildNodes);
                }
                else
                {
                    _childNodes.Add(condition);
                }
                if (condition.IsAggregate)
                {
                    _isAggregate = true;
                }
            }

            public LogicalOperator Operator { get { return _operator; } }

            private string OperatorName
            {
                get
                {
                    switch (_operator)
                    {
                        case LogicalOperator.AND:
                            return "AND";
                        case LogicalOperator.OR:
                            return "OR";
                        default:
                            throw new NotSupportedException(string.Format(Data.Translate.Key(1035), _operator));
                    }
                }
            }

            /// <summary>
            /// Pre-order: this node, then each child in list order.
            /// </summary>
            public override void Accept(Data.Visitor visitor)
            {
                base.Accept(visitor);

                foreach (var child in _childNodes)
                {
                    child.Accept(visitor);
                }
            }

            /// <summary>
            /// Walks children backwards so RemoveAt does not shift indexes still to be visited,
            /// replacing each child with its own pruned result. No survivors returns null so the
            /// parent drops this node too, a single survivor replaces an unnegated node outright, and
            /// otherwise the aggregate flag is recomputed from the survivors. Example: AND[a, OR[b,
            /// c]] with b and c invalid returns a.
            /// </summary>
            public override ConditionNode DeleteInvalid()
            {
                for (int i = _childNodes.Count - 1; i >= 0; i--)
                {
                    var node = _childNodes[i].DeleteInvalid();
                    if (node == null)
                    {
                        _childNodes.RemoveAt(i);
                    }
                    else
                    {
                        _childNodes[i] = node;
                    }
                }
                if (_childNodes.Count == 0)
                {
                    return null;
                }
                if (_childNodes.Count == 1 && !_negate)
                {
                    return _childNodes[0];
                }
                _isAggregate = false;
                foreach (var node in _childNodes)
                {
                    _isAggregate |= node.IsAggregate;
                }
                return this;
            }

            /// <summary>
            /// Deep copy against the target query: each child is cloned and re-added through
            /// AddCondition, which also rebuilds the aggregate flag; the negation flag is copied
            /// last.
            /// </summary>
            public override ConditionNode Clone(SelectQueryBase query)
            {
                LogicalNode node = new LogicalNode(_operator);
                foreach (var childNode in _childNodes)
                {
                    node.AddCondition(childNode.Clone(query));
                }
                node._negate = _negate;
                return node;
            }

            /// <summary>
            /// Shallow copy: a new list holding the same child instances, so adding to the copy
            /// leaves this node's list unchanged.
            /// </summary>
            public LogicalNode Copy()
            {
                LogicalNode newNode = new LogicalNode(_operator);
                foreach (var childNode in _childNodes)
                {
                    newNode.AddCondition(childNode);
                }
                newNode._negate = _negate;
                return newNode;
            }

            /// <summary>
            /// Like Copy, but each child is copied in turn, so the new tree shares no node with
            /// this one.
            /// </summary>
            public override ConditionNode CopyTree()
            {
                LogicalNode newNode = new LogicalNode(_operator);
                foreach (var childNode in _childNodes)
                {
                    newNode.AddCondition(childNode.CopyTree());
                }
                newNode._negate = _negate;
                return newNode;
            }

            /// <summary>
            /// Read-only wrapper over the live list, so it reflects later additions and removals.
            /// </summary>
            public IList<ConditionNode> ChildNodes
            {
                get { return _childNodes.AsReadOnly(); }
            }

            #region IXmlAware Members

            /// <summary>
            /// Stores the operator by enum name, the negation flag and the children as an array in
            /// list order.
            /// </summary>
            void Data.IXmlAware.ToXml(Data.XmlInfo info)
            {
                info.AddString(_operator.ToString(), "Operator");
                info.AddBool(_negate, "Negate");
                var childColl = new ConditionNode[_childNodes.Count];
                _childNodes.CopyTo(childColl);
                info.AddArray(childColl, "ChildNodes");
            }

            /// <summary>
            /// Reading side of ToXml: the children go back through AddCondition, which restores
            /// the aggregate flag.
            /// </summary>
            internal LogicalNode(Data.XmlInfo info) : this((LogicalOperator)Enum.Parse(typeof(LogicalOperator), info.GetString("Operator")))
            {
                _negate = info.GetBool("Negate");
                foreach (ConditionNode child in info.GetArray<ConditionNode>("ChildNodes"))
                    AddCondition(child);
            }

            #endregion
        }

        /// <summary>
        /// Binary comparison or LIKE between two expressions. Negation is folded into the operator
        /// itself, so Negated is always false for this node.
        /// </summary>
        internal class OperatorNode : ConditionNode, Data.IXmlAware
        {
            private SqlOperators _operator;
            private readonly ExpressionNode _left, _right;

            public OperatorNode(ExpressionNode left, ExpressionNode right, SqlOperators sqlOperator)
            {
                _left = left;
                _right = right;
                _operator = sqlOperator;
                // For LIKE and NOT LIKE the right side is the pattern and its type must be
                // implicitly convertible from Text, else InvalidOperationException; both sides
                // then have to pass Compatible.
                if (sqlOperator == SqlOperators.Like || sqlOperator == SqlOperators.NotLike)
                {
                    if (!Tools.ImplicitlyConvertible(Data.PropertyType.Text, Right.Expression.PropType))
                    {
                        throw new InvalidOperationException(string.Format(Data.Translate.Key(1076), Right.Expression.PropType));
                    }
                }
                if (!Compatible(Left, Right))
                {
                    throw new InvalidOperationException(Data.Translate.Key(1501));
                }
                _isAggregate = Left.IsAggregate || Right.IsAggregate;
            }

            public SqlOperators Operator { get { return _operator; } }
            public ExpressionNode Left { get { return _left; } }
            public ExpressionNode Right { get { return _right; } }

            /// <summary>
            /// Operands render through ExpressionNode.ToString, giving text such as a &gt;= 5.
            /// </summary>
            public override string GetExpressionString()
            {
                return string.Format("{0} {1} {2}", Left, OperatorToString(), Right);
            }

            public string OperatorToString()
            {
                switch (_operator)
                {
                    case SqlOperators.Greater:
                        return ">";
                    case SqlOperators.Less:
                        return "<";
                    case SqlOperators.Equal:
                        return "=";
                    case SqlOperators.Like:
                        return "LIKE";
                    case SqlOperators.NotLike:
                        return "NOT LIKE";
                    case SqlOperators.LessOrEqual:
                        return "<=";
                    case SqlOperators.GreaterOrEqual:
                        return ">=";
                    case SqlOperators.NotEqual:
                        return "<>";
                    default:
                        throw new NotSupportedException(string.Format(Data.Translate.Key(1029), _operator));
                }
            }

            /// <summary>
            /// Replaces the operator with its complement, so negating twice restores it: &gt; and
            /// &lt;= swap, &lt; and &gt;= swap, = and &lt;&gt; swap, LIKE and NOT LIKE swap.
            /// Example: a &gt; 5 negated renders a &lt;= 5.
            /// </summary>
            public override void Negate()
            {
                switch (_operator)
                {
                    case SqlOperators.Greater:
                        _operator = SqlOperators.LessOrEqual;
                        break;
                    case SqlOperators.Less:
                        _operator = SqlOperators.GreaterOrEqual;
                        break;
                    case SqlOperators.Equal:
                        _operator = SqlOperators.NotEqual;
                        break;
                    case SqlOperators.Like:
                        _operator = SqlOperators.NotLike;
                        break;
                    case SqlOperators.NotLike:
                        _operator = SqlOperators.Like;
                        break;
                    case SqlOperators.LessOrEqual:
                        _operator = SqlOperators.Greater;
                        break;
                    case SqlOperators.GreaterOrEqual:
                        _operator = SqlOperators.Less;
                        break;
                    case SqlOperators.NotEqual:
                        _operator = SqlOperators.Equal;
                        break;
                    default:
                        throw new InvalidOperationException(string.Format(Data.Translate.Key(1029), _operator));
                }
            }

            public override bool Negated { get { return false; } }

            public override void Accept(Data.Visitor visitor)
            {
                base.Accept(visitor);
                Left.Accept(visitor);
                Right.Accept(visitor);
            }

            /// <summary>
            /// Rebuilding through the constructor re-runs the LIKE and compatibility checks on the
            /// cloned operands.
            /// </summary>
            public override ConditionNode Clone(SelectQueryBase query)
            {
                var left = Left.Clone(query);
                var right = Right.Clone(query);
                return new OperatorNode(left, right, _operator);
            }

            #region IXmlAware Members

            void Data.IXmlAware.ToXml(Data.XmlInfo info)
            {
                info.AddString(_operator.ToString(), "Operator");
                info.AddValue(Left, "Left");
                info.AddValue(Right, "Right");
            }

            internal OperatorNode(Data.XmlInfo info)
                : this((ExpressionNode)info.GetValue("Left"), (ExpressionNode)info.GetValue("Right"),
                       (SqlOperators)Enum.Parse(typeof(SqlOperators), info.GetString("Operator")))
            {
            }

            #endregion
        }

        /// <summary>
        /// IS NULL or IS NOT NULL test. The single flag doubles as the negation state: Negate flips
        /// it, and Negated is true when the node tests IS NOT NULL.
        /// </summary>
        internal class NullCheckingNode : ConditionNode, Data.IXmlAware
        {
            private bool _mustBeNull;
            private readonly ExpressionNode _expression;

            public NullCheckingNode(ExpressionNode expression, bool desireNull)
            {
                _expression = expression;
                _mustBeNull = desireNull;
                _isAggregate = expression.IsAggregate;
            }
            public bool MustBeNull { get { return _mustBeNull; } }
            public ExpressionNode Test { get { return _expression; } }

            public override string GetExpressionString()
            {
                if (_mustBeNull)
                {
                    return string.Format("{0} IS NULL", _expression);
                }
                else
                {
                    return string.Format("{0} IS NOT NULL", _expression);
                }
            }

            public override void Negate()
            {
                _mustBeNull = !_mustBeNull;
            }

            public override bool Negated
            {
                get { return !_mustBeNull; }
            }

            public override void Accept(Data.Visitor visitor)
            {
                base.Accept(visitor);
                _expression.Accept(visitor);
            }

            public override ConditionNode Clone(SelectQueryBase query)
            {
                // Passing the current flag keeps the direction, so a negated IS NULL clones as IS
                // NOT NULL.
                return new NullCheckingNode(_expression.Clone(query), _mustBeNull);
            }

            #region IXmlAware Members

            void Data.IXmlAware.ToXml(Data.XmlInfo info)
            {
                info.AddBool(_mustBeNull, "MustBeNull");
                info.AddValue(_expression, "Expression");
            }

            internal NullCheckingNode(Data.XmlInfo info)
                : this((ExpressionNode)info.GetValue("Expression"), info.GetBool("MustBeNull"))
            {
            }

            #endregion
        }

        /// <summary>
        /// Range test whose begin and end must each be type-compatible with test, checked in the
        /// constructor; the filter-text form spells it as an inclusive pair of comparisons.
        /// </summary>
        internal class BetweenNode : ConditionNode, Data.IXmlAware
        {
            private bool _negate;
            private readonly ExpressionNode _test, _begin, _end;

            public ExpressionNode Test { get { return _test; } }
            public ExpressionNode Begin { get { return _begin; } }
            public ExpressionNode End { get { return _end; } }

            public BetweenNode(ExpressionNode test, ExpressionNode begin, ExpressionNode end)
            {
                _test = test;
                _begin = begin;
                _end = end;
                if (!Compatible(Test, Begin) || !Compatible(Test, End))
                {
                    throw new InvalidOperationException(Data.Translate.Key(1501));
                }
                _isAggregate = Test.IsAggregate || Begin.IsAggregate || End.IsAggregate;
            }

            /// <summary>
            /// SQL form, for example x BETWEEN 1 AND 10, or x NOT BETWEEN 1 AND 10 when negated.
            /// </summary>
            public override string GetExpressionString()
            {
                return string.Format("{0} {1} {2} AND {3}", Test, OperatorToString(), Begin, End);
            }

            /// <summary>
            /// Filter-text form with both bounds inclusive: x between 1 and 10 becomes (x &gt;= 1
            /// and x &lt;= 10), and the negated node not (x &gt;= 1 and x &lt;= 10). Only reached
            /// when this node is the root of the condition.
            /// </summary>
            public override string ToFilterString()
            {
                return string.Format("{0}({1} >= {2} and {1} <= {3})", _negate ? "not " : string.Empty, Test, Begin, End);
            }

            public string OperatorToString()
            {
                if (_negate)
                {
                    return "NOT BETWEEN";
                }
                else
                {
                    return "BETWEEN";
                }
            }

            public override void Negate()
            {
                _negate = !_negate;
            }

            public override bool Negated { get { return _negate; } }

            public override void Accept(Data.Visitor visitor)
            {
                base.Accept(visitor);
                Test.Accept(visitor);
                Begin.Accept(visitor);
                End.Accept(visitor);
            }
            public override ConditionNode Clone(SelectQueryBase query)
            {
                var test = Test.Clone(query);
                var begin = Begin.Clone(query);
                var end = End.Clone(query);
                // Negation is set in the initializer, after the constructor has validated the
                // cloned operands.
                return new BetweenNode(test, begin, end) { _negate = _negate };
            }

            #region IXmlAware Members

            void Data.IXmlAware.ToXml(Data.XmlInfo info)
            {
                info.AddBool(_negate, "Negate");
                info.AddValue(Test, "Test");
                info.AddValue(Begin, "Begin");
                info.AddValue(End, "End");
            }

            internal BetweenNode(Data.XmlInfo info)
                : this((ExpressionNode)info.GetValue("Test"), (ExpressionNode)info.GetValue("Begin"), (ExpressionNode)info.GetValue("End"))
            {
                _negate = info.GetBool("Negate");
            }

            #endregion
        }

        /// <summary>
        /// List-membership test. Every item must be compatible with the test expression, checked in
        /// FinishCreate by both constructors; IsAggregate is true if the test or any item is
        /// aggregate.
        /// </summary>
        internal class InNode : ConditionNode, Data.IXmlAware
        {
            private readonly ExpressionNode _test;
            private readonly List<ExpressionNode> _list;
            private bool _negate;

            public ExpressionNode Test { get { return _test; } }
            public List<ExpressionNode> List { get { return _list; } }

            public InNode(ExpressionNode test, List<ExpressionNode> list)
            {
                _test = test;
                _list = list;
                FinishCreate();
            }

            /// <summary>
            /// Shared tail of both constructors, so nodes loaded from XML get the same checks as
            /// built ones; the first incompatible item stops construction with
            /// InvalidOperationException.
            /// </summary>
            private void FinishCreate()
            {
                foreach (var node in _list)
                {
                    if (!Compatible(_test, node))
                    {
                        throw new InvalidOperationException(Data.Translate.Key(1502));
                    }
                    _isAggregate |= node.IsAggregate;
                }
                _isAggregate |= _test.IsAggregate;
            }

            /// <summary>
            /// Renders the test, the spaced operator and a comma-separated list, for example col IN
            /// (1, 2, 3) or col NOT IN (1, 2, 3).
            /// </summary>
            public override string GetExpressionString()
            {
                StringBuilder bldr = new StringBuilder(_test.ToString());
                bldr.Append(OperatorToString());
                bldr.Append("(");
                for (int i = 0; i < _list.Count; i++)
                {
                    if (i > 0)
                    {
                        bldr.Append(", ");
                    }
                    bldr.Append(_list[i].ToString());
                }
                bldr.Append(")");
                return bldr.ToString();
            }

            public string OperatorToString()
            {
                if (_negate)
                {
                    return " NOT IN ";
                }
                else
                {
                    return " IN ";
                }
            }

            public override void Negate()
            {
                _negate = !_negate;
            }

            public override bool Negated { get { return _negate; } }

            public override void Accept(Data.Visitor visitor)
            {
                base.Accept(visitor);
                _test.Accept(visitor);
                foreach (var node in _list)
                {
                    node.Accept(visitor);
                }
            }

            public override ConditionNode Clone(SelectQueryBase query)
            {
                var test = _test.Clone(query);
                var list = new List<ExpressionNode>();
                foreach (var node in _list)
                {
                    list.Add(node.Clone(query));
                }
                // Items are cloned in order, and the negation is applied after the new node has
                // validated them.
                return new InNode(test, list) { _negate = _negate };
            }

            #region IXmlAware Members

            void Data.IXmlAware.ToXml(Data.XmlInfo info)
            {
                info.AddBool(_negate, "Negate");
                info.AddValue(_test, "Test");
                var items = new ExpressionNode[_list.Count];
                _list.CopyTo(items);
                info.AddArray(items, "List");
            }
            /// <summary>
            /// Reading side of ToXml: restores negation, test and items, rejects an empty item
            /// array with InvalidOperationException, then runs FinishCreate so a loaded node is
            /// validated like a built one.
            /// </summary>
            internal InNode(Data.XmlInfo info)
            {
                _negate = info.GetBool("Negate");
                _test = (ExpressionNode)info.GetValue("Test");
                ExpressionNode[] items = info.GetArray<ExpressionNode>("List");
                if (items.Length == 0)
                {
                    throw new InvalidOperationException(Data.Translate.Key(1503));
                }
                _list = new List<ExpressionNode>();
                foreach (var item in items)
                {
                    _list.Add(item);
                }

                FinishCreate();
            }

            #endregion
        }

        /// <summary>
        /// Wraps one operand Expression and caches its IsAggregate when constructed; the field is
        /// readonly, so the flag is not recomputed afterwards.
        /// </summary>
        internal class ExpressionNode : MarshalByRefObject, Data.IXmlAware
        {
            private readonly Expression _expression;
            private readonly bool _isAggregate;

            public Expression Expression { get { return _expression; } }
            public bool IsAggregate { get { return _isAggregate; } }

            public ExpressionNode(Expression val)
            {
                _expression = val;
                _isAggregate = val.IsAggregate;
            }

            public override string ToString()
            {
                return Expression.ToString();
            }

            /// <summary>
            /// Visits the wrapper before the wrapped expression, so a visitor meets the operand
            /// boundary first and then its contents.
            /// </summary>
            public void Accept(Data.Visitor visitor)
            {
                visitor.Visit(this);
                Expression.Accept(visitor);
            }

            /// <summary>
            /// Clones the expression against the target query and takes the aggregate flag from the
            /// clone.
            /// </summary>
            public ExpressionNode Clone(SelectQueryBase query)
            {
                return new ExpressionNode(Expression.Clone(query));
            }

            #region IXmlAware Members

            void Data.IXmlAware.ToXml(Data.XmlInfo info)
            {
                info.AddValue(Expression, "Expression");
            }

            internal ExpressionNode(Data.XmlInfo info) : this((Expression)info.GetValue("Expression"))
            {
            }

            #endregion
        }

        #endregion // Condition Node classes :D

        // return whether the Condition contains the given column
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Contains(SourceColumn column)
        {
            // Reads through the SourceColumns override, so UpdateSourceColumns runs before the
            // lookup.
            return SourceColumns.Contains(column);
        }

        #region Public Properties
        /// <summary>
        /// Each of these three getters runs its Update method before handing back the base list;
        /// RaiseChanging and the private And/Or builders read them on temporary conditions to fill
        /// the event payload.
        /// </summary>
        public override IList<SourceColumn> SourceColumns
        {
            get
            {
                UpdateSourceColumns();
                return base.SourceColumns;
            }
        }
        public override IList<QueryParameter> Parameters
        {
            get
            {
                UpdateParameters();
                return base.Parameters;
            }
        }
        public override IList<SourceBase> Sources
        {
            get
            {
                UpdateSources();
                return base.Sources;
            }
        }
        /// <summary>
        /// False for a new, cleared or fully pruned condition.
        /// </summary>
        public bool HasExpression { get { return _topNode != null; } }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Checks one direction only, passing the first node's type and then the second's to
        /// Tools.ImplicitlyConvertible; callers pass the test or left operand first.
        /// </summary>
        private static bool Compatible(ExpressionNode node1, ExpressionNode node2)
        {
            var expr1 = node1.Expression;
            var expr2 = node2.Expression;
            return Tools.ImplicitlyConvertible(expr1.PropType, expr2.PropType);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// An empty condition has no aggregate state, so the getter throws rather than returning
        /// false; check HasExpression first.
        /// </summary>
        public override bool IsAggregate
        {
            get
            {
                if (_topNode == null)
                {
                    throw new InvalidOperationException(Data.Translate.Key(1504));
                }
                return _topNode.IsAggregate;
            }
        }
        /// <summary>
        /// The base visit runs even for an empty condition; the tree is walked only when a root
        /// exists.
        /// </summary>
        internal override void Accept(Data.Visitor visitor)
        {
            base.Accept(visitor);

            if (!HasExpression)
                return;
            _topNode.Accept(visitor);
        }
        /// <summary>
        /// Drops the whole tree but keeps the owner query and join.
        /// </summary>
        public void Clear()
        {
            _topNode = null;
        }

        /// <summary>
        /// Removes every leaf that mentions any column owned by the source in any operand, because
        /// All mode marks a leaf invalid as soon as one of its expressions fails the predicate.
        /// </summary>
        public void Remove(SourceBase sourceToDelete)
        {
            DeleteInvalidNodes(expr =>
            {
                foreach (SourceColumn column in expr.SourceColumns)
                {
                    if (column.Owner == sourceToDelete)
                    {
                        return false;
                    }
                }
                return true;
            }, true);
        }
        /// <summary>
        /// Same rule for a single column: a leaf using it in any operand is removed, and AND/OR
        /// nodes collapse around the gap.
        /// </summary>
        public void Remove(SourceColumn columnToDelete)
        {
            DeleteInvalidNodes(expr => !expr.SourceColumns.Contains(columnToDelete), true);
        }
        /// <summary>
        /// Collects every parameter an expression reaches with a QueryParameterVisitor and fails
        /// the expression when the target parameter is among them; in All mode any leaf using that
        /// parameter is removed.
        /// </summary>
        public void Remove(QueryParameter parameterToDelete)
        {
            DeleteInvalidNodes(delegate (Expression expr)
            {
                var paramCollector = new List<QueryParameter>();
                var parameterVisitor = new QueryParameterVisitor(paramCollector.Add);
                expr.Accept(parameterVisitor);
                return !paramCollector.Contains(parameterToDelete);
            }, true);
        }
        /// <summary>
        /// Two passes: the visitor marks failing leaves Invalid, then DeleteInvalid removes them
        /// and collapses the tree, possibly to null, which leaves the condition empty. The marks
        /// stay on the nodes after the pass.
        /// </summary>
        private void DeleteInvalidNodes(Predicate<Expression> validExpressionPredicate, bool allExpressionsMustBeValid)
        {
            if (!HasExpression)
            {
                return;
            }
            // All: a leaf is invalid if any of its expressions fails. Any: only if every
            // expression fails. For a = @p where only @p passes, All removes the leaf and Any
            // keeps it.
            ExpressionsValidationVisitor.ValidationKind kind = allExpressionsMustBeValid ? ExpressionsValidationVisitor.ValidationKind.All : ExpressionsValidationVisitor.ValidationKind.Any;
            var visitor = new ExpressionsValidationVisitor(validExpressionPredicate, kind);
            _topNode.Accept(visitor);
            _topNode = _topNode.DeleteInvalid();
        }

        /// <summary>
        /// Declares Visit overloads only for the four leaf kinds with ExpressionNode operands; it
        /// has none for LogicalNode or ExistsNode, so those are never marked by it.
        /// </summary>
        private class ExpressionsValidationVisitor : Data.Visitor
        {
            public enum ValidationKind
            {
                All,
                Any
            }
            private readonly Predicate<Expression> IsValidExpression;
            private readonly ValidationKind _validationKind;

            public ExpressionsValidationVisitor(Predicate<Expression> validExpressionPredicate, ValidationKind kind)
            {
                _validationKind = kind;
                if (validExpressionPredicate == null)
                {
                    throw new ArgumentNullException("validExpressionPredicate");
                }
                IsValidExpression = validExpressionPredicate;
            }

            public void Visit(OperatorNode op)
            {
                if (_validationKind == ValidationKind.All)
                {
                    if (!Validate(op.Left.Expression) || !Validate(op.Right.Expression))
                    {
                        op.Invalid = true;
                    }
                }
                else
                {
                    if (!Validate(op.Left.Expression) && !Validate(op.Right.Expression))
                    {
                        op.Invalid = true;
                    }
                }
            }
            /// <summary>
            /// In Any mode the IN leaf survives if the test or at least one item passes; in All
            /// mode the test and every item must pass.
            /// </summary>
            public void Visit(InNode inn)
            {
                if (_validationKind == ValidationKind.All)
                {
                    if (!Validate(inn.Test.Expression))
                    {
                        inn.Invalid = true;
                    }
                    else if (inn.List.Exists(exprNode => !Validate(exprNode.Expression)))
                    {
                        inn.Invalid = true;
                    }
                }
                else
                {
                    if (!Validate(inn.Test.Expression) && !inn.List.Exists(exprNode => Validate(exprNode.Expression)))
                    {
                        inn.Invalid = true;
                    }
                }
            }
            public void Visit(BetweenNode betwn)
            {
                if (_validationKind == ValidationKind.All)
                {
                    if (!Validate(betwn.Test.Expression) || !Validate(betwn.Begin.Expression) || !Validate(betwn.End.Expression))
                    {
                        betwn.Invalid = true;
                    }
                }
                else
                {
                    if (!Validate(betwn.Test.Expression) && !Validate(betwn.Begin.Expression) && !Validate(betwn.End.Expression))
                    {
                        betwn.Invalid = true;
                    }
                }
            }

            /// <summary>
            /// One operand, so All and Any give the same answer and the mode is not consulted.
            /// </summary>
            public void Visit(NullCheckingNode nch)
            {
                if (!Validate(nch.Test.Expression))
                {
                    nch.Invalid = true;
                }
            }

            private bool Validate(Expression expression)
            {
                return IsValidExpression(expression);
            }
        }

        /// <summary>
        /// delete any not valuable parameters
        /// </summary>
        internal void LeaveParameterisedPartOnly()
        {
            // An expression passes only when the parameter visitor reports at least one parameter
            // in it, and Any mode keeps a leaf with at least one passing expression. Example:
            // AND[a = @p, b = 5] is left as a = @p after the AND collapses.
            DeleteInvalidNodes(delegate (Expression expr)
            {
                bool valid = false;
                var paramVisitor = new QueryParameterVisitor(p => valid = true);
                expr.Accept(paramVisitor);
                return valid;
            }, false);
        }
        /// <summary>
        /// delete the whole condition if any of them is parameterised
        /// </summary>
        internal void DeleteAllParameters()
        {
            // The opposite predicate in All mode: an expression reaching any parameter fails, so
            // every leaf that uses a parameter anywhere is removed. Example: AND[a = @p, b = 5]
            // becomes b = 5.
            DeleteInvalidNodes(delegate (Expression expr)
            {
                bool valid = true;
                var paramVisitor = new QueryParameterVisitor(p => valid = false);
                expr.Accept(paramVisitor);
                return valid;
            }, true);
        }

        /// <summary>
        /// Copies the tree against the target query and relinks the owner join. For the same query
        /// the join is reused; for another query the join is found by position: the index of the
        /// owner query's join whose sources include this join's first source, then the path from
        /// that join down to the owner join, replayed on the target's join at the same index. If no
        /// index matches or the target has fewer joins, the clone gets no owner join.
        /// </summary>
        internal Condition Clone(SelectQueryBase query)
        {
            Condition clone = new Condition();

            // First we need to link the preceeding source to this filter
            if (_ownerJoin != null)
            {
                if (query == _ownerQuery)
                {
                    clone._ownerJoin = _ownerJoin;
                }
                else
                {
                    int joinIndex = -1;
                    for (int i = 0; i < _ownerQuery.Joins.Count; i++)
                    {
                        if (_ownerQuery.Joins[i].Sources.Contains(_ownerJoin.Sources[0]))
                        {
                            joinIndex = i;
                            break;
                        }
                    }
                    if (joinIndex != -1 && joinIndex < query.Joins.Count)
                    {
                        Join srcJoin = _ownerQuery.Joins[joinIndex];
                        // Assigning through OwnerJoin also sets the clone's owner query from the
                        // join; that value is replaced by query below.
                        clone.OwnerJoin = (Join)query.Joins[joinIndex].GetByPath(srcJoin.GetPath(item => item == _ownerJoin));
                    }
                }
            }
            // An unowned empty condition clones unowned; a non-empty clone is always owned by
            // query.
            if (_ownerQuery != null)
            {
                clone._ownerQuery = query;
            }
            if (!HasExpression)
            {
                return clone;
            }
            var node = _topNode.Clone(query);
            clone._topNode = node;
            clone._ownerQuery = query;
            return clone;
        }

        /// <summary>
        /// Clones within the current owner query; an unowned condition throws
        /// InvalidOperationException.
        /// </summary>
        public Condition Clone()
        {
            if (_ownerQuery == null)
            {
                throw new InvalidOperationException(Data.Translate.Key(1043));
            }
            return Clone(_ownerQuery);
        }

        /// <summary>
        /// Rewrites column references for targetQuery through BizObjectFilterConverter; the
        /// returned condition has no owner query or join.
        /// </summary>
        internal Condition ToQueryFilter(SelectQuery targetQuery)
        {
            var converter = new BizObjectFilterConverter(this, targetQuery);
            return converter.GetQueryFilter();
        }

        /// <summary>
        /// Rebuilds the tree node by node, replacing each column reference with the expression of
        /// the matching column in the target query. The column is looked up by name among the
        /// columns of the target's owning SqlQuery and then taken at the same index from the
        /// target's own Columns, so the two lists must line up by position.
        /// </summary>
        private class BizObjectFilterConverter : TreeConverterBase<ConditionNode>
        {
            private ConditionNode _root;
            private readonly ConditionNode _rootOriginal;
            private readonly SelectQuery _query;
            private readonly Dictionary<string, int> _nameToIndexMap;

            public BizObjectFilterConverter(Condition original, SelectQuery targetQuery)
            {
                _rootOriginal = original._topNode;
                _query = targetQuery;

                // The cast requires the target's owner to be a SqlQuery, and duplicate column
                // names make Dictionary.Add throw ArgumentException.
                var columns = ((SqlQuery)_query.Owner).Columns;
                _nameToIndexMap = new Dictionary<string, int>(columns.Count);
                for (int i = 0; i < columns.Count; i++)
                {
                    _nameToIndexMap.Add(columns[i].Name, i);
                }
            }

            private void CreateRoot()
            {
                _root = ConvertNode(_rootOriginal);
            }
            /// <summary>
            /// Each call builds a fresh converted tree from the stored root and leaves the source
            /// condition untouched.
            /// </summary>
            public Condition GetQueryFilter()
            {
                Condition converted = new Condition();
                CreateRoot();
                converted._topNode = _root;
                return converted;
            }
            public ConditionNode ConvertNode(NullCheckingNode node)
            {
                return new NullCheckingNode(NameToExpression(node.Test), node.MustBeNull);
            }
            /// <summary>
            /// Negation is set before the children are added; AddCondition flattens converted
            /// children with the same operator as usual.
            /// </summary>
            public ConditionNode ConvertNode(LogicalNode node)
            {
                var logicNode = new LogicalNode(node.Operator);
                if (node.Negated)
                {
                    logicNode.Negate();
                }
                CloneChildNodes(node, logicNode);
                return logicNode;
            }
            public ConditionNode ConvertNode(OperatorNode node)
            {
                var left = NameToExpression(node.Left);
                var right = NameToExpression(node.Right);
                return new OperatorNode(left, right, node.Operator);
            }
            public ConditionNode ConvertNode(BetweenNode node)
            {
                var test = NameToExpression(node.Test);
                var begin = NameToExpression(node.Begin);
                var end = NameToExpression(node.End);
                var newNode = new BetweenNode(test, begin, end);
                if (node.Negated)
                {
                    newNode.Negate();
                }
                return newNode;
            }
            public ConditionNode ConvertNode(InNode node)
            {
                var nodelist = new List<ExpressionNode>(node.List.Count);
                var test = NameToExpression(node.Test);
                foreach (var item in node.List)
                {
                    nodelist.Add(NameToExpression(item));
                }
                var newnode = new InNode(test, nodelist);
                if (node.Negated)
                {
                    newnode.Negate();
                }
                return newnode;
            }
            /// <summary>
            /// Clones the operand with no query, then rewrites its leaves: a column leaf becomes a
            /// clone of the root of the target column's expression, any other leaf its own clone
            /// against the target query. A column name missing from the map throws
            /// KeyNotFoundException.
            /// </summary>
            private ExpressionNode NameToExpression(ExpressionNode node)
            {
                Expression e = node.Expression.Clone(null);
                e.ConvertLeaves(originalNode =>
                {
                    var columanNode = originalNode as Expression.ColumnNode;
                    if (columanNode != null)
                    {
                        var columnName = columanNode.Column.Name;
                        int columnIndex = _nameToIndexMap[columnName];
                        var refColumn = _query.Columns[columnIndex];
                        return Expression.GetRoot(refColumn.Expression).Clone(_query);
                    }
                    else
                    {
                        return originalNode.Clone(_query);
                    }
                });
                return new ExpressionNode(e);
            }

            private void CloneChildNodes(LogicalNode originalParent, LogicalNode cloneParent)
            {
                foreach (ConditionNode child in originalParent.ChildNodes)
                {
                    // No ConvertNode overload in this class takes a ConditionNode, so this call
                    // resolves to the one inherited from TreeConverterBase.
                    ConditionNode cloneChild = ConvertNode(child);
                    cloneParent.AddCondition(cloneChild);
                }
            }
        }

        /// <summary>
        /// An empty condition qualifies; otherwise it qualifies only with no subqueries and no
        /// non-null entry in Sources.
        /// </summary>
        internal bool IsValidBizObjectListFilter
        {
            get
            {
                if (!HasExpression)
                {
                    return true;
                }
                if (SubQueries.Count > 0)
                {
                    return false;
                }
                foreach (var item in Sources)
                {
                    if (item != null) return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Refuses conditions that fail IsValidBizObjectListFilter, then writes the tree under a
        /// Filter root stamped 2.9, which is the highest version the loader accepts.
        /// </summary>
        internal string SaveBizObjectListFilterToXml()
        {
            if (!IsValidBizObjectListFilter)
            {
                throw new InvalidOperationException(Data.Translate.Key(1346));
            }
            var info = new Data.XmlInfo("Filter", "2.9");
            info.Serialize(this);
            return info.Xml;
        }
        /// <summary>
        /// Null or empty text yields a new empty condition instead of an error, and a stamp newer
        /// than 2.9 throws InvalidOperationException; the as cast returns null when the stored
        /// object is not a Condition.
        /// </summary>
        internal static Condition LoadBizObjectListFilterFromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return new Condition();
            }

            var info = new Data.XmlInfo(xml);
            if (!info.VersionIsLessOrEqual("2.9"))
            {
                throw new InvalidOperationException(Data.Translate.Key(1347));
            }
            return info.Deserialize() as Condition;
        }

        #region IXmlAware Members
        /// <summary>
        /// Only the root node is written; owner query and join are not stored, so a loaded
        /// condition starts unowned.
        /// </summary>
        void Data.IXmlAware.ToXml(Data.XmlInfo info)
        {
            info.AddValue(_topNode, "Condition");
        }

        /// <summary>
        /// Restores the root written by ToXml; owner query and join stay unset.
        /// </summary>
        internal Condition(Data.XmlInfo info)
        {
            _topNode = (ConditionNode)info.GetValue("Condition");
        }

        #endregion
    }
    #endregion
}
