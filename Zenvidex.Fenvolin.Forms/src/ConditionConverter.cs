/*
 * Builds the filter-editor column list from every column of the given sources plus optional query
 * parameters, and converts a criteria tree back into a query-builder Condition node by node. Each
 * column's caption, such as "Orders.Id", is also its field name, so ToQueryCondition maps the same
 * "SourceName.ColumnName" keys back to SourceColumn objects and resolves names starting with "@"
 * as parameters. DxToQbConditionConverter keeps a stack of Expression values: operand nodes push
 * onto it and return null, while predicate nodes pop their operands and return a Condition. A null
 * on the stack marks a field that could not be resolved, and predicates built over it shrink to an
 * empty Condition or null. The reverse direction goes through the Condition's filter string and
 * the criteria parser.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{

	/// <summary>
	/// Provides methods for converting query builder Condition to DevExpress CriteriaOperator and back.
	/// </summary>
	public static partial class ConditionConverter
	{
		/// <summary>
		/// Adds all source columns first, in source order, then the parameters; each entry resolves
		/// its own editor, caption and type later, on first access.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static FilterColumnCollection GetFilterColumnCollection(IEnumerable<SourceBase> sources, IEnumerable<QueryParameter> parameters)
		{
			FilterColumnCollection r= new FilterColumnCollection();
			foreach ( SourceBase j in sources )
			{
				foreach ( SourceColumn item in j.Columns )
				{
					// The column's PropType decides the editor, the clause class and the value
					// type.
					r.Add(new QueryFilterColumn(item, item.PropType));
				}
			}
			// Sources are enumerated without a check and so must not be null; a null parameter
			// list just yields the column entries.
			if ( parameters == null )
				return r;
			foreach ( QueryParameter k in parameters )
			{
				// Parameter entries reuse the column logic but take their caption from the
				// parameter's text.
				r.Add(new QueryParameterFilterColumn(k));
			}
			return r;
		}

		/// <summary>
		/// Filter-editor column backed by one SourceColumn; the editor, caption and type are
		/// computed on first read and cached in the _resolved fields, and the Set overrides replace
		/// those cached values so later reads return what was set.
		/// </summary>
		private class QueryFilterColumn : FilterColumn
		{
			private readonly SourceColumn _srcColumn;

			/// <summary>
			/// Created on demand by ColumnEditor or handed in through SetColumnEditor, and owned by
			/// this column, because Dispose releases it.
			/// </summary>
			private RepositoryItem _resolvedEditor;

			private Type _resolvedType;

			/// <summary>
			/// Null until ColumnCaption is first read or SetColumnCaption is called; the same value
			/// is returned as FieldName.
			/// </summary>
			private string _resolvedCaption;

			/// <summary>
			/// Set only through SetImage; while it is null, Image falls back to GetImage.
			/// </summary>
			private Image _resolvedImage;

			/// <summary>
			/// Chooses the editor, the clause class and the resolved column type.
			/// </summary>
			private readonly PropertyType _propType;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public QueryFilterColumn(SourceColumn srcColumn, PropertyType propType)
			{
				_srcColumn = srcColumn;
				_resolvedImage = null;
				_propType = propType;
			}

			public override RepositoryItem ColumnEditor
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if ( _resolvedEditor == null )
					{
						_resolvedEditor = CreateRepository();
					}
					return _resolvedEditor;
				}
			}

			/// <summary>
			/// String and SBlob get the string operators, Char and the time, date, numeric and
			/// Boolean types get the generic ones, and every other property type falls through to
			/// Blob.
			/// </summary>
			public override FilterColumnClauseClass ClauseClass
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if ( _propType == PropertyType.Text || _propType == PropertyType.Binary )
					{
						return FilterColumnClauseClass.String;
					}
					if ( _propType == PropertyType.Text )
					{
						return FilterColumnClauseClass.Generic;
					}
					switch (_propType)
					{
					case PropertyType.Time:
					case PropertyType.DateTime:
					case PropertyType.SmallInt:
					case PropertyType.Integer:
					case PropertyType.LongInt:
					case PropertyType.Float:
					case PropertyType.Decimal:
					case PropertyType.Boolean:
						return FilterColumnClauseClass.Generic;
					}
					return FilterColumnClauseClass.Blob;
				}
			}

			/// <summary>
			/// Clears the field after disposing so that a later ColumnEditor read builds a new
			/// editor instead of returning a disposed one.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				base.Dispose();
				if ( _resolvedEditor != null )
				{
					_resolvedEditor.Dispose();
					_resolvedEditor = null;
				}
			}

			/// <summary>
			/// Maps the property type to an editor: time and date pickers for temporal types, a text
			/// box masked to the GUID pattern for GUID, a calculator for every numeric type, a check
			/// box for Boolean, a single-line text box for Char, and an iconless popup memo editor for
			/// everything else, such as strings. It is virtual so that subclasses can supply other
			/// editors.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected virtual RepositoryItem CreateRepository()
			{
				switch (_propType)
				{
				case PropertyType.Time:
					return new RepositoryItemTimeEdit();
				case PropertyType.DateTime:
					return new RepositoryItemDateEdit();
				case PropertyType.GUID:
					return new RepositoryItemTextEdit {
						Mask = { MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx, EditMask = "[a-fA-F0-9]{8}-[a-fA-F0-9]{4}-[a-fA-F0-9]{4}-[a-fA-F0-9]{4}-[a-fA-F0-9]{12}", UseMaskAsDisplayFormat = true }
					};
				case PropertyType.SmallInt:
				case PropertyType.Integer:
				case PropertyType.LongInt:
				case PropertyType.Float:
				case PropertyType.Decimal:
					return new RepositoryItemCalcEdit();
				case PropertyType.Boolean:
					return new RepositoryItemCheckEdit();
				case PropertyType.Text:
					return new RepositoryItemTextEdit();
				default:
					return new RepositoryItemMemoExEdit {ShowIcon = false};
				}
			}

			/// <summary>
			/// Builds "SourceName.ColumnName" and turns newlines, carriage returns and tabs into
			/// spaces so the caption stays on one line; for example, a column named "Total\tNet" on
			/// source "Orders" yields "Orders.Total Net". This text also becomes FieldName.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected virtual string ResolveCaption()
			{
				string r= $"{_srcColumn.Owner.SourceName}.{_srcColumn.Name}";
				r=r.Replace('\n',' ');
				r=r.Replace('\r',' ');
				r=r.Replace('\t',' ');
				if ( r!=_srcColumn.ToString() )
				{
					r.Replace("  "," ").Replace("  "," ");
				}
				return r;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static Image GetImage(SourceColumn column)
			{
				return null;
			}

			public override string ColumnCaption
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if ( _resolvedCaption == null )
					{
						_resolvedCaption = ResolveCaption();
					}
					return _resolvedCaption;
				}
			}

			/// <summary>
			/// Resolved once through ResolveType and then cached.
			/// </summary>
			public override Type ColumnType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if ( _resolvedType == null )
					{
						_resolvedType = ResolveType();
					}
					return _resolvedType;
				}
			}

			/// <summary>
			/// Takes the CLR type for the property type from Converter.ToType; it is virtual so
			/// that subclasses can change the mapping.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected virtual Type ResolveType()
			{
				return Converter.ToType(_propType);
			}

			/// <summary>
			/// Field name equals the caption, so the criteria the editor produces name columns as
			/// "Orders.Id" or by a parameter's text, and the converters given to ToCondition must
			/// map those names back.
			/// </summary>
			public override string FieldName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ColumnCaption;
				}
			}

			/// <summary>
			/// While no image has been set, GetImage is called on every read and its result is not
			/// cached.
			/// </summary>
			public override Image Image
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if ( _resolvedImage == null )
					{
						return GetImage(_srcColumn);
					}
					return _resolvedImage;
				}
			}

			/// <summary>
			/// Replaces the cached editor reference; the previous item is not disposed here, and
			/// the new one is disposed by this column's Dispose.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void SetRepositoryItem(RepositoryItem item)
			{
				_resolvedEditor = item;
			}

			/// <summary>
			/// Goes through the virtual SetRepositoryItem so that subclasses can intercept editor
			/// assignment.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void SetColumnEditor(RepositoryItem item)
			{
				SetRepositoryItem(item);
			}

			/// <summary>
			/// An explicit caption replaces the resolved one and therefore also changes FieldName.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void SetColumnCaption(string caption)
			{
				_resolvedCaption = caption;
			}

			/// <summary>
			/// A non-null image stops the GetImage fallback.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void SetImage(Image image)
			{
				_resolvedImage = image;
			}
		}

		private partial class QueryParameterFilterColumn : QueryFilterColumn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public QueryParameterFilterColumn(QueryParameter parameter)
				: base(null, parameter.PropType)
			{
				Parameter = parameter;
			}

			/// <summary>
			/// The parameter whose text is used as the caption and, through FieldName, as the field
			/// name.
			/// </summary>
			private QueryParameter Parameter
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get;
				[MethodImpl(MethodImplOptions.NoInlining)]
				set;
			}

			/// <summary>
			/// Applies the same one-line cleanup as the base caption, but starts from the
			/// parameter's ToString instead of source and column names, so no SourceColumn is
			/// needed.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override string ResolveCaption()
			{
				string r= Parameter.ToString();
				r=r.Replace('\n',' ');
				r=r.Replace('\r',' ');
				r=r.Replace('\t',' ');
				if ( r!=Parameter.ToString() )
				{
					r.Replace("  "," ").Replace("  "," ");
				}
				return r;
			}
		}

		/// <summary>
		/// Runs a new converter over the criteria tree and reports through someFieldsAreMissing
		/// whether any property name mapped to no column. The column converter is required; the
		/// parameter converter may be null only if no "@"-prefixed name occurs, because such a name
		/// makes the conversion throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Condition ToCondition(CriteriaOperator original, Converter<string, SourceColumn> columnConverter, Converter<string, QueryParameter> parameterConverter, out bool someFieldsAreMissing)
		{
			if ( columnConverter == null )
			{
				throw new ArgumentNullException("columnConverter");
			}
			// A new instance per call keeps the stack and the missing-field flag from carrying
			// over between conversions.
			DxToQbConditionConverter q= new DxToQbConditionConverter(columnConverter, parameterConverter);
			Condition r= q.ConvertNode(original);
			someFieldsAreMissing = q.SomeFieldsAreMissing;
			return r;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Condition ToQueryCondition(SelectQueryBase query, CriteriaOperator original, out bool someFieldsAreMissing)
		{
			if ( query == null )
			{
				throw new ArgumentNullException("query");
			}
			if ( original == null )
			{
				throw new ArgumentNullException("original");
			}
			Dictionary<string, SourceColumn> dict= new Dictionary<string, SourceColumn>();
			foreach ( SourceBase j in query.From )
			{
				foreach ( SourceColumn item in j.Columns )
				{
					// Keys use the same format as the column captions; two columns that give the
					// same key make Add throw.
					dict.Add($"{item.Owner.SourceName}.{item.Name}", item);
				}
			}
			return ToCondition(original, delegate(string s)
			{
				return dict.TryGetValue(s, out SourceColumn column) ? column : null;
			}, delegate(string s)
			{
				return query.Parameters[s.Substring(1)];
			}, out someFieldsAreMissing);
		}

		/// <summary>
		/// Converts through the condition's filter string, so that string must be in the syntax the
		/// criteria parser reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CriteriaOperator ToCriteriaOperator(Condition filter)
		{
			return CriteriaOperator.TryParse(filter.ToFilterString());
		}

		/// <summary>
		/// Tree walker whose ConvertNode overloads fall into two kinds: operand nodes (properties,
		/// values, aggregates, arithmetic) push one Expression onto _stack and return null, while
		/// predicate nodes return a Condition. Parents get operands through ConvertToExpression,
		/// which converts and then pops, so each operand node must push exactly one entry.
		/// </summary>
		private class DxToQbConditionConverter : TreeConverterBase<Condition>
		{
			/// <summary>
			/// Carries operand results from a child's conversion to its parent's pop; a null entry
			/// stands for an unresolved column.
			/// </summary>
			private readonly Stack<Expression> _stack;

			private readonly Converter<string, SourceColumn> ColumnConverter;

			private readonly Converter<string, QueryParameter> ParameterConverter;

			/// <summary>
			/// Set when any property name maps to no column and never reset, which is why each
			/// conversion uses a new instance.
			/// </summary>
			public bool SomeFieldsAreMissing;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DxToQbConditionConverter(Converter<string, SourceColumn> columnConverter, Converter<string, QueryParameter> parameterConverter)
			{
				_stack = new Stack<Expression>();
				ColumnConverter = columnConverter;
				ParameterConverter = parameterConverter;
			}

			/// <summary>
			/// Dispatches the operand and pops what it pushed; an empty stack means the operand was
			/// a predicate, which returned a Condition instead of pushing, so that case throws.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Expression ConvertToExpression(CriteriaOperator operand)
			{
				ConvertNode(operand);
				if ( _stack.Count == 0 )
				{
					throw new InvalidOperationException((string)(Translate)"inconv_InternalError");
				}
				return _stack.Pop();
			}

			/// <summary>
			/// Only literal values are accepted as the search text of string functions; properties
			/// or expressions in that position throw, and a null literal becomes an empty string
			/// through Convert.ToString.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string ConvertToString(CriteriaOperator operand)
			{
				if ( operand is OperandValue operandValue )
				{
					return Convert.ToString(operandValue.Value);
				}
				throw new NotSupportedException((string)(Translate)"inconv_NullNotSupported");
			}

			/// <summary>
			/// Names starting with "@" are parameters and all others are columns; either way, one
			/// entry is pushed. An unresolved column pushes null and sets the missing flag instead
			/// of failing, so the enclosing predicate can shrink.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Condition ConvertNode(OperandProperty theOperand)
			{
				if ( theOperand.PropertyName.Substring(0, 1) == "@" )
				{
					if ( ParameterConverter == null )
					{
						throw new InvalidOperationException((string)(Translate)"inconv_InternalError");
					}
					QueryParameter val= ParameterConverter(theOperand.PropertyName);
					_stack.Push((Expression)val);
					return null;
				}
				SourceColumn sourceColumn= ColumnConverter(theOperand.PropertyName);
				if ( sourceColumn == null )
				{
					SomeFieldsAreMissing = true;
					_stack.Push(null);
				}
				else
				{
					_stack.Push((Expression)sourceColumn);
				}
				return null;
			}

			/// <summary>
			/// Maps the aggregate kind onto the query builder's functions, with Count becoming
			/// CountAll; a null aggregated expression is passed on as null, so the parent sees a
			/// missing field.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Condition ConvertNode(AggregateOperand theOperand)
			{
				Expression val= ConvertToExpression(theOperand.AggregatedExpression);
				if ( val == null )
				{
					_stack.Push(null);
					return null;
				}
				AggregateFunction func;
				switch ( theOperand.AggregateType )
				{
					case Aggregate.Min:
						func= AggregateFunction.Min;
						break;
					case Aggregate.Max:
						func= AggregateFunction.Max;
						break;
					case Aggregate.Count:
						func= AggregateFunction.Count;
						break;
					case Aggregate.Avg:
						func= AggregateFunction.Avg;
						break;
					case Aggregate.Sum:
						func= AggregateFunction.Sum;
						break;
					default:
						throw new NotSupportedException(string.Format((string)(Translate)"inconv_OperatorIsNotSupported", theOperand.AggregateType));
				}
				Expression aggregate= new Expression(func, val);
				_stack.Push(aggregate);
				return null;
			}

			/// <summary>
			/// Only the three substring tests are supported. Operand 0 is the tested expression and
			/// operand 1 must be a literal, so Contains([Orders.Name], 'ab') becomes a
			/// ContainsString condition with "ab"; an unresolved tested expression gives an empty
			/// Condition, as a comparison does.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Condition ConvertNode(FunctionOperator theOperator)
			{
				switch ( theOperator.OperatorType )
				{
					case FunctionOperatorType.Contains:
					{
						Expression tested= ConvertToExpression(theOperator.Operands[0]);
						string literal=ConvertToString(theOperator.Operands[1]);
						return tested == null ? new Condition() : new Condition().ContainsString(tested,literal);
					}
					case FunctionOperatorType.EndsWith:
					{
						Expression tested = ConvertToExpression(theOperator.Operands[0]);
						string literal = ConvertToString(theOperator.Operands[1]);
						return tested == null ? new Condition() : new Condition().EndsWithString(tested,literal);
					}
					case FunctionOperatorType.StartsWith:
					{
						Expression tested = ConvertToExpression(theOperator.Operands[0]);
						string literal = ConvertToString(theOperator.Operands[1]);
						return tested == null ? new Condition() : new Condition().StartsWithString(tested,literal);
					}
				}
				throw new NotSupportedException((string)(Translate)"inconv_OperatorIsNotSupported");
			}

			/// <summary>
			/// Maps a CLR literal to a typed Expression and pushes it, returning null like every
			/// operand node. A string that matches the pattern exactly, down to milliseconds,
			/// becomes a DateTime, while one without the time part stays text; decimal, float
			/// and double become double, and types not listed throw NotSupportedException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Condition ValueToExpression(object val)
			{
				if ( val == null )
				{
					_stack.Push(Expression.Null);
					return null;
				}
				Type type = val.GetType();
				Expression expression;
				if ( type == typeof(string) )
				{
					if ( DateTime.TryParseExact(val.ToString(), "yyyy-MM-dd HH:mm:ss.fff",null, System.Globalization.DateTimeStyles.None,out DateTime dt) )
					{
						expression = new Expression(dt);
					}
					else
					{
						expression = new Expression((string)val);
					}
				}
				else if ( type == typeof(int) )
				{
					expression = new Expression((int)val);
				}
				else if ( type == typeof(long) )
				{
					expression = new Expression((long)val);
				}
				else if ( type == typeof(decimal) || type == typeof(float) || type == typeof(double) )
				{
					expression = new Expression(Convert.ToDouble(val));
				}
				else if ( type == typeof(bool) )
				{
					expression = new Expression((bool)val);
				}
				else
				{
					if ( !(type == (typeof(DateTime))) )
					{
						throw new NotSupportedException(string.Format((string)(Translate)"inconv_InternalError", type));
					}
					expression = new Expression((DateTime)val);
				}
				_stack.Push(expression);
				return null;
			}

			/// <summary>
			/// ConstantValue derives from OperandValue, so both overloads share ValueToExpression.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Condition ConvertNode(ConstantValue theOperand)
			{
				return ValueToExpression(((OperandValue)theOperand).Value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Condition ConvertNode(OperandValue theOperand)
			{
				return ValueToExpression(theOperand.Value);
			}

			/// <summary>
			/// Children are converted as predicates and combined with And or Or; a child built over
			/// a missing field comes back as an empty Condition or null and is passed on as it is.
			/// Any other group type throws.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Condition ConvertNode(GroupOperator theOperator)
			{
				int count = theOperator.Operands.Count;
				Condition[] conditions = new Condition[count];
				Condition condition = new Condition();
				for ( int i = 0; i < count; i++ )
				{
					conditions[i] = ConvertNode(theOperator.Operands[i]);
				}
				switch ( theOperator.OperatorType )
				{
					case GroupOperatorType.And:
						condition.And(conditions);
						break;
					case GroupOperatorType.Or:
						condition.Or(conditions);
						break;
					default:
						throw new NotSupportedException(string.Format((string)(Translate)"inconv_InternalError", theOperator.OperatorType));
				}
				return condition;
			}

			/// <summary>
			/// Returns null when the tested expression is unresolved or when every list item is
			/// unresolved; if at least one item resolves, the whole array is passed to In.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Condition ConvertNode(InOperator theOperator)
			{
				Condition condition = new Condition();
				int count = theOperator.Operands.Count;
				Expression[] items = new Expression[count];
				Expression expression = ConvertToExpression(theOperator.LeftOperand);
				if ( expression == null )
				{
					return null;
				}
				// Stays true until one list item resolves.
				bool noneResolved = true;
				for ( int i = 0; i < count; i++ )
				{
					items[i] = ConvertToExpression(theOperator.Operands[i]);
					if ( noneResolved && items[i] != null )
					{
						noneResolved = false;
					}
				}
				if ( noneResolved )
				{
					return null;
				}
				return condition.In(expression, items);
			}

			/// <summary>
			/// IsNull and Not yield Conditions, while Minus and Plus are operand nodes that push
			/// and return null. Not negates only a Condition that has an expression, so an empty
			/// Condition from a missing field stays empty instead of becoming its negation.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Condition ConvertNode(UnaryOperator theOperator)
			{
				switch ( theOperator.OperatorType )
				{
					case UnaryOperatorType.IsNull:
					{
						Expression val = ConvertToExpression(theOperator.Operand);
						if ( val == null )
						{
							return null;
						}
						return new Condition().IsNull(val);
					}
					case UnaryOperatorType.Minus:
					{
						Expression val = ConvertToExpression(theOperator.Operand);
						if ( val == null )
						{
							_stack.Push(null);
							return null;
						}
						val = Expression.Negate(val);
						_stack.Push(val);
						break;
					}
					case UnaryOperatorType.Not:
					{
						Condition condition = ConvertNode(theOperator.Operand);
						if ( condition == null )
						{
							return null;
						}
						if ( !condition.HasExpression )
						{
							return condition;
						}
						return condition.Negate();
					}
					case UnaryOperatorType.Plus:
					{
						Expression val = ConvertToExpression(theOperator.Operand);
						if ( val == null )
						{
							_stack.Push(null);
							return null;
						}
						// Unary plus is accepted only on numeric expressions and then pushes the
						// operand unchanged.
						if ( !val.TypeIsNumeric )
						{
							throw new InvalidOperationException(string.Format((string)(Translate)"inconv_InvalidArgument", val.PropType));
						}
						_stack.Push(val);
						break;
					}
					default:
						throw new NotSupportedException(string.Format((string)(Translate)"inconv_OperatorIsNotSupported", theOperator.OperatorType));
				}
				return null;
			}

			/// <summary>
			/// Converts both sides first; comparisons and Like then build a Condition, while
			/// arithmetic and XOR push a combined Expression through the Expression operators. When
			/// either side is unresolved, comparisons shrink to an empty Condition and arithmetic
			/// pushes null, so the missing marker reaches the enclosing comparison: [Missing] + 1
			/// &gt; 5 becomes an empty Condition.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Condition ConvertNode(BinaryOperator theOperator)
			{
				Expression expression = ConvertToExpression(theOperator.LeftOperand);
				Expression exp = ConvertToExpression(theOperator.RightOperand);
				if ( expression == null || exp == null )
				{
					switch ( theOperator.OperatorType )
					{
						case BinaryOperatorType.Equal:
						case BinaryOperatorType.NotEqual:
						case BinaryOperatorType.Greater:
						case BinaryOperatorType.Less:
						case BinaryOperatorType.GreaterOrEqual:
						case BinaryOperatorType.LessOrEqual:
						case BinaryOperatorType.Like:
							return new Condition();
						case BinaryOperatorType.BitwiseXor:
						case BinaryOperatorType.Divide:
						case BinaryOperatorType.Minus:
						case BinaryOperatorType.Multiply:
						case BinaryOperatorType.Plus:
							_stack.Push(null);
							break;
						default:
							throw new NotSupportedException(string.Format((string)(Translate)"inconv_VariantIsNotSupported", theOperator.OperatorType));
					}
					return null;
				}
				switch ( theOperator.OperatorType )
				{
					case BinaryOperatorType.BitwiseXor:
						_stack.Push(expression ^ exp);
						break;
					case BinaryOperatorType.Divide:
						_stack.Push(expression / exp);
						break;
					case BinaryOperatorType.Equal:
						var con1= new Condition();
						con1.EqualTo(expression, exp);
						return con1;
					case BinaryOperatorType.Greater:
						var con2= new Condition();
						con2.GreaterThan(expression, exp);
						return con2;
					case BinaryOperatorType.GreaterOrEqual:
						var con3= new Condition();
						con3.GreaterThanOrEqualTo(expression, exp);
						return con3;
					case BinaryOperatorType.Less:
						var con4= new Condition();
						con4.LessThan(expression, exp);
						return con4;
					case BinaryOperatorType.LessOrEqual:
						var con5= new Condition();
						con5.LessThanOrEqualTo(expression, exp);
						return con5;
					case BinaryOperatorType.Like:
						var con6= new Condition();
						con6.Like(expression, exp);
						return con6;
					case BinaryOperatorType.Minus:
						_stack.Push(expression - exp);
						break;
					case BinaryOperatorType.Multiply:
						_stack.Push(expression * exp);
						break;
					case BinaryOperatorType.NotEqual:
						var con7= new Condition();
						con7.NotEqualTo(expression, exp);
						return con7;
					case BinaryOperatorType.Plus:
						_stack.Push(expression + exp);
						break;
					default:
						throw new NotSupportedException(string.Format((string)(Translate)"inconv_VariantIsNotSupported", theOperator.OperatorType));
				}
				return null;
			}

			/// <summary>
			/// Converts all three expressions before checking any of them, which keeps the stack
			/// balanced; if any is missing, the result is an empty Condition instead of a range
			/// test.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Condition ConvertNode(BetweenOperator theOperator)
			{
				Expression testExpr = ConvertToExpression(theOperator.TestExpression);
				Expression beginExpr = ConvertToExpression(theOperator.BeginExpression);
				Expression endExpr = ConvertToExpression(theOperator.EndExpression);
				Condition cond = new Condition();
				if ( testExpr == null || beginExpr == null || endExpr == null )
				{
					return cond;
				}
				return cond.Between(testExpr, beginExpr, endExpr);
			}
		}
	}
}
