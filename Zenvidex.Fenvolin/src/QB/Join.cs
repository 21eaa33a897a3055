/*
 * Models a join between two joinable items, each either a table source or another join, so nested
 * joins form a binary tree whose leaves are the table sources of one owning query. The constructor
 * checks the tree before it stores anything: both sides have the same owner, the sources are
 * registered in the owner's From list, no source is shared between the sides, and every column in
 * the condition is bound to a leaf of the tree. The leaves are gathered lazily into a cached list,
 * and the containment checks use that list. Text rendering, visitor traversal, path lookup,
 * cloning into another query and XML save/restore all recurse down the same tree. Cloning and
 * restoring both go through the constructor, so their results are checked again.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Text;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	/// <summary>
	/// 表示一个Join操作.
	/// </summary>
	public class Join : System.MarshalByRefObject, IJoinable, IOwned<SelectQueryBase>, IXmlAware
	{
		private readonly IJoinable _first;
		private readonly IJoinable _second;
		private JoinType _joinType;
		private readonly Condition _condition;
		/// <summary>
		/// Leaf sources in left-to-right order, filled on the first read of Sources and kept
		/// afterwards; both sides are readonly, so the list stays valid for the life of the join.
		/// </summary>
		private List<SourceBase> _sources;
		/// <summary>
		/// Taken from the left side's owner; the constructor requires the right side to have the
		/// same owner.
		/// </summary>
		private readonly SelectQueryBase _query;


		/// <summary>
		/// 创建一个新的<c>Join</c>实例.
		/// </summary>
		/// <param name="firstJoinSource">Join操作左侧的<c>IJoinable</c>源.</param>
		/// <param name="secondJoinSource">Join操作右侧的<c>IJoinable</c>源.</param>
		/// <param name="joinType">Join类型.</param>
		/// <param name="condition">联结条件.</param>
		/// <exception cref="ArgumentNullException">当<paramref name="condition" />为null时.</exception>
		/// <exception cref="ArgumentException">当<paramref name="firstJoinSource" />与<paramref name="secondJoinSource" />相同时.</exception>
		/// <exception cref="InvalidOperationException">当<paramref name="firstJoinSource" />不属于任何<c>QueryCommand</c>时.</exception>
		/// <exception cref="InvalidOperationException">当<paramref name="firstJoinSource" />与<paramref name="secondJoinSource" />不属于同一个<c>QueryCommand</c>时.</exception>
		/// <exception cref="InvalidOperationException">当<paramref name="firstJoinSource" />或<paramref name="secondJoinSource" />不是<c>SourceBase</c>类型，并且不属于指定的<c>SelectQueryBase</c>时.</exception>
		/// <exception cref="ArgumentException">当<paramref name="firstJoinSource" />是一个<c>SourceBase</c>并且已经包含在<paramref name="secondJoinSource" />之中，或者反过来，<paramref name="secondJoinSource" />是一个<c>SourceBase</c>并且已经包含在<paramref name="firstJoinSource" />中时.</exception>
		/// <exception cref="ArgumentException">当<paramref name="condition" />中的某个<c>SourceColumn</c>不存在于联结的源中时.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Join(IJoinable firstJoinSource, IJoinable secondJoinSource, JoinType joinType, Condition condition)
		{
			// Checked before anything else, so a null condition is reported even when the sources
			// are also invalid.
			if (condition == null)
				throw new System.ArgumentNullException("Condition");
			
			// The owner comes from the left side, and a left side that belongs to no query is
			// rejected at once.
			_query = firstJoinSource.Owner;
			if (_query == null)
				throw new System.InvalidOperationException((string)(Translate)"joinSource1不属于任何QueryCommand");
			// Reference comparison: joining an item with itself is refused, but two different
			// items over the same table pass here and are left to the overlap checks below.
			if (firstJoinSource == secondJoinSource)
				throw new System.ArgumentException((string)(Translate)"两个联结源重复");
			if (firstJoinSource.Owner != secondJoinSource.Owner)
				throw new System.InvalidOperationException(string.Format((string)(Translate)"两个联结源属于不同的QueryCommand", "joinSource1", "joinSource2"));
			// Only table sources are checked against the From list; a nested join was already
			// checked when it was built.
			if (firstJoinSource is SourceBase && !_query.From.Contains((SourceBase)firstJoinSource))
				throw new System.InvalidOperationException(string.Format((string)(Translate)("联结源" + "不属于它的SelectQueryBase"), "joinSource1"));
			if ((secondJoinSource is SourceBase) && (!_query.From.Contains((SourceBase)secondJoinSource)))
				throw new System.InvalidOperationException(string.Format((string)(Translate)("联结源" + "不属于它的SelectQueryBase"), "joinSource2"));

			Join j1 = firstJoinSource as Join;
			Join j2 = secondJoinSource as Join;

			// The overlap check depends on the case: two joins must share no leaf source, and a
			// join paired with a single source must not already contain that source. Example: (A
			// join B) with B is refused, and (A join B) with C passes.
			if (j1 != null && j2 != null)
			{
				if (j1.HasCommonTablesWith(j2))
					throw new System.InvalidOperationException(string.Format((string)(Translate)("联结源" + "存在同名表或视图"), "joinSource1", "joinSource2"));
			}
			else if (j1 != null)
			{
				if (j1.Sources.Contains((SourceBase)secondJoinSource))
					throw new System.ArgumentException(string.Format((string)(Translate)("联结源" + "已经包含"), "joinSource1"), "joinSource1");
			}
			else if (j2 != null)
			{
				if (j2.Sources.Contains((SourceBase)firstJoinSource))
					throw new System.ArgumentException(string.Format((string)(Translate)("联结源" + "已经包含"), "joinSource2"), "joinSource2");
			}
			// Both sides are assigned before the column check, because that loop reads Sources,
			// which builds its cache from these fields.
			_first = firstJoinSource;
			_second = secondJoinSource;

			_joinType = joinType;

			// Each column named in the condition must belong to one of the leaf sources. With
			// leaves A, B and C, a condition on a column of D throws, and at that point the
			// condition has not yet been attached.
			foreach (SourceColumn column in condition.SourceColumns)
			{
				bool found = false;
				foreach (SourceBase source in this.Sources)
				{
					if (column.Owner == source)
					{
						found = true;
						break;
					}
				}
				if (!found)
					throw new System.ArgumentException(string.Format(
						(string)(Translate)"绑定到{0}的{1}列不在{2}中", 
						"Condition", "joinSource1", "joinSource2"), "Condition");
			}

			// The condition is linked back to this join only after all checks pass, so a rejected
			// construction leaves the condition unbound.
			_condition = condition;
			_condition.OwnerJoin = this;
		}

		/// <summary>
		/// 检测当前联结实例与指定的联结实例是否存在相同的源.
		/// </summary>
		/// <param name="join">指定的联结实例.</param>
		/// <returns>有则返回<c>true</c>，否则为<c>false</c>.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool HasCommonTablesWith(Join join)
		{
			// Compares the leaf lists of the two joins; the first shared source gives true, and
			// two joins with no leaves in common give false.
			ICollection<SourceBase> sources = join.Sources;
			foreach (SourceBase source in Sources)
			{
				if (sources.Contains(source))
					return true;
			}
			return false;
		}

		/// <summary>
		/// 检测当前联结实例是否包含指定的源.
		/// </summary>
		/// <param name="source">指定的源.</param>
		/// <returns>有则返回<c>true</c>，否则为<c>false</c>.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool Contains(SourceBase source)
		{
			return Sources.Contains(source);
		}

		/// <summary>
		/// 检测当前联结实例的条件是否包含指定的列.
		/// </summary>
		/// <param name="column">指定的列.</param>
		/// <returns>有则返回<c>true</c>，否则为<c>false</c>.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool Contains(SourceColumn column)
		{
			// Searches this join's own condition, then the conditions of the nested joins on
			// either side; it looks only at conditions, not at which source owns the column.
			if (_condition.Contains(column))
				return true;
			Join j1 = _first as Join;
			Join j2 = _second as Join;
			
			if (j1 != null)
			{
				if (j1.Contains(column))
					return true;
			}

			if (j2 != null)
			{
				if (j2.Contains(column))
					return true;
			}
			return false;
		}

		/// <summary>
		/// 检测当前联结实例是否包含指定的参数.
		/// </summary>
		/// <param name="parameter">指定的参数.</param>
		/// <returns>有则返回<c>true</c>，否则为<c>false</c>.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool Contains(QueryParameter parameter)
		{
			// Same search as the column case, but over the parameters used in each condition of
			// the tree.
			if(_condition.Parameters.Contains(parameter))
				return true;
			Join j1 = _first as Join;
			Join j2 = _second as Join;

			if (j1 != null)
			{
				if (j1.Contains(parameter))
					return true;
			}

			if (j2 != null)
			{
				if (j2.Contains(parameter))
					return true;
			}
			return false;
		}

		/// <summary>
		/// 包含在此联结中的所有<c>IDataSource</c>实例集合.
		/// </summary>
		/// <value>包含在此联结中的所有<c>IDataSource</c>实例集合.</value>
		public IList<SourceBase> Sources
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Built once on first access; for (A join B) join C the list is A, B, C. A
				// read-only wrapper is returned so callers cannot change the cache.
				if (_sources == null)
				{
					_sources = new List<SourceBase>();
					BuildSourceList(_sources);
				}
				return _sources.AsReadOnly();
			}
		}

		/// <summary>
		/// Depth-first walk that adds each leaf source; any side that is not a source is cast to
		/// Join, so only sources and joins are expected as sides.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BuildSourceList(List<SourceBase> sources)
		{
			if (_first is SourceBase)
				sources.Add((SourceBase)_first);
			else
				((Join)_first).BuildSourceList(sources);
			if (_second is SourceBase)
				sources.Add((SourceBase)_second);
			else
				((Join)_second).BuildSourceList(sources);
		}

		/// <summary>
		/// Join操作左侧的<c>IJoinable</c>源.
		/// </summary>
		/// <value><c>IJoinable</c>源.</value>
		public IJoinable First
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _first;
			}
		}

		/// <summary>
		/// Join操作右侧的<c>IJoinable</c>源.
		/// </summary>
		/// <value><c>IJoinable</c>源.</value>
		public IJoinable Second
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _second;
			}
		}

		/// <summary>
		/// 返回拥有此Join的<c>SelectQueryBase</c>实例.
		/// </summary>
		/// <value>拥有此Join的<c>SelectQueryBase</c>实例.</value>
		public SelectQueryBase Owner
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _query;
			}
		}


		/// <summary>
		/// Renders the left side, a line break, the join keyword, the right side and then the ON
		/// clause, with nested joins rendered by this same method in place. For (A inner join B)
		/// left join C the text is A, a line break, INNER JOIN B ON c1, a line break, LEFT JOIN C
		/// ON c2.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string NestedToString(int nestingLevel)
		{
			Join j1 = _first as Join;
			Join j2 = _second as Join;
			StringBuilder buffer = new StringBuilder();
			buffer.Append(j1 == null
				? _first.ToString()
				: j1.NestedToString(nestingLevel + 1));
			buffer.AppendLine(" ");
			buffer.Append(JoinTypeToString(_joinType));
			buffer.Append(" ");
			buffer.Append(j2 == null
				? _second.ToString()
				: j2.NestedToString(nestingLevel + 1));
			buffer.Append(" ");
			buffer.Append("ON ");
			buffer.Append(_condition.ToString());
			return buffer.ToString();
		}

		/// <summary>
		/// 返回这个<c>Join</c>的字符串形式，例如T1 Inner JOIN T2 ON condition.
		/// </summary>
		/// <returns>这个<c>Join</c>的字符串形式</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return NestedToString(0);
		}

		/// <summary>
		/// 将<c>JoinType</c>转换为字符串.
		/// </summary>
		/// <param name="joinType">要转换的<c>JoinType</c>实例.</param>
		/// <returns>代表  <paramref name="joinType" /> 的字符串.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string JoinTypeToString(JoinType joinType)
		{
			// Maps each supported join type to its SQL keyword; any other value throws
			// NotSupportedException, which also stops ToString for a join of that type.
			switch (joinType)
			{
				case JoinType.Inner:
					return "INNER JOIN";
				case JoinType.FullOuter:
					return "FULL OUTER JOIN";
				case JoinType.Left:
					return "LEFT JOIN";
				case JoinType.Right:
					return "RIGHT JOIN";
				default:
					throw new System.NotSupportedException(string.Format((string)(Translate)"不支持该联结类型{0}", joinType));
			}
		}

		/// <summary>
		/// 联结类型，请参见<see cref="JoinType" />获取更多.
		/// </summary>
		public JoinType JoinType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _joinType;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set 
			{ 
				_joinType = value; 
			}
		}

		/// <summary>
		/// 返回此Join所使用的<c>Condition</c>实例.
		/// </summary>
		/// <value>用于产生<c>ON</c>子句的<c>Condition</c>实例.</value>
		public Condition Condition
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _condition;
			}
		}

		/// <summary>
		/// 通过实现Accept方法接受<c>Visitor</c>对此类进行分析、编辑或处理.
		/// </summary>
		/// <param name="visitor">用于访问或者处理该查询对象的<c>Visitor</c>实例.</param>
		/// <seealso cref="Visitor" />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void Accept(Visitor visitor)
		{
			// Pre-order walk: this join first, then the left subtree, then the right subtree, and
			// last this join's condition. Sides that are table sources are not visited here.
			visitor.Visit(this);
			if (_first is Join)
				((Join)_first).Accept(visitor);
			if (_second is Join)
				((Join)_second).Accept(visitor);
			_condition.Accept(visitor);
		}

		/// <summary>
		/// 创建一个新的Inner Join.
		/// </summary>
		/// <param name="j">要和当前联结实例相联结的<c>IJoinable</c>实例.</param>
		/// <param name="condition">联结条件.</param>
		/// <returns>创建的联结实例.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Join InnerJoin(IJoinable j, Condition condition)
		{
			// This join becomes the left side, so every constructor check applies with this join
			// as the first source; the same holds for the three methods below.
			return new Join(this, j, JoinType.Inner, condition);
		}

		/// <summary>
		/// 创建一个新的Left Join.
		/// </summary>
		/// <param name="j">要和当前联结实例相联结的<c>IJoinable</c>实例.</param>
		/// <param name="condition">联结条件.</param>
		/// <returns>创建的联结实例.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Join LeftJoin(IJoinable j, Condition condition)
		{
			return new Join(this, j, JoinType.Left, condition);
		}

		/// <summary>
		/// 创建一个新的Right Join.
		/// </summary>
		/// <param name="j">要和当前联结实例相联结的<c>IJoinable</c>实例.</param>
		/// <param name="condition">联结条件.</param>
		/// <returns>创建的联结实例.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Join RightJoin(IJoinable j, Condition condition)
		{
			return new Join(this, j, JoinType.Right, condition);
		}

		/// <summary>
		/// 创建一个新的Full Outer Join.
		/// </summary>
		/// <param name="j">要和当前联结实例相联结的<c>IJoinable</c>实例.</param>
		/// <param name="condition">联结条件.</param>
		/// <returns>创建的联结实例.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Join FullOuterJoin(IJoinable j, Condition condition)
		{
			return new Join(this, j, JoinType.FullOuter, condition);
		}

		/// <summary>
		/// 创建一个新的Inner Join, 此方法通过<see cref="Zenvidex.Fenvolin.QB.JoinCondition" />构造联结条件, 使用方法请参照<see cref="Zenvidex.Fenvolin.QB.JoinCondition" />.
		/// </summary>
		/// <param name="join">要和当前联结实例相联结的<c>IJoinable</c>实例.</param>
		/// <returns>返回JoinCondition类的新实例.</returns>
		/// <seealso cref="Zenvidex.Fenvolin.QB.JoinCondition" />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JoinCondition InnerJoin(IJoinable join)
		{
			// Returns a builder that holds both sides and the join type; the condition is supplied
			// through that builder.
			return new JoinCondition(this, join, JoinType.Inner);
		}

		/// <summary>
		/// 创建一个新的Left Join, 此方法通过<see cref="Zenvidex.Fenvolin.QB.JoinCondition" />构造联结条件, 使用方法请参照<see cref="Zenvidex.Fenvolin.QB.JoinCondition" />.
		/// </summary>
		/// <param name="join">要和当前联结实例相联结的<c>IJoinable</c>实例.</param>
		/// <returns>返回JoinCondition类的新实例.</returns>
		/// <seealso cref="Zenvidex.Fenvolin.QB.JoinCondition" />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JoinCondition LeftJoin(IJoinable join)
		{
			return new JoinCondition(this, join, JoinType.Left);
		}

		/// <summary>
		/// 创建一个新的Right Join, 此方法通过<see cref="Zenvidex.Fenvolin.QB.JoinCondition" />构造联结条件, 使用方法请参照<see cref="Zenvidex.Fenvolin.QB.JoinCondition" />.
		/// </summary>
		/// <param name="join">要和当前联结实例相联结的<c>IJoinable</c>实例.</param>
		/// <returns>返回JoinCondition类的新实例.</returns>
		/// <seealso cref="Zenvidex.Fenvolin.QB.JoinCondition" />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JoinCondition RightJoin(IJoinable join)
		{
			return new JoinCondition(this, join, JoinType.Right);
		}

		/// <summary>
		/// 创建一个新的Full Outer Join, 此方法通过<see cref="Zenvidex.Fenvolin.QB.JoinCondition" />构造联结条件, 使用方法请参照<see cref="Zenvidex.Fenvolin.QB.JoinCondition" />.
		/// </summary>
		/// <param name="join">要和当前联结实例相联结的<c>IJoinable</c>实例.</param>
		/// <returns>返回JoinCondition类的新实例.</returns>
		/// <seealso cref="Zenvidex.Fenvolin.QB.JoinCondition" />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JoinCondition FullOuterJoin(IJoinable join)
		{
			return new JoinCondition(this, join, JoinType.FullOuter);
		}

		/// <summary>
		/// Returns the route from this join down to the first item, searching left first, that
		/// matches the predicate. The route is a stack of Left/Right steps with the first step on
		/// top. An empty stack means this join itself matches, and null means nothing matches.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal Stack<JoinType> GetPath(System.Predicate<IJoinable> predicate)
		{
			if (predicate(this))
				return new Stack<JoinType>();
			Stack<JoinType> path = new Stack<JoinType>();
			path = GetPathHelper(predicate,path);
			// Copying a stack reverses it. The helper leaves the deepest step on top; the copy
			// puts the first step from the root on top, which is the order GetByPath pops.
			// Example: a match at Second.First gives a helper stack of Left over Right, and the
			// result is Right over Left.
			return path != null ? new Stack<JoinType>(path) : null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal IJoinable GetByPath(Stack<JoinType> path)
		{
			// Replays a path from GetPath and empties it as it goes: a Left step moves to First
			// and any other value moves to Second. Each step before the last must land on a join,
			// or the cast throws. An empty path returns this join.
			IJoinable joinable = this;
			while (path.Count > 0)
			{
				JoinType joinType = path.Pop();
				Join join = (Join)joinable;
				joinable = joinType == JoinType.Left ? join._first : join._second;
			}
			return joinable;
		}

		/// <summary>
		/// Backtracking search over one shared stack. It pushes Left, tests the left side and
		/// searches it if it is a join, then replaces Left with Right and does the same on the
		/// right side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Stack<JoinType> GetPathHelper(Predicate<IJoinable> predicate, Stack<JoinType> path)
		{
			Join left = _first as Join;
			Join right = _second as Join;
			path.Push(JoinType.Left);
			if (predicate(_first))
				return path;
			if (left != null)
			{
				Stack<JoinType> found = left.GetPathHelper(predicate, path);
				if (found != null)
					return found;
			}
			// Undoes the Left step before trying the right side, so a failed branch leaves no step
			// behind.
			path.Pop();
			path.Push(JoinType.Right);
			if (predicate(_second))
				return path;
			if (right != null)
			{
				Stack<JoinType> found = right.GetPathHelper(predicate, path);
				if (found != null)
					return found;
			}
			// Removes the Right step so the caller sees the stack as it was when this call began.
			path.Pop();
			return null;
		}

		/// <summary>
		/// 调用时的行为类似于复制构造函数，用于创建<c>Join</c>的新实例.
		/// </summary>
		/// <param name="query">该<c>Query</c>用于拥有返回的<c>Join</c>.</param>
		/// <returns>一个属于<paramref name="query" />并与这个<c>Join</c>等价的Join.</returns>
		/// <exception cref="ArgumentNullException">当<paramref name="query" />为<see langword="null" />.</exception>
		/// <exception cref="ArgumentException">当<paramref name="query" />不属于与这个<c>Join</c>相同的<c>QueryCommand</c>.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal Join Clone(SelectQueryBase query)
		{
			// The condition is cloned first; the clone goes into the new join, which links it back
			// to that join.
			Condition cond = _condition.Clone(query);
			SourceBase textSourceFirst = _first as SourceBase;
			SourceBase textSourceSecond = _second as SourceBase;
			// Table sources are looked up by name in the target query's From list, so the target
			// must already hold sources with the same names; nested joins are cloned recursively.
			// The new join is checked by the constructor like any other.
			IJoinable source1 = textSourceFirst != null ? query.From[textSourceFirst.SourceName] : ((Join) _first).Clone(query);
			IJoinable source2 = textSourceSecond != null ? query.From[textSourceSecond.SourceName] : ((Join)_second).Clone(query);
			return new Join(source1, source2, _joinType, cond);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IXmlAware.ToXml(XmlInfo info)
		{
			// The join type is written by its enum name, and the condition and both sides are
			// written as nested values; FromXml reads them back under the same keys.
			info.AddString(_joinType.ToString(), "JoinType");
			info.AddValue(_condition, "Condition");
			info.AddValue(_first, "First");
			info.AddValue(_second, "Second");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FromXml(XmlInfo info)
		{
			// Both sides and the condition are rebuilt first and then passed through the
			// constructor, so a restored join gets the same checks and its condition is linked
			// back to it.
			IJoinable joinSource1 = (IJoinable)info.GetValue("First");
			IJoinable joinSource2 = (IJoinable)info.GetValue("Second");
			JoinType joinType = (JoinType)info.GetEnum("JoinType",typeof(JoinType));
			Condition condition= (Condition)info.GetValue("Condition");
			return new Join(joinSource1, joinSource2, joinType, condition);
		}
	}
}
