/*
 * Wraps a tree of expression nodes behind the public Expression type. Constructors, static
 * builders, operator overloads and implicit casts each build one node over the roots of their
 * operand expressions, and every node fixes its result PropType and aggregate flag in its
 * constructor, throwing when operand types do not fit. Rendering, visiting, cloning into another
 * query and XML saving all recurse from _root through each node's ToSql, Accept, Clone and ToXml.
 * Clones and leaf conversions rebuild nodes through the same constructors, so the same type and
 * nesting checks run again. ConvertLeaves is the only operation that replaces _root after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.QB {

	public partial class Expression : ExpressionBase, IXmlAware {

		/// <summary>
		/// Operators an ArithmeticNode can hold. OperatorPriority ranks Plus and Minus as 1,
		/// Multiply and Divide as 2 and Xor as 3, and ToSql compares these ranks to decide where to
		/// add parentheses.
		/// </summary>
		internal enum ArithmeticOp {
			Plus, Minus, Multiply, Divide, Xor
		}

        /// <summary>For the internal usage only.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		internal Expression(ExpressionNode root) {
			// Wraps an already built node without any checks. The operators, CASE builders, casts
			// and clones all produce their Expression this way.
			_root = root;
		}

        /// <summary>
        /// Root of the node tree, which every property and method of Expression delegates to.
        /// Operators and builders reuse the operand roots rather than copying them, so one node can
        /// sit in several trees.
        /// </summary>
        internal ExpressionNode _root;
        /// <summary>
        /// One shared instance backs Null. Its literal is flagged as a null node, so it renders
        /// without quotes and has PropType Unknown.
        /// </summary>
        static readonly Expression _nullExpression = new Expression(new LiteralNode (Zenvidex.Fenvolin.Tools.Converter.NULL, true));

        /// <summary>
        /// 'NULL' expression. Represetns NULL value in the SQL context.
        /// </summary>
		public static Expression Null { [MethodImpl (MethodImplOptions.NoInlining)] get { return _nullExpression; } }

        /// <summary>Returns true if the single scalar field.</summary>
        public bool IsSingleSourceColumn {
            // True only when the root itself is a column node. A column wrapped in a cast,
            // function or arithmetic returns false.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _root is ColumnNode; }
        }

        #region Constructors

        /// <summary>
        /// Creates expression from string constant.
        /// </summary>
        /// <param name="expression"></param>
        [MethodImpl (MethodImplOptions.NoInlining)]
		public Expression (string expression) {
			// The string becomes a text literal. ToSql later wraps it in single quotes and doubles
			// any quote inside it.
			_root = new LiteralNode (expression);
		}

        /// <summary>
        /// Creates expression from integer constant.
        /// </summary>
        /// <param name="expression">integer constant value</param>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public Expression (int expression) {
			_root = new LiteralNode (expression);
		}

        /// <summary>
        /// Creates expression from long integer constant.
        /// </summary>
        /// <param name="expression">long integer constant value</param>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public Expression (long expression) {
			_root = new LiteralNode (expression);
		}

        /// <summary>
        /// Creates expression from double constant.
        /// </summary>
        /// <param name="expression">double constant value</param>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public Expression (double expression) {
			_root = new LiteralNode (expression);
		}

        /// <summary>
        /// Creates expression from boolean constant.
        /// </summary>
        /// <param name="expression"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Expression (bool expression) {
			_root = new LiteralNode (expression);
		}

        /// <summary>
        /// Creates expression from the DateTime constant.
        /// </summary>
        /// <param name="datetime">DateTime constant value</param>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public Expression (DateTime datetime) {
			_root = new LiteralNode (datetime);
		}

		/// <summary>
		/// Creates expression from the DataTable column.
		/// </summary>
		/// <param name="column"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Expression (SourceColumn column) {
			// The column is referenced, not copied. Rendering uses the column's own ToString, and
			// Clone later rebinds it by source and column name.
			_root = new ColumnNode (column);
		}

		/// <summary>
		/// Creates scalar subquery expression.
		/// </summary>
		/// <param name="subQuery">sub query object</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Expression (ExpressionQuery subQuery) {
			// A scalar subquery must already belong to a union. A query without one is rejected
			// before any node is built.
			if (subQuery.UnionInfo == null) { throw new ArgumentException(Local.SingleQuery1, "subQuery"); }
			ExpressionQueryUnion union = subQuery.UnionInfo.Union as ExpressionQueryUnion;
			// Accepted only when the union is an ExpressionQueryUnion, this query is its first
			// query, and the union holds at most one entry and one query. Several selects joined
			// by UNION are therefore rejected by this constructor.
			if (union == null || union.FirstQuery != subQuery || union.Count > 1 || union.QueryCount > 1) {
				throw new ArgumentException(Local.SingleQuery2, "subQuery");
			}

			// The node wraps the whole union rather than the query, so rendering, visiting and
			// cloning go through the union. UnionNode also requires at least one output column.
			_root = new UnionNode(union);
		}

		/// <summary>
		/// Converts query union into the expression.
		/// </summary>
		/// <param name="union"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Expression(ExpressionQueryUnion union) {
			// Unlike the single-query constructor, this one accepts any union, provided UnionNode
			// finds at least one output column.
			_root = new UnionNode(union);
		}

		/// <summary>
		/// Creates expression from query parameter
		/// </summary>
		/// <param name="parameter"></param>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public Expression (QueryParameter parameter) {
			// The node copies the parameter's PropType once, at construction.
			_root = new ParameterNode (parameter);
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private Expression (SqlFunction function, params Expression[] arguments) {
			// Only the operand roots are taken. FunctionNode then drops any null argument, which
			// is how an optional argument is left out.
			ExpressionNode[] argumentNodes = Array.ConvertAll (arguments, e => e._root);
			_root = new FunctionNode (function, argumentNodes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Expression (SqlFunction function, DatePart datePart, params Expression[] arguments) {
			// Same as the plain function constructor, but it records the date part, which
			// FunctionNode renders before the arguments.
			ExpressionNode[] argumentNodes = Array.ConvertAll (arguments, e => e._root);
			_root = new FunctionNode (function, datePart, argumentNodes);
		}

		/// <summary>
		/// Creates the aggregate expressions such as Count, Sum, Min, etc.
		/// </summary>
		/// <param name="function">aggregate type</param>
		/// <param name="argument">aggregated expression</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Expression (AggregateFunction function, Expression argument) {
			// COUNT is the only aggregate allowed without an argument. A null argument with any
			// other function throws ArgumentNullException.
			if (argument == null) {
				if (function != AggregateFunction.Count) { throw new ArgumentNullException ("argument", Local.NullExpressionOnlyWithCountStar); }
				_root = new AggregateNode (function, null);
			} else {
				// A COUNT argument is discarded, so Count with any expression still renders
				// COUNT(*). The other functions keep the argument's root.
				if (function == AggregateFunction.Count) { _root = new AggregateNode (function, null); }
				else { _root = new AggregateNode (function, argument._root); }
			}
		}
		#endregion


		#region Static casters

		#region Expression builders
		/// <summary>
		/// Creates aggregate function expression COUNT(*).
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Count () {
			// Passes a null argument, which the aggregate constructor accepts only for Count.
			return new Expression (AggregateFunction.Count, null);
		}

		/// <summary>
		/// Creates aggregate function expression AVG(expression).
		/// </summary>
		/// <param name="expression">Aggregated expression</param>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Avg (Expression expression) {
			// The result type follows the argument. Integer kinds and Float give Float, Currency
			// stays Currency, date kinds give DateTime, and anything else gives Unknown.
			return new Expression (AggregateFunction.Avg, expression);
		}

		/// <summary>
		/// Creates aggregate function expression MAX(expression).
		/// </summary>
		/// <param name="expression">Aggregated expression</param>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Max (Expression expression) {
			// Max and Min keep the argument's own PropType. Like every aggregate builder, they
			// throw NotSupportedException when the argument already contains an aggregate.
			return new Expression (AggregateFunction.Max, expression);
		}

		/// <summary>
		/// Creates aggregate function expression MIN(expression).
		/// </summary>
		/// <param name="expression">Aggregated expression</param>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Min (Expression expression) {
			return new Expression (AggregateFunction.Min, expression);
		}
		
		/// <summary>
		/// Creates aggregate function expression StDev(expression).
		/// </summary>
		/// <param name="expression">Aggregated expression</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Expression StDev (Expression expression) {
			// StDev and Var are typed the same way as Avg.
			return new Expression (AggregateFunction.StDev, expression);
		}

		/// <summary>
		/// Creates aggregate function expression Var(expression).
		/// </summary>
		/// <param name="expression">Aggregated expression</param>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Var (Expression expression) {
			return new Expression (AggregateFunction.Var, expression);
		}

		/// <summary>
		/// Creates aggregate function expression SUM(expression).
		/// </summary>
		/// <param name="expression">Aggregated expression</param>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Sum (Expression expression) {
			// Sum widens integer kinds to LongInt. For example, Sum over an Integer column has
			// PropType LongInt, while Sum over a Float column stays Float.
			return new Expression (AggregateFunction.Sum, expression);
		}

		#region Functions builder
		[MethodImpl (MethodImplOptions.NoInlining)]
		private static Expression Func (SqlFunction function, params Expression[] arguments) {
			// Private factory that every plain SQL function builder goes through. It forwards to
			// the private constructor that takes the argument roots.
			return new Expression (function, arguments);
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static Expression DateFunc (SqlFunction function, DatePart datePart, params Expression[] arguments) {
			// Factory for the three date functions, which need the date part alongside their
			// arguments.
			return new Expression (function, datePart, arguments);
		}
		#endregion

		/// <summary>Generates LTRIM(str) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Ltrim (Expression arg) { return Func (SqlFunction.Ltrim, arg); }

		/// <summary>Generates RTRIM(str) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Rtrim (Expression arg) { return Func (SqlFunction.Rtrim, arg); }

		/// <summary>Generates LEFT(str, len) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Left (Expression str, Expression len) { return Func (SqlFunction.Left, str, len); }

		/// <summary>Generates RIGHT(str, len) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Right (Expression str, Expression len) { return Func (SqlFunction.Right, str, len); }

		/// <summary>Generates ABS(arg) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Abs (Expression arg) { return Func (SqlFunction.Abs, arg); }

		/// <summary>Generates CHARINDEX(found, searched[, start]) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
        public static Expression CharIndex(Expression found, Expression searched, Expression start) {
            // A null start is dropped by FunctionNode, so CHARINDEX is then rendered with two
            // arguments. The result is typed Integer.
            return Func(SqlFunction.CharIndex, found, searched, start);
        }

		/// <summary>Generates PATINDEX(pattern, arg]) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression PatIndex (string pattern, Expression arg) {
			// The pattern string converts implicitly to a quoted text literal, so any quotes
			// inside it are doubled.
			return Func (SqlFunction.PatIndex, pattern, arg);
		}

		/// <summary>Generates DATALENGTH(arg) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression DataLength (Expression arg) {
			// Typed LongInt through the function type map.
			return Func (SqlFunction.DataLength, arg);
		}

		/// <summary>Generates DATEADD(arg) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression DateAdd (DatePart part, Expression number, Expression date) {
			// Rendered as DATEADD with the date part name first, then the number and the date. The
			// result is typed DateTime whatever the date argument's type is.
			return DateFunc (SqlFunction.DateAdd, part, number, date);
		}

		/// <summary>Generates DATEDIFF(arg) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression DateDiff (DatePart part, Expression startDate, Expression endDate) {
			// Typed Integer. The date part comes before both dates in the rendered call.
			return DateFunc (SqlFunction.DateDiff, part, startDate, endDate);
		}

		/// <summary>Generates DATEPART(arg) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression DatePart (DatePart part, Expression date) {
			// Typed Integer, with the date part rendered as the first argument.
			return DateFunc (SqlFunction.DatePart, part, date);
		}

		/// <summary>Generates DAY(arg) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Day (Expression date) {
			// Day, Month and Year are all typed Integer through the function type map.
			return Func (SqlFunction.Day, date);
		}

		/// <summary>Generates MONTH(arg) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Month (Expression date) {
			return Func (SqlFunction.Month, date);
		}

		/// <summary>Generates YEAR(arg) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Year (Expression date) {
			return Func (SqlFunction.Year, date);
		}

		/// <summary>Generates ISDATE(arg) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression IsDate (Expression arg) {
			// IsDate and IsNumeric are both typed Integer.
			return Func (SqlFunction.IsDate, arg);
		}

		/// <summary>Generates ISNUMERIC(arg) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression IsNumeric (Expression arg) {
			return Func (SqlFunction.IsNumeric, arg);
		}

		/// <summary>Generates ISNULL(check, replacement) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression IsNull (Expression check, Expression replacement) {
			// The result takes the type of the checked expression, not the replacement. For
			// example, an Integer column checked with a text replacement stays Integer.
			return Func (SqlFunction.IsNull, check, replacement);
		}

		/// <summary>Generates NEWID() expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression NewId () {
			// There are no arguments, so ToSql renders NEWID(). The result is typed GUID.
			return Func (SqlFunction.NewId);
		}

		/// <summary>Generates ROUND(arg, length [, truncate]) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Round (Expression arg, Expression length, bool truncate) {
			// With truncate set, the literal 1 is added as a third argument through the implicit
			// int cast. Otherwise only two arguments are passed.
			if (truncate) { return Func (SqlFunction.Round, arg, length, 1); }
			return Func (SqlFunction.Round, arg, length);
		}

		/// <summary>Generates SUBSTRING(arg, start, length) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression SubString (Expression arg, Expression start, Expression length) {
			// Any aggregate among the three arguments is rejected here, before the node is built.
			if (arg.IsAggregate || start.IsAggregate || length.IsAggregate) { throw new InvalidOperationException(Local.SubStringArgumentsAreNotAggregate); }
			return Func (SqlFunction.SubString, arg, start, length);
		}

		/// <summary>Generates LEN(expr) expression.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Len (Expression arg) { return Func (SqlFunction.Len, arg); }
		#endregion


		#region Operator Overloads
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression operator + (Expression a, Expression b) {
			// ArithmeticNode merges operands that use the same operator, so a + b + c becomes one
			// node with three children. Its constructor also checks the operand types and may
			// throw InvalidOperationException.
			return new Expression (new ArithmeticNode (ArithmeticOp.Plus, a._root, b._root));
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression operator + (Expression a, int b) {
			// The int goes through the implicit cast to an integer literal before its root is
			// taken.
			return new Expression (new ArithmeticNode (ArithmeticOp.Plus, a._root, ((Expression) b)._root));
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression operator - (Expression a, Expression b) {
			// Binary minus rejects text operands, but it accepts two date operands.
			return new Expression (new ArithmeticNode (ArithmeticOp.Minus, a._root, b._root));
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression operator - (Expression a) {
			// A single child marks the node as unary minus. ArithmeticNode then requires a numeric
			// operand, so negating a text or NULL expression throws.
			return new Expression (new ArithmeticNode (ArithmeticOp.Minus, a._root));
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression operator / (Expression a, Expression b) {
			// Two integer-kind operands are typed LongInt, and a Float operand makes the result
			// Float.
			return new Expression (new ArithmeticNode (ArithmeticOp.Divide, a._root, b._root));
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression operator * (Expression a, Expression b) {
			return new Expression (new ArithmeticNode (ArithmeticOp.Multiply, a._root, b._root));
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression operator ^ (Expression a, Expression b) {
			// Xor has priority 3, so when rendered, any operand that uses a different operator is
			// put in parentheses.
			return new Expression (new ArithmeticNode (ArithmeticOp.Xor, a._root, b._root));
		}

		/// <summary>
		/// Each named method below applies the matching operator. It therefore builds the same node
		/// and runs the same type checks as the operator.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Add (Expression a, Expression b) { return a + b; }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Subtract (Expression a, Expression b) { return a - b; }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Negate (Expression a) { return -a; }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Divide (Expression a, Expression b) { return a / b; }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Multiply (Expression a, Expression b) { return a * b; }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Xor (Expression a, Expression b) { return a ^ b; }
		#endregion

		#region Implicit Cast overloads
		/// <summary>
		/// The implicit casts let plain values, columns and parameters appear directly in operators
		/// and builders. Each one wraps its value in a new literal, column or parameter node.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static implicit operator Expression(int f) { return new Expression(f); }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static implicit operator Expression(double f) { return new Expression(f); }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static implicit operator Expression(string f) { return new Expression(f); }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static implicit operator Expression(bool f) { return new Expression(f); }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static implicit operator Expression(DateTime f) { return new Expression(f); }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static implicit operator Expression(SourceColumn f) { return new Expression(f); }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static implicit operator Expression(QueryParameter f) { return new Expression(f); }
		#endregion

		#region Explicit Cast overloads
		/// <summary>
		/// Subqueries need an explicit cast. The checks of the single-query constructor apply, so
		/// only a query that stands alone as the first query of its union converts.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static explicit operator Expression (ExpressionQuery f) { return new Expression(f); }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static explicit operator Expression (ExpressionQueryUnion f) { return new Expression(f); }
		#endregion
		#endregion
		#region Explicit casts to scalar types

		/// <summary>Explicit cast operator.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression CastToString (Expression expr, int length) {
			// The length is kept for rendering. A length of zero or less, or above 8000, gives
			// VARCHAR length MAX; for example, 50 gives 50 and 0 gives MAX.
			return new Expression (new CastNode (expr._root, PropertyType.Text, length, 0));
		}

		/// <summary>Explicit cast operator.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression CastToInt (Expression expr) {
			// A length and scale of 0, unlike Cast's -1 pair, select the typed CONVERT path in
			// ToSql.
			return new Expression (new CastNode (expr._root, PropertyType.Integer, 0, 0));
		}

		/// <summary>Explicit cast operator.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression CastToLongInt (Expression expr) {
			return new Expression (new CastNode (expr._root, PropertyType.LongInt, 0, 0));
		}

		/// <summary>Explicit cast operator.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression CastToFloat (Expression expr, int precision, int scale) {
			// Precision and scale are stored as given and written into the rendered text
			// unchanged.
			return new Expression (new CastNode (expr._root, PropertyType.Float, precision, scale));
		}

		/// <summary>Explicit cast operator.</summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression Cast (Expression expr, PropertyType desiredType) {
			// Passing -1 for both length and scale selects the generic rendering in
			// CastNode.ToSql. That path takes the SQL type name from Converter.ToSqlType.
			return new Expression (new CastNode (expr._root, desiredType, -1, -1));
		}
		#endregion

		/// <summary>
		/// Tries to cast f argumen to Expression type.
		/// </summary>
		/// <exception cref="InvalidCastException">Thrown if value can't be converted</exception>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static Expression FromObject (Object f) {
			// The scalar kinds are tried first, in the order shown, against the type that
			// Converter.GetCompatibleType reports for the value.
			Type type = Zenvidex.Fenvolin.Tools.Converter.GetCompatibleType(f);
			if (type == typeof (Int32)) { return new Expression((Int32) f); }
			if (type == typeof (Int64)) { return new Expression((Int64) f); }
			if (type == typeof (String)) { return new Expression((String) f); }
			if (type == typeof (DateTime)) { return new Expression((DateTime) f); }
			if (type == typeof (Boolean)) { return new Expression ((Boolean)f); }
			if (type == typeof (Double)) { return new Expression ((Double)f); }
			// Values that are not scalars are then matched by reference type: column first, then
			// expression query, then parameter.
			SourceColumn column = f as SourceColumn;
			if (column != null) { return new Expression (column); }
			ExpressionQuery eq = f as ExpressionQuery;
			if (eq != null) { return new Expression(eq); }
			QueryParameter param = f as QueryParameter;
			if (param != null) { return new Expression(param); }
			// Anything else, including an ExpressionQueryUnion, ends in an InvalidCastException
			// that names the reported type.
			throw new InvalidCastException(string.Format(Local.FromObjectCast, type));
		}
		#region Case

		[MethodImpl(MethodImplOptions.NoInlining)]
        public static Expression SimpleCase(Expression test,
            Expression[] whenExpressions,
            Expression[] results) {

			// Each WHEN and result expression contributes only its root. SimpleCaseNode checks the
			// counts and computes the result type.
			ExpressionNode testNode = test._root;
			ExpressionNode[] whenNodes = Array.ConvertAll (whenExpressions, GetRoot);
			ExpressionNode[] resultNodes = Array.ConvertAll (results, GetRoot);

			return new Expression(new SimpleCaseNode (testNode, whenNodes, resultNodes));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Expression SearchedCase(Condition[] conditions, Expression[] results) {
			// Conditions are stored as they are, while the results are reduced to their roots.
			ExpressionNode[] resultNodes = Array.ConvertAll (results, GetRoot);
			return new Expression(new SearchedCaseNode (conditions, resultNodes));
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static ExpressionNode GetRoot(Expression expr) { return expr._root;  }

        #region Properties ------------------------------------------------------------
        /// <summary>Gets a value of the the resulting datatype of the expression.</summary>
        public PropertyType PropType {
			// Reads the type that was computed when the root node was built.
			get { return _root.PropType; }
        }

		/// <summary>Gets a value indicating wheather the expression resultant type is numeric.</summary>
		public bool TypeIsNumeric {
			get {
				// Identifier counts as numeric here, the same set that ExpressionNode.IsNumeric
				// uses.
				PropertyType pt = PropType;
				return pt == PropertyType.Identifier || pt == PropertyType.Integer || pt == PropertyType.SmallInt || pt == PropertyType.LongInt || pt == PropertyType.Currency || pt == PropertyType.Float;
			}
		}

		/// <summary>Gets a value indicating wheather the expression resultant type is date.</summary>
		public bool TypeIsDate {
			get {
				PropertyType pt = PropType;
				return pt == PropertyType.Date || pt == PropertyType.Time || pt == PropertyType.DateTime;
			}
		}
		#endregion

		#region Methods ------------------------------------------------------------
		/// <summary>
		/// Returns SQL-generated text of the expression.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() { return _root.ToSql(); }

		/// <summary>
		/// Returns a value indicating whether the expression contains aggregate functions.
		/// </summary>
		public override bool IsAggregate { [MethodImpl (MethodImplOptions.NoInlining)] get { return _root.IsAggregate; } }

		/// <summary>
		/// The expression itself is visited first through the base class, then the node tree, so
		/// visitors see the wrapper before any of its nodes.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		internal override void Accept (Visitor visitor) {
			base.Accept (visitor);
			_root.Accept (visitor);
		}

		/// <summary>
		/// Clones the tree against another query. Columns and parameters are rebound to that
		/// query's own objects by name, and each node is rebuilt through its constructor, so types
		/// are recomputed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Expression Clone (SelectQueryBase query) { return new Expression (_root.Clone (query)); }

		/// <summary>
		/// Rebuilds the tree and replaces _root in place. Inner arithmetic, aggregate, function and
		/// cast nodes are recreated around converted children, so their type and nesting checks run
		/// again and may throw.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		internal void ConvertLeaves(Converter<ExpressionNode, ExpressionNode> converter) {
			var converter2 = new ExpressionNodeConverter (converter);
			_root = converter2.ConvertNode (_root);
		}

        /// <summary>
        /// Converter used by ConvertLeaves. The typed overloads rebuild inner nodes, and
        /// DefaultConvertNode passes every other node to the caller's delegate, whose result takes
        /// that node's place.
        /// </summary>
        private class ExpressionNodeConverter : TreeConverterBase<ExpressionNode> {
            private readonly Converter<ExpressionNode, ExpressionNode> NodeConverter;

            [MethodImpl (MethodImplOptions.NoInlining)]
            public ExpressionNodeConverter(Converter<ExpressionNode, ExpressionNode> nodeConverter) {
                // A null delegate is rejected when the converter is built, before any node is
                // touched.
                if (nodeConverter == null) { throw new ArgumentNullException("nodeConverter"); }
                NodeConverter = nodeConverter;
            }

            [MethodImpl (MethodImplOptions.NoInlining)]
            protected override ExpressionNode DefaultConvertNode(object node) {
                // The cast assumes that only expression nodes reach the default path.
                return NodeConverter((ExpressionNode)node);
            }


            [MethodImpl (MethodImplOptions.NoInlining)]
            public ExpressionNode ConvertNode (ArithmeticNode node) {
                // Works on a copy of the children. The new ArithmeticNode flattens converted
                // children as its constructor allows and checks the types again.
                List<ExpressionNode> list = new List<ExpressionNode>(node.ChildNodes);
                for (int i = 0; i < list.Count; i++) {
                    ExpressionNode source_node = list[i];
                    list[i] = ConvertNode (source_node);
                }
                return new ArithmeticNode (node.Operator, list.ToArray());
            }



            [MethodImpl (MethodImplOptions.NoInlining)]
            public ExpressionNode ConvertNode (AggregateNode node) {
                // The rebuilt AggregateNode again rejects a converted argument that is itself an
                // aggregate.
                ExpressionNode arg = ConvertNode(node.Argument);
                return new AggregateNode (node.Function, arg);
            }

            [MethodImpl (MethodImplOptions.NoInlining)]
            public ExpressionNode ConvertNode (FunctionNode node) {
                // The date part is always passed on. It keeps its meaning for DATEADD, DATEDIFF
                // and DATEPART, and ToSql ignores it for the other functions.
                ExpressionNode[] childNodes = Array.ConvertAll (node.GetChildNodes (), child => ConvertNode (child));
                return new FunctionNode (node.Function, node.DatePart, childNodes);
            }

            [MethodImpl (MethodImplOptions.NoInlining)]
            public ExpressionNode ConvertNode (CastNode node) {
                // The target type, length and scale are copied, and only the argument is
                // converted.
                return new CastNode (ConvertNode (node.Argument), node.PropType, node.LengthOrPrecision, node.Scale);
            }

        }
		#endregion

		#region XML

		/// <summary>
		/// The root is written under the Expression key, and each node's own ToXml writes its
		/// details.
		/// </summary>
		void IXmlAware.ToXml (XmlInfo info) {
			info.AddValue ((IXmlAware)_root, XmlInfo.Expression);
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
        internal Expression(XmlInfo info) {
			// The loaded value is cast directly, so a saved value that is not an ExpressionNode
			// throws InvalidCastException.
			ExpressionNode e = (ExpressionNode) info.GetValue (XmlInfo.Expression);
			_root = e;
		}

        /// <summary>
        /// Base of all tree nodes. Each subclass sets PropType and _isAggregate in its constructor,
        /// renders itself with ToSql and rebuilds itself for another query with Clone. Deriving
        /// from MarshalByRefObject lets a node be used by reference across application domains.
        /// </summary>
        internal abstract class ExpressionNode : MarshalByRefObject {
			/// <summary>
			/// Raw text of the node. Only literals and some nodes loaded from XML fill it; the
			/// other constructors pass null, so InnerText is null for most nodes.
			/// </summary>
			protected string _expression;
			/// <summary>
			/// Set by constructors when the node or any operand contains an aggregate. It is never
			/// cleared afterwards.
			/// </summary>
			protected bool _isAggregate;
			private PropertyType _propType;

            /// <summary>
            /// Settable so that subclasses can assign the type they compute. Nothing here validates
            /// the value.
            /// </summary>
            public PropertyType PropType { get { return _propType; } set { _propType = value; } }			

			public bool IsAggregate { get { return _isAggregate; } }
			/// <summary>
			/// The same numeric kinds as Expression.TypeIsNumeric. ArithmeticNode uses it to check
			/// the operand of unary minus.
			/// </summary>
			public bool IsNumeric {
				get {
					return _propType == PropertyType.Identifier
						|| _propType == PropertyType.Integer
						|| _propType == PropertyType.SmallInt
						|| _propType == PropertyType.LongInt
						|| _propType == PropertyType.Currency
						|| _propType == PropertyType.Float;
				}
			}

			/// <summary>
			/// Helpers the CASE nodes use to combine operand types and aggregate flags.
			/// </summary>
			protected static class Utils {
				[MethodImpl (MethodImplOptions.NoInlining)]
				public static PropertyType GetHighestPrecedenceType(IList<ExpressionNode> nodes) {
					// Collects the operand types in order and lets Tools.GetHighestPrecedenceType
					// pick the result type.
					List<PropertyType> types = new List<PropertyType> ();
					foreach( ExpressionNode node in nodes ) { types.Add(node.PropType); }
					return Tools.GetHighestPrecedenceType(types);
				}

				/// <summary>
				/// True if any operand contains an aggregate. The params form lets a single node,
				/// such as a CASE test, be checked the same way.
				/// </summary>
				[MethodImpl (MethodImplOptions.NoInlining)]
				public static bool ArgumentsAggregate (params ExpressionNode[] arguments) { return Array.Exists (arguments, (node) => node.IsAggregate); }
				[MethodImpl (MethodImplOptions.NoInlining)]
				public static bool ArgumentsAggregate (params Condition[] arguments) { return Array.Exists (arguments, (node) => node.IsAggregate); }
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public ExpressionNode(string expression) { _expression = expression; }

			/// <summary>
			/// The default visit covers this node only. Nodes with operands override it to recurse.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			public virtual void Accept (Visitor visitor) { visitor.Visit (this); }

			/// <summary>
			/// Leaf nodes report no children, and each call returns a new empty array.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			public virtual ExpressionNode[] GetChildNodes () { return new ExpressionNode[0]; }

			public abstract string ToSql ();

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override String ToString() {	return ToSql();	}

			/// <summary>
			/// Rebuilds the node for another query. The overrides show how columns and parameters
			/// are rebound.
			/// </summary>
			public abstract ExpressionNode Clone (SelectQueryBase query);

			public string InnerText {
				get { return _expression; }
			}
		}

        internal partial class LiteralNode : ExpressionNode, IXmlAware {
			/// <summary>
			/// Decides quoting: true for ordinary text, false for the NULL literal.
			/// </summary>
			private bool _isString;

			[MethodImpl (MethodImplOptions.NoInlining)]
			public LiteralNode(string expression, bool nullNode) : base(expression) {
				// A null node is unquoted and untyped, so NULL renders bare and has PropType
				// Unknown.
				_isString = !nullNode;
				PropType = nullNode ? PropertyType.Unknown : PropertyType.Text;
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public LiteralNode(string expression) : this(expression, false) { }

			// Numbers render in invariant form, a boolean as 1 or 0, and a date as quoted ISO text.
			public LiteralNode(int value) : this(value.ToString(CultureInfo.InvariantCulture), PropertyType.Integer) { }
			public LiteralNode(long value) : this(value.ToString(CultureInfo.InvariantCulture), PropertyType.LongInt) { }
			public LiteralNode(double value) : this(value.ToString("R", CultureInfo.InvariantCulture), PropertyType.Float) { }
			public LiteralNode(decimal value) : this(value.ToString(CultureInfo.InvariantCulture), PropertyType.Decimal) { }
			public LiteralNode(bool value) : this(value ? "1" : "0", PropertyType.Boolean) { }
			public LiteralNode(DateTime value) : base(value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)) {
				_isString = true;
				PropType = PropertyType.DateTime;
			}

			private LiteralNode(string text, PropertyType type) : base(text) {
				PropType = type;
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			internal LiteralNode (XmlInfo info) : base(info.GetString (XmlInfo.Expression)) {
				_isString = info.GetBool (XmlInfo.IsString);
				PropType = XmlInfo.PropTypeFromString (info.GetString (XmlInfo.PropType));
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override string ToSql() {
				// Literals that are not strings render their stored text exactly.
				if( !_isString ) { return _expression; }
                // For example, the text O'Brien renders as 'O''Brien'.
                return string.Format("'{0}'", EscapeSqlString(_expression));
			}

			public bool IsString {
				get { return _isString; }
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public static string EscapeSqlString(string arg) { return arg.Replace("'", "''"); }

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode Clone (SelectQueryBase query) {
				// Starts from an empty text literal and then copies the text, quoting flag and
				// type, so any literal keeps its rendering. No query binding is involved.
				return new LiteralNode (string.Empty) { _expression = (String) _expression.Clone(), _isString = this._isString, PropType = PropType };
			}

			void IXmlAware.ToXml (XmlInfo info) {
				// The quoting flag, type name and raw text are all saved, which is everything
				// ToSql depends on.
				info.AddBool (_isString, XmlInfo.IsString);
				info.AddString (PropType.ToString (), XmlInfo.PropType);
				info.AddString (_expression, XmlInfo.Expression);
			}
		}

        internal partial class ColumnNode : ExpressionNode, IXmlAware {
			/// <summary>
			/// The referenced column. Its Owner tells whether it belongs to a query source or
			/// stands alone.
			/// </summary>
			private SourceColumn _column;

            public SourceColumn Column { get { return _column; } set { _column = value; } }

			[MethodImpl (MethodImplOptions.NoInlining)]
			public ColumnNode (SourceColumn column) : base(column.ToString()) {
				_column = column;
				PropType = column.PropType;
			}

			/// <summary>
			/// Rendering is left entirely to the column's own ToString.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			public override string ToSql() { return Column.ToString(); }

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override void Accept (Visitor visitor) {
				// Visits the node first and then the column object itself, so visitors reach every
				// referenced column.
				visitor.Visit(this);
				visitor.Visit (_column);
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode Clone (SelectQueryBase query) {
				// A column with no owner is recreated as a detached TableColumn with the same name
				// and type, so no query is needed.
				if (_column.Owner == null) { return new ColumnNode (new TableColumn (null, _column.Name, _column.PropType)); }

				// An owned column needs the target query to look it up.
				if (query == null) { throw new ArgumentNullException("query"); }
				SourceBase source = _column.Owner;
				// Rebinds by source name and then column name. For example, column Price of source
				// Orders maps to query.AllSources["Orders"].Columns["Price"], so the target query
				// must have both.
				return new ColumnNode (query.AllSources [source.SourceName].Columns [_column.Name]);
			}

			void IXmlAware.ToXml (XmlInfo info) {
				// The owner is saved as a value, and the column only by name. On load, the name is
				// resolved against the owner again.
				info.AddValue (_column.Owner, XmlInfo.OwnerParentName);
				info.AddString (_column.Name, XmlInfo.Name);
				info.AddString (PropType.ToString (), XmlInfo.PropType);
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			internal ColumnNode (XmlInfo info) : base(null) {
				// A missing owner means a detached column, rebuilt from the saved name and type.
				// Otherwise the column is looked up by name, and its current type replaces the
				// saved one.
				SourceBase owner = (SourceBase) info.GetValue(XmlInfo.OwnerParentName);
				string name = info.GetString (XmlInfo.Name);

				if (owner == null) {
					PropType = XmlInfo.PropTypeFromString (info.GetString (XmlInfo.PropType));
					_column = new TableColumn (null, name, PropType);
					_expression = _column.ToString();
				} else {
					_column = owner.Columns [name];
					_expression = _column.ToString();
					PropType = _column.PropType;
				}
			}
		}

        internal class ParameterNode : ExpressionNode, IXmlAware {
			private QueryParameter _parameter;

			[MethodImpl (MethodImplOptions.NoInlining)]
			public ParameterNode (QueryParameter parameter) : base(null) {
				_parameter = parameter;
				// The type is copied once from the parameter.
				PropType = _parameter.PropType;
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override string ToSql() {
				// Rendering is left to the parameter's own ToString.
				return _parameter.ToString();
			}

			public QueryParameter Parameter {
				get { return _parameter; }
				set { _parameter = value; }
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override void Accept (Visitor visitor) {
				visitor.Visit(this);
				// Visits the node, then lets the parameter accept the visitor itself.
				_parameter.Accept (visitor);
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode Clone (SelectQueryBase query) {
				// Finds the parameter with the same name in the main query that owns the target
				// query, and copies this parameter's current value onto it. Cloning therefore
				// changes that parameter's Value.
				QueryParameter p = query.Owner.MainQuery.Parameters [_parameter.Name];
				p.Value = _parameter.Value;
				return new ParameterNode (p);
			}

			void IXmlAware.ToXml (XmlInfo info) {
				info.AddValue (_parameter, XmlInfo.QueryParameter);
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
            internal ParameterNode (XmlInfo info) : base(null) {
				// The text and type are taken from the loaded parameter.
				_parameter = (QueryParameter) info.GetValue (XmlInfo.QueryParameter);

				_expression = _parameter.ToString();
				PropType = _parameter.PropType;
			}
		}

        internal class AggregateNode : ExpressionNode, IXmlAware {
			private readonly AggregateFunction _function;
			private readonly ExpressionNode _argument;
			/// <summary>
			/// True for COUNT(*). Such a node has no argument.
			/// </summary>
			private readonly bool _isCountStar;

            [MethodImpl (MethodImplOptions.NoInlining)]
			public AggregateNode(AggregateFunction function, ExpressionNode argument) : base(null) {
				// Count discards any argument before the nesting check, so a Count node is always
				// COUNT(*).
				if (function == AggregateFunction.Count) {
					argument = null;
					_isCountStar = true;
				}
				else if (argument.IsAggregate) {
					// Nested aggregates such as SUM(MAX(x)) are rejected. For any function other
					// than Count, the argument must be present.
					throw new NotSupportedException(Local.AggregatesAreNotNested);
				}

				_function = function;
				_argument = argument;
				// An aggregate node is always an aggregate, whatever its argument is.
				_isAggregate = true;
				// SetType runs after _argument is assigned, because most of its cases read the
				// argument's type.
				SetType (function);
			}

			public AggregateFunction Function { get { return _function; } }

			[MethodImpl (MethodImplOptions.NoInlining)]
			private void SetType (AggregateFunction function) {
				// None, Min and Max pass the argument's type through, and Count is LongInt. Sum,
				// Avg, StDev and Var use the helpers below, and any other function gives Unknown.
				switch (function) {
					case AggregateFunction.None:
					case AggregateFunction.Min:
					case AggregateFunction.Max:
						PropType = _argument.PropType; break;
					case AggregateFunction.Count: PropType = PropertyType.LongInt; break;
					case AggregateFunction.Sum: PropType = DetectSumType (_argument); break;
					case AggregateFunction.Avg:
					case AggregateFunction.StDev:
					case AggregateFunction.Var: PropType = DetectAvgStDevVarType (_argument); break;
					default: PropType = PropertyType.Unknown; break;
				}
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			private static PropertyType DetectAvgStDevVarType (ExpressionNode argument) {
				// Integer kinds give Float, so AVG over an integer column is typed Float. Currency
				// stays Currency, date kinds give DateTime, and Text or any other type gives
				// Unknown.
				switch (argument.PropType) {
					case PropertyType.SmallInt:
					case PropertyType.Integer:
					case PropertyType.LongInt:
					case PropertyType.Float:
					case PropertyType.Identifier: return PropertyType.Float;
					case PropertyType.Currency: return PropertyType.Currency;
                    case PropertyType.DateTime:
                    case PropertyType.Date:
                    case PropertyType.Time: return PropertyType.DateTime;
                    default: break;
				}
				return PropertyType.Unknown;
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			private static PropertyType DetectSumType (ExpressionNode argument) {
				// Integer kinds sum to LongInt; for example, SUM over SmallInt is LongInt. Float
				// and Currency keep their type, date kinds give DateTime, and other types give
				// Unknown.
				switch (argument.PropType) {
					case PropertyType.SmallInt:
					case PropertyType.Integer:
					case PropertyType.LongInt:
					case PropertyType.Identifier: return PropertyType.LongInt;
					case PropertyType.Float: return PropertyType.Float;
					case PropertyType.Currency: return PropertyType.Currency;
                    case PropertyType.DateTime:
                    case PropertyType.Date:
                    case PropertyType.Time: return PropertyType.DateTime;
                    default: break;
				}
				return PropertyType.Unknown;
			}

			public ExpressionNode Argument { get { return _argument; } }

			public bool IsCountStar { get { return _isCountStar; } }

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override string ToSql() {
				// COUNT(*) is rendered literally and None renders the bare argument. Other
				// functions use the enum name as written, such as Sum(...) or StDev(...).
				if (_isCountStar) { return "COUNT(*)"; }
				if (_function == AggregateFunction.None) { return _argument.ToSql(); }
				return _function + "(" + _argument.ToSql() + ")";
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override void Accept (Visitor visitor) {
				// The argument is visited after the node and skipped for COUNT(*).
				base.Accept (visitor);
				if (_argument != null) { _argument.Accept (visitor); }
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode Clone (SelectQueryBase query) {
				// COUNT(*) needs no argument clone. The other functions clone the argument into
				// the target query and rebuild the node, so the nesting check runs again.
				if (_isCountStar) { return new AggregateNode(AggregateFunction.Count, null); }
				ExpressionNode arg = _argument.Clone (query);
				return new AggregateNode(_function, arg);
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode[] GetChildNodes () { return new [] { _argument }; }

			[MethodImpl (MethodImplOptions.NoInlining)]
			private static AggregateFunction AggregateFuncFromString (String value) {
				try {
					return (AggregateFunction) Enum.Parse (typeof (AggregateFunction), value, true);
				}
				catch (Exception ex) {
					throw new NotSupportedException(string.Format(Local.AggregateFunctionNotSupported, value), ex);
				}
			}

			void IXmlAware.ToXml (XmlInfo info) {
				// The function is saved by enum name, and the argument, which is null for
				// COUNT(*), under the key argument.
				info.AddString (_function.ToString(), XmlInfo.Function);
				info.AddValue ((IXmlAware)_argument, "argument");
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			internal AggregateNode (XmlInfo info)
				: this (AggregateFuncFromString (info.GetString (XmlInfo.Function)), (ExpressionNode) info.GetValue ("argument")) {
			}
		}

        internal class CastNode : ExpressionNode, IXmlAware {
            private readonly ExpressionNode _argument;
			/// <summary>
			/// Holds the length for text or the precision for Float. A value of -1 together with a
			/// scale of -1 marks a cast built by Expression.Cast.
			/// </summary>
			private readonly int _lengthOrPrecision;
			private readonly int _scale;

            [MethodImpl (MethodImplOptions.NoInlining)]
			public CastNode(ExpressionNode expr, PropertyType toType, int lengthOrPrecision, int scale) : base(null) {
				_argument = expr;
				// A cast of an aggregate is itself an aggregate. The node's type is just the
				// target type, and the argument's type is not checked.
				_isAggregate = expr.IsAggregate;
				PropType = toType;
				_lengthOrPrecision = lengthOrPrecision;
				_scale = scale;
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override void Accept (Visitor visitor) {
				visitor.Visit (this);
				// Visits the cast node before its argument.
				_argument.Accept (visitor);
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode Clone (SelectQueryBase query) {
				// Rebuilds the cast around the cloned argument, keeping the target type, length
				// and scale.
				return new CastNode (_argument.Clone (query), PropType, _lengthOrPrecision, _scale);
			}

			public ExpressionNode Argument { get { return _argument; } }

			public int LengthOrPrecision { get { return _lengthOrPrecision; } }

			public int Scale { get { return _scale; } }

			[MethodImpl (MethodImplOptions.NoInlining)]
			public string GetConvertSql (string argumentSql) {
				StringBuilder builder = new StringBuilder();

				switch (PropType) {
					case PropertyType.Text:
						builder.Append ("CONVERT(VARCHAR(");
						// Lengths above 8000, or not positive, become MAX. For example, 8001 gives
						// MAX and 255 stays 255.
						builder.Append (_lengthOrPrecision > 8000 || _lengthOrPrecision <= 0 ? "MAX" : _lengthOrPrecision.ToString ());
						builder.Append ("), ").Append (argumentSql).Append (")");
						break;
					case PropertyType.Integer:
						builder.Append ("CONVERT(INT, ").Append (argumentSql).Append (")");
						break;
					case PropertyType.LongInt:
						builder.Append ("CONVERT(BIGINT, ").Append (argumentSql).Append (")");
						break;
					case PropertyType.Float:
						builder.Append ("CONVERT(DECIMAL (");
						// Precision and scale are written as stored, with no range checks.
						builder.Append (_lengthOrPrecision.ToString ()).Append (",").Append (_scale.ToString ());
						builder.Append ("), ").Append (argumentSql).Append (")");
						break;
					case PropertyType.DateTime:
						// The date kinds pass SQL Server style 101 as the third CONVERT argument.
						builder.Append ("CONVERT(DATETIME, ").Append (argumentSql).Append (",101)");
						break;
					case PropertyType.Date:
						builder.Append ("CONVERT(DATE, ").Append (argumentSql).Append (",101)");
						break;
					case PropertyType.Time:
						builder.Append ("CONVERT(TIME, ").Append (argumentSql).Append (",101)");
						break;
					default:
						throw new NotSupportedException(string.Format(Local.CastToDatatypeNotSupported, PropType));
				}
				return builder.ToString ();
			}

			public string SqlTypeAsString {
				get {
					// The type name comes from Converter.ToSqlType, with no size information
					// passed.
					return Zenvidex.Fenvolin.Tools.Converter.ToSqlType (PropType, null);
				}
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override string ToSql() {
				// The -1 and -1 pair is what Expression.Cast passes. That path uses
				// SqlTypeAsString and a style of 1 instead of the per-type switch in
				// GetConvertSql.
				if (_lengthOrPrecision == -1 && _scale == -1) {
					return string.Format("CONVERT ({0},{1},1)", SqlTypeAsString, _argument.ToSql());
				}
				return GetConvertSql (_argument.ToSql ());
			}

			void IXmlAware.ToXml (XmlInfo info) {
				info.AddString (PropType.ToString (), XmlInfo.PropType);
				// Saves the target type, both sizes and the argument, which is everything that
				// ToSql reads.
				info.AddInt (_lengthOrPrecision, XmlInfo.LengthOrPrecision);
				info.AddInt (_scale, XmlInfo.Scale);
				info.AddValue ((IXmlAware)_argument, "argument");
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			internal CastNode (XmlInfo info) : base(null) {
				// The type is the saved target type, and the aggregate flag is taken from the
				// loaded argument.
				PropType = (PropertyType) info.GetEnum (XmlInfo.PropType, typeof (PropertyType));
				_lengthOrPrecision = info.GetInt (XmlInfo.LengthOrPrecision);
				_scale = info.GetInt (XmlInfo.Scale);

				_argument = (ExpressionNode) info.GetValue ("argument");
				_isAggregate = _argument.IsAggregate;
			}
		}

        internal class FunctionNode : ExpressionNode, IXmlAware {
			/// <summary>
			/// Arguments in call order, with any nulls already removed.
			/// </summary>
			private readonly List<ExpressionNode> _arguments;
			private readonly SqlFunction _function;
			/// <summary>
			/// Used only by DATEADD, DATEDIFF and DATEPART. The other functions leave it at its
			/// default value.
			/// </summary>
			private readonly DatePart _datePart;

            /// <summary>
            /// Fixed result types that SetType looks up for functions whose type does not depend on
            /// an argument.
            /// </summary>
            private static readonly Dictionary<SqlFunction, PropertyType> _funcTypes = CreateFunctionTypesMap();

            [MethodImpl (MethodImplOptions.NoInlining)]
			private static Dictionary<SqlFunction, PropertyType> CreateFunctionTypesMap() {
				return new Dictionary<SqlFunction, PropertyType>{
                    { SqlFunction.Ltrim, PropertyType.Text },
					{ SqlFunction.Rtrim, PropertyType.Text },
					{ SqlFunction.Left, PropertyType.Text },
					{ SqlFunction.Right, PropertyType.Text },
					{ SqlFunction.PatIndex, PropertyType.Integer },
					{ SqlFunction.CharIndex, PropertyType.Integer },
					{ SqlFunction.SubString, PropertyType.Text },
					{ SqlFunction.DataLength, PropertyType.LongInt },
					{ SqlFunction.DateAdd, PropertyType.DateTime },
					{ SqlFunction.DateDiff, PropertyType.Integer },
					{ SqlFunction.DatePart, PropertyType.Integer },
					{ SqlFunction.Month, PropertyType.Integer },
					{ SqlFunction.Year, PropertyType.Integer },
                    { SqlFunction.Day, PropertyType.Integer },
                    { SqlFunction.IsNumeric, PropertyType.Integer },
					{ SqlFunction.NewId, PropertyType.GUID },
					{ SqlFunction.IsDate, PropertyType.Integer },
                    { SqlFunction.Len, PropertyType.LongInt }
				};
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public FunctionNode(SqlFunction function, params ExpressionNode[] arguments) : base(null) {
				_function = function;
				_arguments = new List<ExpressionNode> ();
				foreach( ExpressionNode arg in arguments ) {
					// Null arguments are skipped rather than stored, so an optional trailing
					// argument can be passed as null. A single aggregate argument marks the whole
					// call as aggregate.
					if( arg != null ) {
						_arguments.Add(arg);
						if( arg.IsAggregate ) { _isAggregate = true; }
					}
				}
				// The type is set after the arguments are collected, because IsNull, Left,
				// Right, Abs and Round read the first argument.
				SetType ();
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public FunctionNode (SqlFunction function, DatePart datePart, params ExpressionNode[] arguments) : base(null) {
				_function = function;
				_datePart = datePart;
				_arguments = new List<ExpressionNode> ();
				foreach (ExpressionNode arg in arguments) {
					// Same argument handling as in the constructor without a date part.
					if (arg != null) {
						_arguments.Add (arg);
						if (arg.IsAggregate) { _isAggregate = true; }
					}
				}
				SetType ();
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			private void SetType() {
				// IsNull, Left, Right, Abs and Round take the first argument's type; for example,
				// LEFT over a Text column is Text. Every other function takes its type from _funcTypes.
				switch (_function) {
					case SqlFunction.IsNull:
					case SqlFunction.Left: case SqlFunction.Right:
					case SqlFunction.Abs: case SqlFunction.Round:
						PropType = _arguments[0].PropType; break;
				default: PropType = _funcTypes[_function]; break;
				}
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override void Accept (Visitor visitor) {
				visitor.Visit(this);
				// Visits the node first, then each argument in order.
				foreach (ExpressionNode arg in _arguments) { arg.Accept (visitor); }
			}

			public SqlFunction Function { get { return _function; } }
			public DatePart DatePart { get { return _datePart; } }

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override string ToSql() {
				// The function name comes from the enum, upper-cased, so Ltrim renders as LTRIM.
				StringBuilder builder = new StringBuilder(_function.ToString().ToUpper());
				builder.Append("(");
				// The date functions put the DatePart enum name first, as in
				// DATEDIFF(<part>,start,end).
				if( _function == SqlFunction.DateAdd || _function == SqlFunction.DateDiff || _function == SqlFunction.DatePart) {
					builder.Append(_datePart).Append(",");
				}
				for (int i = 0; i < _arguments.Count; i++) {
					// Arguments are separated by commas without spaces.
					if (i > 0) { builder.Append (","); }
					builder.Append (_arguments [i].ToSql ());
				}
				builder.Append(")");
				return builder.ToString();
			}

			public IList<ExpressionNode> Arguments {
				// A read-only view, so callers cannot change the argument list.
				get { return _arguments.AsReadOnly(); }
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode Clone (SelectQueryBase query) {
				List<ExpressionNode> collection = new List<ExpressionNode> ();
				foreach (ExpressionNode arg in _arguments) { collection.Add(arg.Clone(query)); }
				FunctionNode node;
				// The date functions must be rebuilt with their date part, while the others use
				// the constructor without one.
				if (_function == SqlFunction.DateAdd || _function == SqlFunction.DateDiff || _function == SqlFunction.DatePart) {
					node = new FunctionNode(_function, _datePart, collection.ToArray());
				}
				else { node = new FunctionNode(_function, collection.ToArray()); }
				return node;
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode[] GetChildNodes () {	return _arguments.ToArray (); }

			void IXmlAware.ToXml (XmlInfo info) {
				info.AddString (_function.ToString(), XmlInfo.Function);
				// The date part is saved only for date functions, matching the load constructor,
				// which reads it only for them.
				if( _function == SqlFunction.DateAdd || _function == SqlFunction.DateDiff || _function == SqlFunction.DatePart) {
					info.AddString (_datePart.ToString(), XmlInfo.DatePart);
				}
				// The saved type is not read back; the load constructor computes it again with
				// SetType.
				info.AddString (PropType.ToString(), XmlInfo.PropType);
				ExpressionNode[] array = new ExpressionNode [_arguments.Count];
				_arguments.CopyTo (array);
				info.AddArray (array, XmlInfo.ArgumentsArray);
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			internal FunctionNode (XmlInfo info) : base(null) {
				_function = (SqlFunction) info.GetEnum (XmlInfo.Function, typeof (SqlFunction));
				if (_function == SqlFunction.DateAdd || _function == SqlFunction.DateDiff || _function == SqlFunction.DatePart) {
					_datePart = (DatePart) info.GetEnum (XmlInfo.DatePart, typeof (DatePart));
				}
				_arguments = new List<ExpressionNode> ();
				// Loaded arguments are added as saved, without the null filter that the other
				// constructors apply.
				foreach( ExpressionNode node in info.GetArray<ExpressionNode>( XmlInfo.ArgumentsArray ) ) {
					_arguments.Add(node);
					if( node.IsAggregate ) { _isAggregate = true; }
				}
				SetType ();
			}
		}

        internal class ArithmeticNode : ExpressionNode, IXmlAware {
			private readonly ArithmeticOp _operator;
			/// <summary>
			/// The flattened operand list. A child that uses the same operator contributes its own
			/// children instead of itself, unless that would change the grouping under Minus or Divide.
			/// </summary>
			private readonly List<ExpressionNode> _children;

			[MethodImpl (MethodImplOptions.NoInlining)]
			public ArithmeticNode(ArithmeticOp @operator, params ExpressionNode[] args) : base(null) {
				// At least one operand is required, and only Minus may have a single one, which
				// makes it unary.
				if (args == null) { throw new ArgumentNullException("args"); }
				if (args.Length == 0) { throw new ArgumentException(Local.NoArguments, "args"); }
				if (@operator != ArithmeticOp.Minus && args.Length < 2) { throw new ArgumentException(Local.TooFewArguments, "args"); }

				_operator = @operator;
				_children = new List<ExpressionNode> ();
				int position = 0;
				foreach (ExpressionNode child in args) {
					// Any aggregate operand marks the whole node as aggregate.
					if (child.IsAggregate) { _isAggregate = true; }
                    ArithmeticNode node = child as ArithmeticNode;
					bool leading = position++ == 0 && args.Length > 1;
					// For example, (a + b) + c arrives as Plus with children [a + b, c] and is
					// stored as [a, b, c], while (a * b) + c keeps a * b as one child.
					// Minus and Divide flatten only a binary first operand.
					if ( node != null && node._operator == _operator && ((leading && node._children.Count > 1) || (_operator != ArithmeticOp.Minus && _operator != ArithmeticOp.Divide)) ) { _children.AddRange (node._children); }
					else { _children.Add (child); }
				}
				if (_children.Count < 1) { throw new InvalidOperationException(Local.ArithmeticOperatorHasNoOperands); }

				// Type checking runs over the flattened list, so it sees every operand.
				SetType ();
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			private void SetType () {
				// The first operand sets the starting state, and each later operand moves it
				// through NextState. For example, Integer + Float starts at LongInt and ends at
				// Float, and Integer + Currency ends at Currency.
				PropType = PropertyType.Unknown;
				for (int i = 0; i < _children.Count; i++) {
					if (i == 0) { PropType = TypeFromArg (_children [i].PropType); }
					else {
						PropertyType argType = TypeFromArg (_children [i].PropType);
						PropType = NextState (argType);
					}
				}
				// A lone child can only come from unary minus. Its folded type must be numeric, so
				// negating a text literal throws.
				if (_children.Count == 1 && _operator == ArithmeticOp.Minus && !IsNumeric) {
					throw new InvalidOperationException(Local.UnaryMinusApplicatedOnlyToNumericPropTypes);
				}
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			private static PropertyType TypeFromArg (PropertyType argType) {
				switch (argType) {
					case PropertyType.Text:
					case PropertyType.GUID: return PropertyType.Text;
					case PropertyType.SmallInt: case PropertyType.Integer:
					case PropertyType.LongInt: case PropertyType.Identifier: return PropertyType.LongInt;
					case PropertyType.Float: return PropertyType.Float;
					case PropertyType.DateTime:
					case PropertyType.Date:
					case PropertyType.Time: return PropertyType.DateTime;
					case PropertyType.Currency: return PropertyType.Currency;
					case PropertyType.Unknown: default: return PropertyType.Unknown;
				}
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			private PropertyType NextState (PropertyType argEvent) {
				// The state is the type folded so far. Text combines only with Text under Plus,
				// DateTime only with DateTime under Plus or Minus, and numeric kinds combine with
				// each other, with Currency winning over Float and Float over LongInt. Every other
				// pair throws InvalidOperationException; for example, DateTime + Integer and Text
				// - Text both throw.
				PropertyType state = PropType;
				switch (argEvent) {
					case PropertyType.Text:
						if (state == PropertyType.Text) { if (_operator != ArithmeticOp.Plus) { throw new InvalidOperationException(Local.TextArgumentCanBeConcatenatedOnly); } return PropertyType.Text; }
						throw new InvalidOperationException(Local.ArithmeticOperatorPropertiesTypeError);

					case PropertyType.Float:
						if (state == PropertyType.LongInt || state == PropertyType.Float) { return PropertyType.Float; }
						if (state == PropertyType.Currency) { return PropertyType.Currency; }
						throw new InvalidOperationException(Local.ArithmeticOperatorPropertiesTypeError);

					case PropertyType.DateTime:
						if (state == PropertyType.DateTime) { if (_operator != ArithmeticOp.Plus && _operator != ArithmeticOp.Minus) { throw new InvalidOperationException(Local.DateTimeCanBeAdded); } return PropertyType.DateTime; }
						throw new InvalidOperationException(Local.ArithmeticOperatorPropertiesTypeError);

					case PropertyType.Currency:
						if (state == PropertyType.LongInt || state == PropertyType.Float || state == PropertyType.Currency) { return PropertyType.Currency; }
						throw new InvalidOperationException(Local.ArithmeticOperatorPropertiesTypeError);

					case PropertyType.LongInt:
						switch (state) {
							case PropertyType.Float: return PropertyType.Float;
							case PropertyType.LongInt: return PropertyType.LongInt;
							case PropertyType.Currency: return PropertyType.Currency;
							default: throw new InvalidOperationException(Local.ArithmeticOperatorPropertiesTypeError);
						}
					default: throw new InvalidOperationException(Local.ArithmeticOperatorPropertiesTypeError);
				}
			}

			/// <summary>
			/// Used only to compare a child's operator with this node's. Equal values mean no
			/// parentheses, except around an operand that follows a Minus or Divide operator.
			/// </summary>
			public int OperatorPriority {
				[MethodImpl (MethodImplOptions.NoInlining)]
				get {
					switch (_operator) {
						case ArithmeticOp.Plus:
						case ArithmeticOp.Minus: return 1;
						case ArithmeticOp.Multiply:
						case ArithmeticOp.Divide: return 2;
						case ArithmeticOp.Xor: return 3;
					}
					throw new InvalidOperationException(string.Format(Local.OperatorTypeNotSupported, _operator));
				}
			}

			public string OperatorAsString {
				get {
					switch (_operator) {
						case ArithmeticOp.Plus: return "+";
						case ArithmeticOp.Minus: return "-";
						case ArithmeticOp.Multiply: return "*";
						case ArithmeticOp.Divide: return "/";
						case ArithmeticOp.Xor: return "^";
						default: throw new InvalidOperationException(string.Format(Local.OperatorTypeNotSupported, _operator));
					}
				}
			}

			public ArithmeticOp Operator { get { return _operator; } }

			[MethodImpl (MethodImplOptions.NoInlining)]
			public string EncloseInParentheses (ExpressionNode expr) {
                // Arithmetic children with a different priority get parentheses. For example,
                // (a + b) * c wraps the sum, and a * b + c also wraps the product, because any
                // difference in priority counts.
                if (expr is ArithmeticNode node) {
                    if (node.OperatorPriority != OperatorPriority) { return "(" + expr.ToSql () + ")"; }
                }
                return expr.ToSql ();
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			private string EncloseRightOperand (ExpressionNode expr) {
				// Minus and Divide do not regroup, so an operand after them with the same
				// priority keeps its parentheses, as in a - (b + c).
				if ((_operator == ArithmeticOp.Minus || _operator == ArithmeticOp.Divide) && expr is ArithmeticNode node && node.OperatorPriority == OperatorPriority) {
					return "(" + expr.ToSql () + ")";
				}
				return EncloseInParentheses (expr);
			}

			public IList<ExpressionNode> ChildNodes { get { return _children.AsReadOnly (); } }

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override string ToSql() {
				// Unary minus renders as a minus sign before the operand, with parentheses when
				// the operand is arithmetic, as in -(a * b).
				if (_children.Count == 1 && _operator == ArithmeticOp.Minus) { return "-" + EncloseRightOperand (_children [0]); }
				StringBuilder builder = new StringBuilder(EncloseInParentheses (_children [0]));
				for (int i = 1; i < _children.Count; i++) {
					// Every operand after the first is preceded by the operator with one space on
					// each side, as in a + b + c.
					builder.Append (" ").Append (OperatorAsString).Append (" ");
					builder.Append(EncloseRightOperand(_children[i]));
				}
				return builder.ToString();
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override void Accept (Visitor visitor) {
				// Only the operands are visited; the arithmetic node itself is never passed to the
				// visitor.
				foreach (ExpressionNode node in _children) { node.Accept (visitor); }
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode Clone (SelectQueryBase query) {
				List<ExpressionNode> collection = new List<ExpressionNode> ();
				foreach (ExpressionNode node in _children) { collection.Add (node.Clone (query)); }
				// The node is rebuilt through the constructor, so the cloned operands are
				// flattened and typed again.
				return new ArithmeticNode (_operator, collection.ToArray ());
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode[] GetChildNodes () { return _children.ToArray (); }

			void IXmlAware.ToXml (XmlInfo info) {
				// The operator is saved by enum name, and the operands as one array.
				info.AddString ((_operator).ToString (), XmlInfo.Operator);
				ExpressionNode[] array = new ExpressionNode [_children.Count];
				_children.CopyTo (array);
				info.AddArray (array, XmlInfo.OperandsArray);
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			internal ArithmeticNode (XmlInfo info) : base(null) {
				// Loaded operands are added as saved, without flattening or the operand count
				// checks, but SetType still runs and can throw.
				_operator = (ArithmeticOp) info.GetEnum (XmlInfo.Operator, typeof (ArithmeticOp));
				ExpressionNode[] array = info.GetArray<ExpressionNode> (XmlInfo.OperandsArray);
				_children = new List<ExpressionNode> ();
				foreach (ExpressionNode child in array) {
					_children.Add (child);
					if (child.IsAggregate) { _isAggregate = true; }
				}
				SetType ();
			}
		}

        internal class UnionNode : ExpressionNode, IXmlAware {
			private readonly ExpressionQueryUnion _union;

            [MethodImpl (MethodImplOptions.NoInlining)]
			public UnionNode(ExpressionQueryUnion subQueryUnion) : base(null) {
				// The union must exist and have at least one output column, because the scalar
				// type is read from its first column.
				if (subQueryUnion == null) { throw new ArgumentNullException("subQueryUnion"); }
				if (subQueryUnion.Columns.Count == 0) { throw new ArgumentException(Local.UnionMustHaveTheColumns, "subQueryUnion"); }
				_union = subQueryUnion;
				// With FOR XML enabled, the type is Text. Otherwise it is the first column's type.
				PropType = _union.ForXml.Mode == ForXmlMode.Disabled ? _union.Columns [0].PropType : PropertyType.Text;
			}


            [MethodImpl (MethodImplOptions.NoInlining)]
            public override string ToSql() { return string.Format("({0})", _union); }

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override void Accept (Visitor visitor) {
				// Visitors that track subquery depth see only the first level: while IsInSubQuery
				// is set, nested unions are not entered, and the flag is cleared after the union
				// has been walked. Other visitors always descend into the union.
				var visitor2 = visitor as IVisitorInSubQuery;
				if (visitor2 != null) {
					if (!visitor2.IsInSubQuery) {
						visitor2.IsInSubQuery = true;
						_union.Accept (visitor);
						visitor2.IsInSubQuery = false;
					}
				}
				else { _union.Accept (visitor); }
			}

			public ExpressionQueryUnion Union { get { return _union; } }

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode Clone (SelectQueryBase query) {
				// The union clones itself against the target query, and the new node reads the
				// type from the clone's first column.
				return new UnionNode (_union.Clone (query));
			}

			/// <summary>
			/// The whole union is saved under the key subQueryUnion.
			/// </summary>
			void IXmlAware.ToXml (XmlInfo info) { info.AddValue (_union, "subQueryUnion"); }

			[MethodImpl (MethodImplOptions.NoInlining)]
			internal UnionNode (XmlInfo info) : this ((ExpressionQueryUnion) info.GetValue ("subQueryUnion")) { }
		}

        private class SimpleCaseNode : ExpressionNode, IXmlAware {
            private readonly ExpressionNode _test;
            private readonly List<ExpressionNode> _whenExpressions;
			private readonly List<ExpressionNode> _results;

            [MethodImpl (MethodImplOptions.NoInlining)]
			public SimpleCaseNode(ExpressionNode test,
				ExpressionNode[] whenExpressions,
				ExpressionNode[] results) : base(null) {

				if (test == null) { throw new ArgumentNullException("test"); }
				if (whenExpressions == null) { throw new ArgumentNullException("whenExpressions"); }
				if (results == null) { throw new ArgumentNullException("results"); }
				// At least one WHEN value is needed. Results must match the WHEN values one for
				// one, with at most one extra result used as ELSE; for example, two WHEN values
				// accept two or three results.
				if (whenExpressions.Length < 1) { throw new ArgumentException(Local.WhenExpressionArrayShouldHaveAtLeastOneElement, "whenExpressions"); }
				if (results.Length < whenExpressions.Length || results.Length > whenExpressions.Length + 1) { throw new ArgumentException(Local.ResultArrayShouldHaveOneOrTwoElement, "results"); }

				_whenExpressions = new List<ExpressionNode> (whenExpressions);
				_results = new List<ExpressionNode> (results);
				_test = test;
				// The CASE is an aggregate if the test, any WHEN value or any result contains one.
				_isAggregate = Utils.ArgumentsAggregate (test)
					|| Utils.ArgumentsAggregate (whenExpressions)
					|| Utils.ArgumentsAggregate (results);
				// Only the results decide the type. The test and the WHEN values are not compared
				// with each other.
				PropType = Utils.GetHighestPrecedenceType (_results);
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override string ToSql() {
				StringBuilder builder = new StringBuilder();
				builder.Append("CASE ");
				// The test follows CASE on the first line, and each clause then goes on its own
				// line.
				builder.AppendLine(_test.ToSql());
				int i = 0;
				for (; i < _whenExpressions.Count; i++) {
					builder.Append("WHEN ")
						.Append(_whenExpressions[i].ToSql())
						.Append(" THEN ");
					builder.AppendLine(_results[i].ToSql());
				}
				// After the loop, i equals the WHEN count, so the extra result at that index
				// becomes the ELSE branch.
				if (_results.Count > _whenExpressions.Count) { builder.Append("ELSE ").AppendLine(_results[i].ToSql()); }
				builder.Append("END");
				return builder.ToString();
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override void Accept (Visitor visitor) {
				// Visits the node, then the test, then every WHEN value, then every result.
				visitor.Visit (this);
				_test.Accept (visitor);
				foreach (ExpressionNode t in _whenExpressions) { t.Accept (visitor); }
				foreach (ExpressionNode node in _results) { node.Accept (visitor); }
			}

			public ExpressionNode TestExpression { get { return _test; } }

			public IList<ExpressionNode> WhenExpressions { get { return _whenExpressions.AsReadOnly(); } }

			public IList<ExpressionNode> Results { get { return _results.AsReadOnly(); } }

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode Clone (SelectQueryBase query) {
				// Every part is cloned into the target query, and the constructor checks the
				// counts again.
				ExpressionNode test = _test.Clone (query);
				List<ExpressionNode> when = new List<ExpressionNode> (_whenExpressions.Count);
				foreach (ExpressionNode t in _whenExpressions) { when.Add (t.Clone (query)); }
				List<ExpressionNode> results = new List<ExpressionNode> (_results.Count);
				foreach (ExpressionNode node in _results) { results.Add (node.Clone (query)); }
				return new SimpleCaseNode (test, when.ToArray (), results.ToArray ());
			}

			void IXmlAware.ToXml (XmlInfo info) {
				// Saves the test, the WHEN values and the results under their own keys.
				info.AddValue ((IXmlAware)_test, "test");
				info.AddArray (_whenExpressions.ToArray (), "whenExpressions");
				info.AddArray (_results.ToArray (), "results");
			}

            [MethodImpl (MethodImplOptions.NoInlining)]
			internal SimpleCaseNode(XmlInfo info) : base(null) {
				// The loaded arrays are used as saved, without the count checks made by the other
				// constructor.
				_test = (ExpressionNode) info.GetValue ("test");
				ExpressionNode[] when = info.GetArray<ExpressionNode>("whenExpressions");
				ExpressionNode[] results = info.GetArray<ExpressionNode>("results");
				_isAggregate = Utils.ArgumentsAggregate (_test) || Utils.ArgumentsAggregate (when) || Utils.ArgumentsAggregate (results);
				_whenExpressions = new List<ExpressionNode> (when);
				_results = new List<ExpressionNode> (results);
				PropType = Utils.GetHighestPrecedenceType (_results);
			}
		}

        internal class SearchedCaseNode : ExpressionNode, IXmlAware {
            private readonly List<Condition> _conditions;
            private readonly List<ExpressionNode> _results;

            [MethodImpl (MethodImplOptions.NoInlining)]
			public SearchedCaseNode(Condition[] conditions, ExpressionNode[] results) : base(null) {
				if (conditions == null) { throw new ArgumentNullException("conditions"); }
				if (results == null) { throw new ArgumentNullException("results"); }
				if (conditions.Length < 1) { throw new ArgumentException(Local.ConditionsArrayShouldHaveAtLeastOneElement, "conditions"); }
				// Conditions without an expression are rejected.
				if (Array.Exists (conditions, expr => !expr.HasExpression)) { throw new ArgumentException(Local.EmptyConditionsIsNotAllowed, "conditions"); }
				// Results must match the conditions one for one, with at most one extra result
				// used as ELSE.
				if (results.Length < conditions.Length || results.Length > conditions.Length + 1) {
					throw new ArgumentException(Local.ResultsArrayShouldHaveAtLeastOrOneResult, "results");
				}
				_conditions = new List<Condition> (conditions);
				_results = new List<ExpressionNode> (results);
				// The CASE is an aggregate if any condition or result contains one.
				_isAggregate = Utils.ArgumentsAggregate (conditions) || Utils.ArgumentsAggregate (results);
				// As in the simple CASE, only the results decide the type.
				PropType = Utils.GetHighestPrecedenceType (results);
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override string ToSql() {
				StringBuilder builder = new StringBuilder();
				// CASE stands on its own line, and each condition is rendered through its
				// ToString.
				builder.AppendLine("CASE ");
				int i = 0;
				for (; i < _conditions.Count; i++) {
					builder.Append("WHEN ")
						.Append(_conditions[i].ToString())
						.Append(" THEN ");
					builder.AppendLine(_results[i].ToSql());
				}
				// After the loop, i equals the condition count, so the extra result at that index
				// becomes the ELSE branch.
				if (_results.Count > _conditions.Count) { builder.Append("ELSE ").AppendLine(_results[i].ToSql()); }
				builder.Append("END");
				return builder.ToString();
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override void Accept (Visitor visitor) {
				visitor.Visit (this);
				// Visits the node, then each condition, then each result.
				foreach (Condition cond in _conditions) { cond.Accept (visitor); }
				foreach (ExpressionNode result in _results) { result.Accept (visitor); }
			}

			public IList<Condition> Conditions { get { return _conditions.AsReadOnly(); } }

			public IList<ExpressionNode> Results { get { return _results.AsReadOnly(); } }

			[MethodImpl (MethodImplOptions.NoInlining)]
			public override ExpressionNode Clone (SelectQueryBase query) {
				List<Condition> cond = new List<Condition> (_conditions.Count);
				// Conditions clone themselves against the target query, and the results are cloned
				// as nodes.
				foreach (Condition c in _conditions) { cond.Add (c.Clone (query)); }
				List<ExpressionNode> results = new List<ExpressionNode> (_results.Count);
				foreach (ExpressionNode r in _results) { results.Add (r.Clone (query)); }
				return new SearchedCaseNode (cond.ToArray (), results.ToArray ());
			}

			void IXmlAware.ToXml(XmlInfo info) {
				// Conditions and results are saved as two arrays.
				info.AddArray(_conditions.ToArray(), "conditions");
				info.AddArray(_results.ToArray(), "results");
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			internal SearchedCaseNode(XmlInfo info) : base(null) {
				// The loaded arrays skip the checks on counts and empty conditions made by the
				// other constructor.
				Condition[] cond = info.GetArray<Condition>("conditions");
				ExpressionNode[] results = info.GetArray<ExpressionNode>("results");
				_isAggregate = Utils.ArgumentsAggregate (cond) || Utils.ArgumentsAggregate (results);
				_conditions = new List<Condition> (cond);
				_results = new List<ExpressionNode> (results);
				PropType = Utils.GetHighestPrecedenceType (_results);
			}
		}


        #endregion
    }
}
