/*
 * Extension methods that build conditions and expressions fluently from columns, parameters and
 * expressions, and that add parameter-backed tables to a query's sources. Each condition helper
 * starts from a new Condition and calls the matching Condition method. Expression helpers forward
 * to the static Expression factories. The table helpers validate the alias and then pass the new
 * source through SourceCollection.Add, so its alias handling applies.
 */
using System;
using System.Reflection;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
    public static class ConditionExtensions
    {
        /// <summary>
        /// Creates a new condition that tests the equality of the specified expression and a constant value.
        /// </summary>
        /// <param name="expression">The expression to test.</param>
        /// <param name="value">The value to compare to the expression.</param>
        public static Condition EqualTo(this Expression expression, Expression value)
        {
            // Starts from an empty Condition each time; the overloads below differ only in how
            // their left side becomes an Expression.
            return new Condition().EqualTo(expression, value);
        }

        /// <summary>
        /// Creates a new condition that tests the equality of the specified expression and a constant value.
        /// </summary>
        /// <param name="c">The expression to test.</param>
        /// <param name="value">The value to compare to the expression.</param>
        public static Condition EqualTo(this SourceColumn c, Expression value)
        {
            // A source column becomes an Expression by explicit cast.
            return new Condition().EqualTo((Expression)c, value);
        }

        /// <summary>
        /// Creates a new condition that tests the equality of the specified expression and a constant value.
        /// </summary>
        /// <param name="c">The expression to test.</param>
        /// <param name="value">The value to compare to the expression.</param>
        public static Condition EqualTo(this QueryColumn c, Expression value)
        {
            // A query column is compared through its underlying Expression, not through its alias.
            return new Condition().EqualTo(c.Expression, value);
        }

        /// <summary>
        /// Creates a new condition that tests the equality of the specified expression and a constant value.
        /// </summary>
        /// <param name="expression">The expression to test.</param>
        /// <param name="value">The value to compare to the expression.</param>
        public static Condition EqualTo(this QueryParameter expression, Expression value)
        {
            return new Condition().EqualTo((Expression)expression, value);
        }

        /// <summary>
        /// Creates a new condition that tests the inequality of the specified expression and a constant value.
        /// </summary>
        /// <param name="expression">The expression to test.</param>
        /// <param name="value">The value to compare to the expression.</param>
        public static Condition NotEqualTo(this Expression expression, Expression value)
        {
            return new Condition().NotEqualTo(expression, value);
        }

        /// <summary>
        /// Creates a new condition that tests the inequality of the specified expression and a constant value.
        /// </summary>
        /// <param name="c">The expression to test.</param>
        /// <param name="value">The value to compare to the expression.</param>
        public static Condition NotEqualTo(this SourceColumn c, Expression value)
        {
            return new Condition().NotEqualTo((Expression)c, value);
        }

        /// <summary>
        /// Creates a new condition that tests the inequality of the specified expression and a constant value.
        /// </summary>
        /// <param name="c">The expression to test.</param>
        /// <param name="value">The value to compare to the expression.</param>
        public static Condition NotEqualTo(this QueryColumn c, Expression value)
        {
            // Uses the query column's Expression, as EqualTo does.
            return new Condition().NotEqualTo(c.Expression, value);
        }

        /// <summary>
        /// Creates a new condition that tests the inequality of the specified expression and a constant value.
        /// </summary>
        /// <param name="expression">The expression to test.</param>
        /// <param name="value">The value to compare to the expression.</param>
        public static Condition NotEqualTo(this QueryParameter expression, Expression value)
        {
            return new Condition().NotEqualTo((Expression)expression, value);
        }

        /// <summary>
        /// Appends an Or operator to the current condition.
        /// </summary>
        /// <param name="condition1">The first condition to combine.</param>
        /// <param name="condition2">The second condition to combine.</param>
        public static Condition Or(this Condition condition1, Condition condition2)
        {
            // The result comes from calling Or on a new Condition with both conditions as
            // operands, rather than from calling it on condition1 itself.
            return new Condition().Or(condition1, condition2);
        }

        public static Expression CastAs(this Expression expression, PropertyType toType)
        {
            return Expression.Cast(expression, toType);
        }

        public static Expression CastAs(this int expression, PropertyType toType)
        {
            // The int is first converted to an Expression, so a literal such as 0 can be cast to a
            // PropertyType.
            return Expression.Cast((Expression)expression, toType);
        }

        public static Condition IsNull(this SourceColumn column)
        {
            return new Condition().IsNull((Expression)column);
        }

        public static Zenvidex.Fenvolin.Data.Schema.Types.OIDList Add(this SourceCollection sources, ObjectIDListQueryParameter parameter, string alias)
        {
            // A blank or whitespace alias is refused, because the OID list is added to the sources
            // under that alias.
            if (string.IsNullOrWhiteSpace(alias))
                throw new ArgumentException("The alias argument must be a valid table alias", "alias");
            // The list is bound to the first query of the parameter's owner, not to sources.Owner,
            // and refers to the parameter by its SqlName.
            Zenvidex.Fenvolin.Data.Schema.Types.OIDList oidList = new Zenvidex.Fenvolin.Data.Schema.Types.OIDList(parameter.Owner.FirstQuery, parameter.SqlName, alias);
            sources.Add(oidList);
            return oidList;
        }

        public static TableQueryParameter<TTable> AddTable<TTable, TTableRow>(this ParameterCollection parameters, string parameterName, params TTableRow[] rows)
            where TTable : TableTypeBase
            where TTableRow : ITableParameterRow
        {
            // The parameter is typed PropertyType.Table, owned by the collection's owner and given
            // the rows; a call without rows passes an empty array.
            TableQueryParameter<TTable, TTableRow> tableParameter = new TableQueryParameter<TTable, TTableRow>(
                parameterName, PropertyType.Table, parameters.Owner, rows);
            parameters.Add(tableParameter);
            return tableParameter;
        }

        public static TTable Add<TTable>(this SourceCollection sources, TableQueryParameter<TTable> parameter, string alias)
            where TTable : TableTypeBase
        {
            if (string.IsNullOrWhiteSpace(alias))
                throw new ArgumentException("The alias argument must be a valid table alias", "alias");

            // Requires an instance constructor, public or not, taking (SelectQueryBase, string,
            // string). It receives the owning query, the parameter's SqlName and the alias.
            var ctor = typeof(TTable).GetConstructor(
                BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance,
                null, new[] { typeof(SelectQueryBase), typeof(string), typeof(string) }, null);

            if (ctor == null)
                throw new InvalidOperationException(string.Format((string)(Translate)"The table type {0} does not provide a valid constructor", typeof(TTable).FullName));

            try
            {
                var source = (TTable)ctor.Invoke(new object[] { sources.Owner, parameter.SqlName, alias });
                sources.Add(source);
                return source;
            }
            catch (TargetInvocationException ex)
            {
                // Constructor failures are unwrapped from TargetInvocationException and rethrown
                // as InvalidOperationException, keeping the constructor's exception as the inner
                // exception.
                throw new InvalidOperationException(string.Format((string)(Translate)"The table {0} could not be created", typeof(TTable).FullName), ex.InnerException);
            }
        }

        public static Expression CastAs(this SourceColumn column, PropertyType propertyType)
        {
            return Expression.Cast((Expression)column, propertyType);
        }

        public static Expression IsNull(this Expression expression, Expression replacement)
        {
            // Unlike the one-argument IsNull on SourceColumn, which returns a Condition, this
            // returns an Expression built from the expression and its replacement.
            return Expression.IsNull(expression, replacement);
        }

        public static Expression Sum(this Expression expression)
        {
            return Expression.Sum(expression);
        }

        public static Condition Between(this QueryColumn column, Expression begin, Expression end)
        {
            // The range test uses the query column's Expression, not its alias.
            return new Condition().Between(column.Expression, begin, end);
        }
    }

    public static class Null
    {
        public static Expression CastAs(PropertyType toType)
        {
            // Applies the CastAs extension to Expression.Null, giving the null a PropertyType.
            return Expression.Null.CastAs(toType);
        }
    }

    /// <summary>
    /// Holds its Condition only in an internal property, so code outside the assembly can neither
    /// read nor set it; as a struct it is copied on assignment.
    /// </summary>
    public struct WhenExpression
    {
        internal Condition Condition { get; set; }
    }

    /// <summary>
    /// Pairs a WhenExpression with an Expression, both internal; a default instance holds a default
    /// WhenExpression and a null Expression.
    /// </summary>
    public struct ThenExpression
    {
        internal WhenExpression WhenExpression { get; set; }

        internal Expression Expression { get; set; }
    }
}
