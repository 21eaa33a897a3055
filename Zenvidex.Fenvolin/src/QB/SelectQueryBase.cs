/*
 * Holds one SELECT statement and checks every change made to it: output columns, FROM sources,
 * WHERE and HAVING conditions, an optional TOP expression, and joins and GROUP BY items, which are
 * created only on first access. Initialize wires the collections and conditions so that each
 * change, or each filter being added, runs the Validate* checks and then SetModified. Those checks
 * make sure that referenced source columns, subqueries and parameters belong to this query, to its
 * parent sources or to the main query's parameter list. ToString renders the clauses in SQL order,
 * and GetFromSb merges plain sources with joins. CloneHelper and ToXml/FromXml copy the same
 * state, and the cloning constructor leaves every field null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB {
	/// <summary>
	/// Базовый класс запроса.
	/// Содержит определение оператора SELECT.
	/// </summary>
	public abstract class SelectQueryBase : MarshalByRefObject, IUnitableEx, IUnitable {
		/// <summary>
		/// Written only through the explicit IUnitableEx.UnionInfo setter; RootUnionInternal, and
		/// through it OrderBy and IsSortable, read it.
		/// </summary>
		private UnionInfo _unionInfo;
		QueryColumnCollection _queryColumns;
		bool _distinct;
		SourceCollection _sources;
		/// <summary>
		/// Stays null until the Joins getter or FromXml creates it, so every reader checks for null
		/// first.
		/// </summary>
		JoinCollection _joins;
		Condition _where;
		/// <summary>
		/// Created lazily by the GroupBy getter or by FromXml, and null until then.
		/// </summary>
		GroupByCollection _groupByExpressions;
		Condition _having;
		/// <summary>
		/// A null value means there is no TOP clause; _topPercent is only rendered together with a
		/// non-null expression.
		/// </summary>
		Expression _topExpression;
		bool _topPercent;
		/// <summary>
		/// Помечает текущий запрос как модифицированный.
		/// </summary>
		protected internal abstract void SetModified();
		/// <summary>
		/// Содержит ссылку на экземпляр класса <see cref="SelectQueryUnion"/>, который содержит данный объект.
		/// </summary>
		public abstract SelectQueryUnion Owner { get; }
		/// <summary>
		/// Создает экземпляр класса <see cref="SelectQueryBase"/>
		/// </summary>
		internal SelectQueryBase() {
			// The fields are only usable after this call; the cloning constructor skips it, and
			// CloneHelper then calls it itself.
			Initialize();
		}
		private void Initialize() {
			_sources = new SourceCollection(this);
			_sources.CollectionChanged += Sources_CollectionChanged;

			_queryColumns = new QueryColumnCollection(this);
			_queryColumns.CollectionChanged += QueryColumns_CollectionChanged;

			// The condition is given this query as its owner, and its AddingConditions event is
			// routed to the validation handler below.
			_where = new Condition { OwnerQuery = this };
			_where.AddingConditions += Where_AddingConditions;

			_having = new Condition { OwnerQuery = this };
			_having.AddingConditions += Having_AddingConditions;
		}
		/// <summary>
		/// Runs the same checks as the WHERE handler, and SetModified is reached only after all
		/// three checks return without throwing.
		/// </summary>
		void Having_AddingConditions(object sender, Condition.FilterEventArgs e) {
			//оператор после фильтра можно добавлять только колонки и подзапросы из текущего запроса
			ValidateSourceColumns(e.NewColumns);
			ValidateSubQueries(e.NewSubQueries);
			ValidateParameters(e.NewParameters);
			SetModified();
		}

		void Where_AddingConditions(object sender, Condition.FilterEventArgs e) {
			//оператор после фильтра можно добавлять только колонки и подзапросы из текущего запроса
			ValidateSourceColumns(e.NewColumns);
			ValidateSubQueries(e.NewSubQueries);
			ValidateParameters(e.NewParameters);
			SetModified();
		}
		void QueryColumns_CollectionChanged(object sender, CollectionChangeEventArgs<QueryColumn> e) {
			SetModified();
		}
		void Sources_CollectionChanged(object sender, CollectionChangeEventArgs<SourceBase> e) {
			SetModified();
		}

		void Joins_CollectionChanged(object sender, CollectionChangeEventArgs<Join> e) {
			SetModified();
		}

		void GroupByExpressions_CollectionChanged(object sender, CollectionChangeEventArgs<Expression> e) {
			SetModified();
		}
		/// <summary>
		/// возвращает список подзапросов
		/// </summary>
		public List<ExpressionQuery> GetExprSubQueries() {
			List<ExpressionQuery> list = new List<ExpressionQuery>();
			// Accept visits this query first, so the callback skips this and leaves only nested
			// subqueries in the list.
			ExpressionQueryVisitor visitor = new ExpressionQueryVisitor((query) => { if (query != this) list.Add(query); });
			Accept(visitor);
			return list;
		}
		/// <summary>
		/// определяет есть ли подзапросы
		/// </summary>
		public bool HasSubQueries {
			get {
				// A query has subqueries either through expressions, found by the visitor walk, or
				// through a union used as a FROM source, which the walk does not collect.
				if (this.GetExprSubQueries().Count > 0)
					return true;

				foreach (SourceBase source in _sources) {
					if (source is UnionSource)
						return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Создает подзапрос.
		/// </summary>
		/// <returns>Экземпляр класса <see cref="ExpressionQueryUnion"/>, который представляет подзапрос</returns>
		public ExpressionQueryUnion CreateSubQueryUnion() {
			return new ExpressionQueryUnion(this);
		}

		/// <summary>
		/// Создает подзапрос.
		/// </summary>
		/// <returns>Экземпляр класса <see cref="ExpressionQuery"/>, который представляет подзапрос</returns>
		public ExpressionQuery CreateSubQuery() {
			// The new select is wrapped in a union owned by this query and added to it before it
			// is returned, so the caller gets a subquery that is already registered.
			ExpressionQueryUnion sqUnion = new ExpressionQueryUnion(this);
			ExpressionQuery sq = sqUnion.CreateSelectQuery();
			sqUnion.Add(sq);
			return sq;
		}
		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			StringBuilder op = new StringBuilder();
			op.Append("SELECT");
			if (_distinct)
				op.Append(" DISTINCT");
			if (_topExpression != null)
				op.AppendFormat(" TOP {0} {1}", _topExpression, _topPercent ? "PERCENT" : string.Empty);

			Tools.AppendClause(sb, op.ToString(), _queryColumns);

			// The FROM clause is written only when there is at least one source; an empty query
			// renders just the SELECT list.
			if (_sources.Count > 0) {
				StringBuilder sb1 = GetFromSb();
				sb.AppendLine();
				sb.AppendLine("FROM");
				sb.Append(Tools.IndentString(sb1.ToString()));
			}
			if (_where.HasExpression) {
				sb.AppendLine().AppendLine("WHERE");
				sb.Append(Tools.IndentString(_where.ToString()));
			}
			// GROUP BY is skipped both when the collection was never created and when it is empty.
			if (_groupByExpressions != null && _groupByExpressions.Count > 0) {
				sb.AppendLine();
				Tools.AppendClause(sb, "GROUP BY", _groupByExpressions);
			}

			if (_having.HasExpression) {
				sb.AppendLine().AppendLine("HAVING");
				sb.Append(Tools.IndentString(_having.ToString()));
			}
			return sb.ToString();
		}
		/// <summary>
		/// Sources used by joins are indexed by SourceName and left out of the plain list, then the
		/// rendered joins are appended after it. Example: sources A, B, C and one join of A with B
		/// give "C," followed by the join text. Dictionary.Add throws if two joins carry a source
		/// with the same name.
		/// </summary>
		private StringBuilder GetFromSb() {
			Dictionary<string, SourceBase> tmpFrom = new Dictionary<string, SourceBase>();
			StringBuilder sbJ = new StringBuilder();
			StringBuilder sbF = new StringBuilder();
			if (_joins != null) {
				foreach (Join jn in _joins) {
					foreach (SourceBase s in jn.Sources) {
						tmpFrom.Add(s.SourceName, s);
					}
					if (sbJ.Length > 0)
						sbJ.AppendLine(",");
					sbJ.Append(jn);
				}
			}
			foreach (SourceBase s in _sources) {
				if (!tmpFrom.ContainsKey(s.SourceName)) {
					if (sbF.Length > 0)
						sbF.AppendLine(",");
					sbF.Append(s);
				}
			}
			if (_joins != null && sbJ.Length > 0) {
				if (sbF.Length > 0)
					sbF.AppendLine(",");
				sbF.Append(sbJ);
			}
			return sbF;
		}
		/// <summary>
		/// Возвращает коллекцию объектов <see cref="QueryColumn"/> представляющих выводимые колонки запроса. 
		/// </summary>
		public QueryColumnCollection Columns {
			get {
				return _queryColumns;
			}
		}
		/// <summary>
		/// Определяет исключать ли из запроса повторяющиеся строки. (SQL DISTINCT)
		/// </summary>
		public bool Distinct {
			get { return _distinct; }
			set {
				_distinct = value;
				SetModified();
			}
		}
		/// <summary>
		/// Определяет тип ограничения выводимых рядов запроса.
		/// </summary>
		public Expression Top {
			get { return _topExpression; }
		}
		/// <summary>
		/// Определяет тип ограничения выводимых рядов запроса.
		/// </summary>
		public bool TopPercent {
			get { return _topPercent; }
		}
		/// <summary>
		/// Устанавливает ограничения выводимых рядов запроса. 
		/// </summary>
		/// <param name="topExpression">Выражение, определящие ограничения выводимых рядов запроса.</param>
		/// <param name="topType">Тип ограничений выводимых рядов запроса(<see cref="TopType"/>).</param>
		public void SetTop(Expression topExpression, TopType topType) {
			// A null expression clears both the limit and the percent flag.
			if (topExpression == null) {
				_topExpression = null;
				_topPercent = false;
				SetModified();
				return;
			}
			// Both checks run before any field is assigned, so a rejected expression leaves the
			// previous TOP setting unchanged.
			if (topExpression.IsAggregate)
				throw new InvalidOperationException((string)(Translate)"Ограничительные выражения не могут быть агрегатными.");

			if (topExpression.SubQueries.Count > 0)
				throw new InvalidOperationException((string)(Translate)"Ограничительные выражения не могут содержать подзапросы.");

			_topExpression = topExpression;
			_topPercent = topType == TopType.Percent;
			SetModified();
		}
		/// <summary>
		/// Определяет группировку выбираемых рядов запроса.
		/// </summary>
		public GroupByCollection GroupBy {
			get {
				if (_groupByExpressions == null) {
					_groupByExpressions = new GroupByCollection(this);
					_groupByExpressions.CollectionChanged += GroupByExpressions_CollectionChanged;
				}
				return _groupByExpressions;
			}
		}

		/// <summary>
		/// Возвращает объект содержащий правило отбора выбираемых запросом рядов.(Условие, стоящее после ключевого слова WHERE).
		/// </summary>
		public Condition Where {
			get { return _where; }
		}

		/// <summary>
		/// Возвращает объект содержащий правило отбора рядов запроса, полученных после группировки.
		/// </summary>
		public Condition Having {
			get { return _having; }
		}

		/// <summary>
		/// Возвращает коллекцию объектов <see cref="Join"/> определяющих. 
		/// </summary>
		public JoinCollection Joins {
			get {
				if (_joins == null) {
					_joins = new JoinCollection(this);
					_joins.CollectionChanged += Joins_CollectionChanged;
				}
				return _joins;
			}
		}
		/// <summary>
		/// возвращает коллекцию инструкций сортировки
		/// </summary>
		public virtual OrderByCollection OrderBy {
			get {
				// Sorting belongs to the root union, and only its first query exposes it; any
				// other query in the union, or a union used as a FROM source, gets an exception.
				ISortableEx sq = RootUnionInternal as ISortableEx;
				if (sq == null)
					throw new InvalidOperationException((string)(Translate)"Сортировка не поддерживается");
				if (sq.FirstQuery != this)
					throw new InvalidOperationException(
						(string)(Translate)"Сортировка не возможна, объединенный запрос является источником в инструкции FROM");
				return sq.OrderBy;
			}

		}
		/// <summary>
		/// возвращает true = сортировка поддерживается
		/// </summary>
		public virtual bool IsSortable {
			get {
				// Performs the same test as OrderBy without throwing; AcceptIntoInternals uses it
				// before reading OrderBy.
				ISortableEx sq = RootUnionInternal as ISortableEx;
				return sq != null && sq.FirstQuery == this;
			}
		}
		/// <summary>
		/// Возвращает коллекцию объектов <see cref="QueryParameter"/> представляющих параметры, используемые в запросе.
		/// </summary>
		public ParameterCollection Parameters {
			get {
				// Every query in the tree shares the parameter collection of the owner's main
				// query.
				return this.Owner.MainQuery.Parameters;
			}
		}
		/// <summary>
		/// определяет не содержит ли формируемый запрос еще не определённые операторы.
		/// </summary>
		public bool IsEmpty {
			get { return this.Columns.Count == 0; }
		}

		internal virtual Dictionary<string, SourceBase> ParentSources {
			// A new dictionary is returned on each call because AllSources adds to it; derived
			// classes may pre-fill it with outer sources.
			get { return new Dictionary<string, SourceBase>(); }
		}
		internal Dictionary<string, SourceBase> AllSources {
			get {
				Dictionary<string, SourceBase> list = ParentSources;
				// An own source replaces a parent source of the same name, as the nearer one.
				foreach (SourceBase source in _sources)
					list[source.SourceName] = source;
				return list;
			}
		}
		internal static Dictionary<string, SourceBase> GetVisibleSources(SourceBase source, bool includeSeeingSources) {
			Dictionary<string, SourceBase> visible;
			SelectQueryBase owner = source.Owner;
			visible = owner.AllSources;
			if (!includeSeeingSources)
				return visible;

			// With includeSeeingSources set, sources inside this query's expression subqueries are
			// added too, so a new alias cannot clash with any of them.
			SourceVisitor vis = new SourceVisitor(src => visible.Add(src.SourceName, src));
			foreach (ExpressionQuery sq in owner.GetExprSubQueries())
				sq.Accept(vis);
			return visible;
		}

		/// <summary>
		/// Finds the first free alias of the form prefix plus number. Example: with prefix "t" and
		/// t1 and t2 visible, the result is t3. A new source whose current name is not visible gets
		/// null, meaning it keeps its name; when regenerating, the source's current name is skipped
		/// as well.
		/// </summary>
		private static string GenerateAliasHelper(SourceBase source, bool isNewSource) {
			bool force = isNewSource;
			if (source.AliasSetByUser)
				throw new InvalidOperationException((string)(Data.Translate)"Алиас не определен");

			Dictionary<string, SourceBase> visible = GetVisibleSources(source, force);

			// A null SourceName never returns early, so an alias is always generated for it.
			if (source.SourceName != null && !visible.ContainsKey(source.SourceName) && force)
				return null;

			int cnt = 1;
			string prev_alias = source.SourceName;
			// When regenerating, only the query's own and parent sources are visible, so the
			// current name is excluded explicitly to force a different alias.
			bool check_prev_alias = !force;
			var prefix = source.AliasPrefix;
			string alias = prefix + cnt;

			while (visible.ContainsKey(alias) || check_prev_alias && alias == prev_alias) {
				cnt++;
				alias = prefix + cnt;
			}
			return alias;
		}
		internal static string ReGenerateAlias(SourceBase source) {
			return GenerateAliasHelper(source, false);
		}
		internal static string GenerateAlias(SourceBase source) {
			return GenerateAliasHelper(source, true);
		}

		private static SqlQuery GetExecutableQuery(SelectQueryUnion SelectQueryUnion) {
			// Any union that is not a SqlQuery is cast to TempTable, so an owner of another type
			// fails with InvalidCastException.
			if (SelectQueryUnion is SqlQuery)
				return (SqlQuery)SelectQueryUnion;
			return ((TempTable)SelectQueryUnion).Owner;
		}

		/// <summary>
		/// Вызывается при добавлении источника. Если не вызывать унаследованный метод, то
		/// проверка на коллизии имен источников и колонок не будет выполняться.
		/// </summary>
		/// <param name="source">Новый источник, добавляемый в данный запрос</param>
		protected internal virtual void OnSourceValidate(SourceBase source) {
			// Without an alias the source name must be free of invalid characters; with an alias,
			// only the alias is checked.
			if (string.IsNullOrEmpty(source.Alias)) {
				if (Tools.ContainsInvalidCharacters(source.SourceName))
					throw new InvalidOperationException((string)(Translate)"Alias was not set.");
			} else if (Tools.ContainsInvalidCharacters(source.Alias))
				throw new InvalidOperationException((string)(Translate)"Alias contains invalid characters.");

			CteSource cteSource = source as CteSource;
			// Except inside a CTE definition, a CTE source must come from a CTE registered in the
			// With list of this query's own owner.
			if (cteSource != null && !(this is CteQueryDef))
				if (cteSource.Cte.Owner != Owner || !Owner.With.Contains(cteSource.Cte))
					throw new InvalidOperationException((string)(Translate)"CteSource is not registered in query it was taken from.");

			TempTableSource tempSource = source as TempTableSource;
			// Temporary table sources must come from the executable query's TempTables, unless
			// this query itself defines a temp table.
			if (tempSource != null) {
				SqlQuery ownerSqlQuery = GetExecutableQuery(tempSource.Owner.Owner);
				TempTable selfTempTable = Owner as TempTable;
				TempTable anotherTempTable = tempSource.TempTable;
				if (!ownerSqlQuery.TempTables.Contains(anotherTempTable) && selfTempTable == null)
					throw new InvalidOperationException((string)(Translate)"Source belongs to another query.");

				if (selfTempTable != null) {
					if (anotherTempTable == selfTempTable)
						throw new InvalidOperationException((string)(Translate)"Временная таблица не может ссылаться на себя");

					TempTableCollection collection = selfTempTable.Owner.TempTables;
					int selfIdx = collection.IndexOf(selfTempTable);
					// A temp table may only read tables declared before it. Example: with [T0, T1,
					// T2] and self T1, T0 (index 0) is accepted and T2 (index 2) is rejected. When
					// self is not in the collection, no ordering check is made.
					int anotherIdx = collection.IndexOf(anotherTempTable);
					if (selfIdx < 0)
						return;
					if (anotherIdx >= selfIdx)
						throw new InvalidOperationException((string)(Translate)"Невозможно добавить источник в запрос, потому что одна или более временных таблиц имеют ссылки на исходный запрос.");
					// Reached only when the other table is missing (index -1) while self is found,
					// because -1 is never at least a non-negative index.
					if (anotherIdx < 0)
						throw new InvalidOperationException((string)(Translate)"Невозможно добавить источник в запрос, нет таблицы.");
				}
			}
		}

		/// <summary>
		/// Вызывается при удалении источника. Если не вызывать унаследованный метод, то
		/// проверка на то, что источник не хранится в структуре FROM не будет производиться.
		/// </summary>
		/// <param name="value">Удаляемый источник.</param>
		protected internal virtual void OnSourceRemove(int index, SourceBase value) {
			// The visitor throws as soon as any expression in the query uses a column of the
			// removed source; the catch below turns this into an InvalidOperationException that
			// keeps the original as its inner exception.
			SourceColumnVisitor columnVisitor = new SourceColumnVisitor(column => {
				if (column.Owner == value)
					throw new ArgumentException();
			});

			try {
				AcceptIntoInternals(columnVisitor);
			} catch (Exception ex) {
				throw new InvalidOperationException((string)(Translate)"Невозможно удалить источник, потому что он содержится в команде.", ex);
			}

			// Removal is also refused while any join still contains the source.
			if (_joins != null) {
				foreach (Join join in _joins) {
					if (join.Contains(value))
						throw new InvalidOperationException((string)(Translate)"Невозможно удалить источник, потому что он содержится в объекте Join.");
				}
			}
		}

		/// <summary>
		/// Вызывается при очистке всей структуры FROM. При этом для каждого источника
		/// вызывается соответствующий метод OnSourceRemove.
		/// </summary>
		protected internal virtual void OnSourcesClear() {
			try {
				// The first source that cannot be removed stops the loop, and the error is wrapped
				// a second time with a clear-specific message.
				for (int idx = 0; idx < _sources.Count; idx++)
					OnSourceRemove(idx, _sources[idx]);
			} catch (Exception ex) {
				throw new InvalidOperationException((string)(Translate)"Невозможно очистить коллекцию источников", ex);
			}
		}

		///<summary>
		///Содержит коллекцию источников (SourceCollection).
		///</summary>
		public SourceCollection From {
			get { return _sources; }
		}
		public void OnGroupByItemValidate(Expression expression) {
			// A bare column only needs its source in FROM; any other expression must match an
			// output column's expression through the == operator and must not be an aggregate.
			if (expression.IsSingleSourceColumn) {
				SourceColumn column = expression.SourceColumns[0];
				if (!From.Contains(column.Owner))
					throw new InvalidOperationException((string)(Translate)"Невозможно добавить один из элементов GROUP BY, потому что он ссылается на источник, не содержащийся в структуре FROM.");
			} else {
				if (!Columns.Exists(qfld => expression == qfld.Expression))
					throw new InvalidOperationException((string)(Translate)"Выражение группировки не найдено в списке выбираемых колонок");
				if (expression.IsAggregate)
					throw new InvalidOperationException((string)(Translate)"Невозможно добавить выражение в GROUP BY, потому что оно является агрегатным.");
			}
		}

		protected internal virtual void OnQueryColumnValidate(QueryColumn column) {
			ValidateExpressionAdded(column.Expression);
		}

		/// <summary>
		/// Used for output columns and join conditions, so they follow the same membership rules as
		/// filters.
		/// </summary>
		internal void ValidateExpressionAdded(ExpressionBase expr) {
			ValidateSourceColumns(expr.SourceColumns);
			ValidateSubQueries(expr.SubQueries);
			ValidateParameters(expr.Parameters);
		}

		protected virtual void ValidateSubQueries(IList<ExpressionQuery> subQueries) {
			// A subquery that is already used somewhere in this query cannot be used again, and it
			// must have this query as its Parent, which means it was created here.
			List<ExpressionQuery> ownQueries = this.GetExprSubQueries();
			foreach (ExpressionQuery subQuery in subQueries) {
				if (ownQueries.Contains(subQuery))
					throw new InvalidOperationException((string)(Translate)"Выражение не может содержать ссылку на подзапрос, который был добавлен в список подзапросов.");
				if (subQuery.Parent != this)
					throw new InvalidOperationException((string)(Translate)"Выражение не может содержать ссылку на подзапрос, потому что он относится к другому запросу.");
			}
		}

		protected virtual void ValidateSourceColumns(IList<SourceColumn> columns) {
			if (columns == null || columns.Count == 0)
				return;
			foreach (SourceColumn column in columns) {
				SourceBase source = column.Owner;
				// Membership is checked by source name against own and parent sources, and then by
				// the column being present in that source's Columns. AllSources is rebuilt on each
				// iteration.
				if (!AllSources.ContainsKey(source.SourceName) || !source.Columns.Contains(column))
					throw new InvalidOperationException((string)(Translate)"Выражение не может содержать ссылку на колонку источника, не содержащегося в структуре FROM.");
			}
		}

		private void ValidateParameters(ICollection<QueryParameter> parameters) {
			if (parameters == null || parameters.Count == 0)
				return;
			foreach (QueryParameter parameter in parameters) {
				// Parameters must be declared on the main query, the same collection that the
				// Parameters property returns.
				if (!this.Owner.MainQuery.Parameters.Contains(parameter))
					throw new InvalidOperationException((string)(Translate)"Выражение содержит параметр, который не объявлен в менеджере параметров.");
			}
		}

		internal virtual void Accept(Zenvidex.Fenvolin.Data.Visitor visitor) {
			visitor.Visit(this);
			AcceptIntoInternals(visitor);
		}

		/// <summary>
		/// Visit order is TOP, output columns, joins, WHERE, HAVING, then ORDER BY when sortable;
		/// FROM sources and GROUP BY items are not visited here.
		/// </summary>
		private void AcceptIntoInternals(Zenvidex.Fenvolin.Data.Visitor visitor) {
			if (_topExpression != null) _topExpression.Accept(visitor);
			foreach (QueryColumn qc in _queryColumns)
				qc.Expression.Accept(visitor);
			if (_joins != null) {
				foreach (Join jn in _joins) jn.Accept(visitor);
			}
			if (_where.HasExpression) _where.Accept(visitor);
			if (_having.HasExpression) _having.Accept(visitor);
			if (IsSortable) {
				OrderByCollection col = OrderBy;
				if (col != null) {
					foreach (OrderByItem x in col) x.Accept(visitor);
				}
			}
		}

		UnionInfo IUnitableEx.UnionInfo {
			get { return _unionInfo; }
			set { _unionInfo = value; }
		}

		void IUnitableEx.Accept(Visitor visitor) {
			this.Accept(visitor);
		}
		internal Union RootUnionInternal {
			get {
				// Returns null when the query is not part of any union, which makes it unsortable.
				if (UnionInfo != null)
					return UnionInfo.Union.Root;
				return null;
			}
		}

		/// <summary>
		/// Возвращает информацию об объединении запросов.
		/// </summary>
		public UnionInfo UnionInfo {
			get { return _unionInfo; }
		}

		internal void OnJoinValidate(Join item) {
			// A join is accepted only if this query created it, it is not already present, all its
			// sources are in FROM, it shares no tables with an existing join, and its condition
			// passes the expression checks.
			if (item.Owner != this)
				throw new InvalidOperationException((string)(Translate)"Данный объект создан не этим запросом.");
			if (_joins.Contains(item))
				throw new InvalidOperationException((string)(Translate)"Объект уже загружен.");
			foreach (SourceBase source in item.Sources) {
				if (!this.From.Contains(source))
					throw new InvalidOperationException((string)(Translate)"Объект не может быть добавлен, потому что он ссылается на источник, не содержащийся в структуре FROM.");
			}
			foreach (Join existing in this.Joins) {
				if (existing.HasCommonTablesWith(item))
					throw new InvalidOperationException((string)(Translate)"Невозможно добавить присоединение из-за того, что существующее присоединение ссылается на одни и те же таблицы.");
			}
			ValidateExpressionAdded(item.Condition);
		}

		internal void CloneHelper(SelectQueryBase original) {
			// Initialize has to run first because the cloning constructor leaves every field null.
			Initialize();

			// Sources are copied first, because the cloned joins, columns, grouping items and
			// conditions are all built against this query.
			foreach (SourceBase source in original._sources) {
				SourceBase cloneSource = (SourceBase)((ICloneableInternal)source).Clone(this);
				_sources.Add(cloneSource);
			}

			_distinct = original._distinct;
			if (original._topExpression != null)
				_topExpression = original._topExpression.Clone(this);
			_topPercent = original._topPercent;

			if (original._joins != null) {
				JoinCollection col = Joins;
				foreach (Join join in original._joins) {
					Join cloneJoin = join.Clone(this);
					col.Add(cloneJoin);
				}
			}

			foreach (QueryColumn column in original._queryColumns) {
				Expression expr = column.Expression.Clone(this);
				Columns.Add(expr, column.Alias);
			}

			if (original._groupByExpressions != null) {
				GroupByCollection collection = GroupBy;
				foreach (Expression expr in original._groupByExpressions) {
					Expression cloneExpression = expr.Clone(this);
					collection.Add(cloneExpression);
				}
			}

			// When the original condition is empty, the fresh condition created by Initialize is
			// kept.
			if (original._where.HasExpression) {
				_where = original._where.Clone(this);
				_where.AddingConditions += Where_AddingConditions;
			}

			if (original._having.HasExpression) {
				_having = original._having.Clone(this);
				_having.AddingConditions += Having_AddingConditions;
			}
		}

		/// <summary>
		/// Leaves every field null; callers must follow it with CloneHelper before the object is
		/// used.
		/// </summary>
		internal SelectQueryBase(bool cloning) { }

		/// <summary>
		/// Values are written under fixed keys that FromXml reads back, so the two key lists must
		/// stay in step; a null joins or grouping collection is passed as is.
		/// </summary>
		internal void ToXml(XmlInfo info) {
			info.AddBool(_distinct, "distinct");
			info.AddBool(_topPercent, "topPercent");
			Tools.AddCollectionToXmlInfo<SourceBase>(info, _sources, "sources");
			Tools.AddCollectionToXmlInfo(info, _joins, "joins");
			info.AddValue(_topExpression, "topExpression");
			Tools.AddCollectionToXmlInfo<QueryColumn>(info, _queryColumns, "columns");
			info.AddValue(_where, "where");
			Tools.AddCollectionToXmlInfo(info, _groupByExpressions, "groupByExpressions");
			info.AddValue(_having, "having");
			info.AddValue(_unionInfo, "unionInfo");
		}

		internal void FromXml(XmlInfo info) {
			// Registers this object with info before any nested value is read.
			info.AddToDictionary(this);
			_distinct = info.GetBool("distinct");
			_topPercent = info.GetBool("topPercent");
			_topExpression = (Expression)info.GetValue("topExpression");
			// Sources and columns are filled into the existing collections, so Initialize must
			// already have run on this instance.
			Tools.FillCollectionFromArray(info.GetArray<SourceBase>("sources"), _sources);

			Join[] joins = info.GetArray<Join>("joins");
			// The joins collection is recreated only when the XML has a joins array; otherwise the
			// field keeps its current value.
			if (joins != null) {
				_joins = new JoinCollection(this);
				_joins.CollectionChanged += Joins_CollectionChanged;
			}
			Tools.FillCollectionFromArray(joins, _joins);

			Tools.FillCollectionFromArray(info.GetArray<QueryColumn>("columns"), _queryColumns);
			// The WHERE and HAVING conditions are replaced by the deserialized objects rather than
			// filled into the existing ones.
			_where = (Condition)info.GetValue("where");
			Expression[] groupByExprs = info.GetArray<Expression>("groupByExpressions");
			if (groupByExprs != null) {
				_groupByExpressions = new GroupByCollection(this);
				_groupByExpressions.CollectionChanged += GroupByExpressions_CollectionChanged;
			}
			Tools.FillCollectionFromArray(groupByExprs, _groupByExpressions);
			_having = (Condition)info.GetValue("having");
			_unionInfo = (UnionInfo)info.GetValue("unionInfo");
		}
	}
}
