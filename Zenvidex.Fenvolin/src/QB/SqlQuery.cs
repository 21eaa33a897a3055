/*
 * Holds a union of select queries together with its temporary tables, common table expressions and
 * parameters, and turns them into SQL text, parameter arrays or XML. The public column list wraps
 * the union's inner columns, and RaiseRootUpdated keeps it in step as queries and columns change.
 * The temp table and parameter collections are created with this query as owner; the insert,
 * remove and clear hooks here walk the query with visitors and throw while an item is still
 * referenced. MergeQueries flattens a master/detail tree node by node. It moves parameters, temp
 * tables and CTEs into one result query under unique names, wraps each source query as a union
 * source, and turns detail parameters into join conditions on the parent's columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB {
    /// <summary>
    /// Represents a single query.
    /// </summary>
    [ComVisible(false)]
    public sealed class SqlQuery : SelectQueryUnion, ICloneable, IXmlAware {

        /// <summary>
        /// Prefix of a parameter name in the SQL text.
        /// </summary>
        public const char AtParamChar = '@';

        /// <summary>
        /// Wraps the union's inner column list. It has no wrapped collection until the first
        /// AddQuery change attaches one. Each entry is a SqlQueryColumn built around one
        /// UnionColumn and carries that column's caption and property role.
        /// </summary>
        private readonly WrapperCollection<SqlQueryColumn, UnionColumn> _columns;
        /// <summary>
        /// Read-only view over _columns. It is exposed both as the public Columns and as
        /// InnerReadOnlyColumns, so the base class and callers see the same entries.
        /// </summary>
        private readonly SqlQueryColumnCollection _readOnlyColumns;
        /// <summary>
        /// Backing delegate for ParameterChanged. The event accessors write it only through the
        /// compare-and-swap loops below.
        /// </summary>
        private EventHandler<ParameterChangeEventArgs> parameterChanged;

        /// <summary>
        /// Backing flag for ModifiedInternal. It is set to true after a successful temp table
        /// insert or removal and after a parameter removal.
        /// </summary>
        private bool modified;
        private readonly TempTableCollection tempTables;
        private readonly ParameterCollection parameters;

        #region Initialization
        /// <summary>
        /// Subscribing does not take a lock. The current delegate is read and combined with the new
        /// handler. CompareExchange stores the result only if the field still holds the value that
        /// was read; otherwise the loop retries with the value another thread stored, so concurrent
        /// subscriptions are not lost.
        /// </summary>
        public event EventHandler<ParameterChangeEventArgs> ParameterChanged {
            add {
                EventHandler<ParameterChangeEventArgs> oldValue;
                EventHandler<ParameterChangeEventArgs> subscribedValue = parameterChanged;
                do {
                    oldValue = subscribedValue;
                    EventHandler<ParameterChangeEventArgs> newValue;
                    newValue = (EventHandler<ParameterChangeEventArgs>)Delegate.Combine(
                        oldValue, value);
                    subscribedValue = Interlocked.CompareExchange<
                        EventHandler<ParameterChangeEventArgs>>(
                            ref parameterChanged, newValue, oldValue);
                } while (subscribedValue != oldValue);
            }
            // Mirrors add with Delegate.Remove. Removing a handler that was never subscribed
            // yields an unchanged list, so the exchange succeeds and the loop ends after one pass.
            remove {
                EventHandler<ParameterChangeEventArgs> oldValue;
                EventHandler<ParameterChangeEventArgs> subscribedValue = parameterChanged;
                do {
                    oldValue = subscribedValue;
                    EventHandler<ParameterChangeEventArgs> newValue;
                    newValue = (EventHandler<ParameterChangeEventArgs>)Delegate.Remove(
                        oldValue, value);
                    subscribedValue = Interlocked.CompareExchange<
                        EventHandler<ParameterChangeEventArgs>>(
                            ref parameterChanged, newValue, oldValue);
                } while (subscribedValue != oldValue);
            }
        }

        /// <summary>
        /// The temp table and parameter collections receive this query as owner. The column wrapper
        /// starts detached and is attached in the AddQuery branch of RaiseRootUpdated.
        /// </summary>
        public SqlQuery() {
            tempTables = new TempTableCollection(this);
            parameters = new ParameterCollection(this);
            _columns = new WrapperCollection<SqlQueryColumn, UnionColumn>(null);
            _readOnlyColumns = new SqlQueryColumnCollection(_columns);
        }

        /// <summary>
        /// Creates a new instance of <see cref="SqlQuery"/> and adds a new query.
        /// </summary>
        /// <returns>The new instance of <see cref="SqlQuery"/> wich contains
        /// a new query.</returns>
        public static SqlQuery CreateWithQuery() {
            // CreateQuery only builds the query; Add puts it into the union. The returned SqlQuery
            // therefore holds exactly that one new query.
            SqlQuery sqlQry = new SqlQuery();
            SelectQuery qry = sqlQry.CreateQuery();
            sqlQry.Add(qry);
            return sqlQry;
        }

        /// <summary>
        /// Creates a new instance of <see cref="SqlQuery"/> containing a new <see cref="SelectQuery"/>
        /// and returns the <see cref="SelectQuery"/> object.
        /// </summary>
        /// <returns>The new <see cref="SelectQuery"/> object.</returns>
        public static SelectQuery CreateSelectQuery() {
            // Same construction as CreateWithQuery, but the caller gets the inner SelectQuery. The
            // explicit cast operator at the end of the class leads from such a query back to its
            // SqlQuery.
            SqlQuery sqlQry = new SqlQuery();
            SelectQuery qry = sqlQry.CreateQuery();
            sqlQry.Add(qry);
            return qry;
        }
        #endregion

        #region Queryables
        /// <summary>
        /// Returns the collection of columns.
        /// </summary>
        public SqlQueryColumnCollection Columns {
            get { return _readOnlyColumns; }
        }

        /// <summary>
        /// Returns true if the query has no columns defined.
        /// </summary>
        public bool IsEmpty {
            // Counts wrapper entries, so it is true both before any query has been added and when
            // the union has no columns.
            get { return this._columns.Count == 0; }
        }

        /// <summary>
        /// Mirrors union changes into _columns before the base class handles them. Column changes
        /// map one-to-one by index: Refresh empties the wrapper, Remove drops the entry at the
        /// event's index, and Add wraps the union column now at that index. Any other action throws
        /// ArgumentOutOfRangeException, so an unexpected change kind cannot silently leave the two
        /// lists out of step.
        /// </summary>
        protected override void RaiseRootUpdated(UnionRootChangeEventArgs args) {
            switch(args.ChangeAction) {
                case UnionChangeAction.ColumnCollectionChange:
                    CollectionChangeEventArgs<QueryColumn> ccEvnt = args.SingleQueryColumnsChangeArgs;
                    switch(ccEvnt.Action) {
                        case CollectionChangeAction.Refresh:
                            _columns.Clear();
                            break;
                        case CollectionChangeAction.Remove:
                            _columns.RemoveAt(ccEvnt.Index);
                            break;
                        case CollectionChangeAction.Add:
                            _columns.Add(new SqlQueryColumn(InnerReadOnlyUnionColumns[ccEvnt.Index]));
                            break;
                        default:
                            throw new System.ArgumentOutOfRangeException();
                    }
                    break;
                case UnionChangeAction.AddQuery:
                    // Only the first AddQuery attaches the wrapper to InnerColumns and wraps every
                    // union column present at that moment. Later AddQuery events find
                    // WrappedCollection set and do nothing. Clear detaches the wrapper, so the
                    // next AddQuery rebuilds it from scratch.
                    if(_columns.WrappedCollection == null) {
                        IList<UnionColumn> unionCols = InnerColumns;
                        _columns.WrappedCollection = InnerColumns;
                        for(int i=0; i<unionCols.Count; ++i) _columns.Add(new SqlQueryColumn(unionCols[i]));
                    }
                    break;
                case UnionChangeAction.Clear:
                    _columns.WrappedCollection = null;
                    break;
                // RemoveQuery changes nothing in the wrapper; only the base class handles it.
                case UnionChangeAction.RemoveQuery: break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
            base.RaiseRootUpdated(args);
        }

        protected override IList<IColumn> InnerReadOnlyColumns {
            get { return _readOnlyColumns; }
        }
        #endregion

        #region TempTables
        /// <summary>
        /// Plain flag storage. The temp table and parameter hooks set it to true and never clear
        /// it.
        /// </summary>
        protected internal override bool ModifiedInternal {
            get { return modified; }
            set { modified = value; }
        }

        public TempTableCollection TempTables {
            get { return this.tempTables; }
        }

        /// <summary>
        /// Two passes check the temp tables that t reads from. First, each one must already be in
        /// the collection. Second, each one must sit before the insertion index, so generated SQL
        /// always creates a table before a later table uses it. Example: with [A, B], inserting C
        /// that reads B at index 1 fails because B's index 1 is &gt;= 1; inserting it at index 2
        /// passes.
        /// </summary>
        internal void OnTempTableInsert(int index, TempTable t) {
            TempTable[] referencedTables = t.GetReferencedTempTables();
            foreach(TempTable referenced in referencedTables) {
                if(!TempTables.Contains(referenced))
                    throw new InvalidOperationException((string)(Translate)"You cannot use TempTables as a source for another TempTable until they are added to the ISourceContainer");
            }
            foreach(TempTable referenced in referencedTables) {
                if(TempTables.IndexOf(referenced.Name) >= index)
                    throw new InvalidOperationException((string)(Translate)"You cannot use TempTables as a source for another TempTable until they are added to the ISourceContainer");
            }
            ModifiedInternal = true;
        }

        /// <summary>
        /// Because of the insert rule, only tables after the removed one can reference it, so only
        /// those are visited. The whole query is checked next. Either check throws before
        /// ModifiedInternal is set, so a refused removal leaves the flag untouched.
        /// </summary>
        public void OnTempTableRemove(int index, TempTable table) {
            SourceVisitor referenceChecker = new SourceVisitor(delegate(SourceBase src) {
                TempTableSource tSrc = src as TempTableSource;
                if(tSrc != null && tSrc.TempTable == table)
                    throw new InvalidOperationException((string)(Translate)"You cannot remove a TempTable until all TempTables containing it as a source are removed.");
            });
            for(int i = index + 1; i < TempTables.Count; i++) {
                TempTables[i].Accept(referenceChecker);
            }
            referenceChecker = new SourceVisitor(delegate(SourceBase src) {
                TempTableSource tSrc = src as TempTableSource;
                if(tSrc != null && tSrc.TempTable == table)
                    throw new InvalidOperationException((string)(Translate)"You cannot remove a TempTable until all queries containing it as a source are removed.");
            });
            this.Accept(referenceChecker);
            ModifiedInternal = true;
        }

        /// <summary>
        /// Refuses to clear while any TempTableSource is reachable from this query, whatever table
        /// it points at. Unlike insert and remove, this hook does not set ModifiedInternal.
        /// </summary>
        internal void OnTempTablesClear() {
            SourceVisitor clearChecker = new SourceVisitor(delegate(SourceBase src) {
                if(src is TempTableSource)
                    throw new InvalidOperationException((string)(Translate)"You cannot clear the list of TempTables until all queries and TempTables containing them as sources are removed.");
            });
            this.Accept(clearChecker);
        }

        /// <summary>
        /// Builds a new dictionary on each call from every parameter node reached by the visitor,
        /// keyed by name. The first parameter seen under a name wins, so duplicate names collapse
        /// to one entry.
        /// </summary>
        internal Dictionary<string, QueryParameter> GetUsedParameters() {
            Dictionary<string, QueryParameter> dict = new Dictionary<string, QueryParameter>();
            QueryParameterVisitor qpv = new QueryParameterVisitor(delegate(QueryParameter par) {
                if(!dict.ContainsKey(par.Name))
                    dict.Add(par.Name, par);
            });
            this.Accept(qpv);
            return dict;
        }
        #endregion

        #region Parameters
        /// <summary>
        /// The delegate is copied to a local so a concurrent unsubscribe between the null check and
        /// the call cannot null it.
        /// </summary>
        private void RaiseParameterChanged(ParameterChangeEventArgs e) {
            EventHandler<ParameterChangeEventArgs> handler = parameterChanged;
            if(handler != null) handler(this, e);
        }

        /// <summary>
        /// Only parameters contained in this query's own collection raise the event; changes to any
        /// other parameter are ignored.
        /// </summary>
        internal void OnParameterChange(QueryParameter p) {
            if(this.Parameters.Contains(p))
                RaiseParameterChanged(new ParameterChangeEventArgs(p));
        }

        /// <summary>
        /// Called by internal <see cref="ParameterCollection"/> events. Controls whether it is posssible to
        /// remove a parameter from the collection.
        /// </summary>
        /// <param name="index">The index of the parameter that is to be removed.</param>
        /// <param name="parameter">The parameter that is to be removed</param>
        /// <exception cref="InvalidOperationException">Throws exception if a <see cref="QueryParameter"/>
        /// that is going to be removed is used in the query.</exception>
        internal void OnParameterRemove(int index, QueryParameter parameter) {
            // The check is by name, so a used parameter object with the same name also blocks the
            // removal, even if it is a different object.
            if(GetUsedParameters().ContainsKey(parameter.Name))
                throw new InvalidOperationException((string)(Translate)"%The parameter %s is used in the %s. You cannot remove it.");
            ModifiedInternal = true;
        }

        /// <summary>
        /// Called by internal <see cref="ParameterCollection"/> events. Controls whether it is possible to
        /// clear the collection.
        /// </summary>
        /// <exception cref="InvalidOperationException">Throws exception if at least one <see cref="QueryParameter"/>
        /// is used in the query.</exception>
        internal void OnParametersClear() {
            // Any parameter the query uses blocks clearing, whether or not it is in this
            // collection.
            if(GetUsedParameters().Count > 0)
                throw new InvalidOperationException((string)(Translate)"%You cannot clear collection if it contains parameters used in the query.");
        }

        /// <summary>
        /// The SqlQuery is its own main query, which ends the ownership chain.
        /// </summary>
        protected internal override SqlQuery MainQuery {
            get { return this; }
        }
        
        /// <summary>
        /// Gets the collection of parameters used in this <see cref="SqlQuery"/>.
        /// </summary>
        public ParameterCollection Parameters {
            get { return this.parameters; }
        }

        private static void ReplaceParameters(SqlQuery sourceQuery,
                Dictionary<string, QueryParameter> paramNameMapping)
        {
            Converter<Expression.ExpressionNode, Expression.ExpressionNode> paramReplacer =
                delegate(Expression.ExpressionNode exprn) {
                    Expression.ParameterNode pn = exprn as Expression.ParameterNode;
                    if(pn == null) return exprn;
                    if(paramNameMapping.ContainsKey(pn.Parameter.Name)) {
                        pn.Parameter = paramNameMapping[pn.Parameter.Name];
                        return pn;
                    } else {
                        return SqlQuery.ConvertParameterToLiteral(pn.Parameter.Value);
                    }
                };
            Action<Expression> func = delegate(Expression expr)
            {
                expr.ConvertLeaves(paramReplacer);
            };
            GenericVisitor<Expression> checker =
                new GenericVisitor<Expression>(func, true);
            foreach(TempTable t in sourceQuery.TempTables) {
                t.Accept(checker);
            }
            sourceQuery.Accept(checker);
        }

        /// <summary>
        /// Gets this query as SQL in which the parameters are replaced by literal values.
        /// </summary>
        public string GetParameterlessSql(string databaseCollation) {
            // ReplaceParameters rewrites in place, so it runs on a clone and this query keeps its
            // parameters.
            SqlQuery query2 = this.Clone();
            ReplaceParameters(query2, new Dictionary<string, QueryParameter>());
            return query2.ToSql(databaseCollation);
        }

        /// <summary>
        /// Returns three read-only parts. The first is the setup: temp table definitions plus CTE
        /// text, or an empty string when there are neither. The second is the select statement
        /// followed by CRLF. The third holds one drop statement per temp table, and is empty when
        /// there are none. All parameters are inlined as literals, as in GetParameterlessSql.
        /// </summary>
        public IList<string> GetParameterlessSqlParts() {
            List<string> parts = new List<string>();
            SqlQuery query2 = this.Clone();
            ReplaceParameters(query2, new Dictionary<string, QueryParameter>());
            StringBuilder bld = new StringBuilder();
            bool hasTempTables = query2.TempTables.Count > 0;
            if(hasTempTables) {
                foreach(TempTable tt in query2.TempTables) {
                    if(bld.Length > 0)
                        bld.AppendLine();
                    bld.AppendLine(tt.ToString());
                }
                bld.AppendLine();
            }
            if(query2.With.Count > 0) {
                bld.AppendLine(query2.GetCteString());
            }
            parts.Add(bld.ToString());
            // The builder is emptied so it can be reused for the next part; each part gets its own
            // string.
            bld.Remove(0, bld.Length);
            bld.Append(query2.GetSql()).Append("\r\n");
            parts.Add(bld.ToString());
            bld.Remove(0, bld.Length);
            if(hasTempTables) {
                bld.AppendLine();
                foreach(TempTable tt in this.TempTables) {
                    bld.AppendLine();
                    bld.Append("drop table ").Append(tt.Name).Append("\r\n");
                }
            }
            parts.Add(bld.ToString());
            return parts.AsReadOnly();
        }

        /// <summary>
        /// Returns the parameters used in this query as an <see cref="object"/> array.
        /// </summary>
        public object[] GetParameterArray() {
            // Produces a flat array that alternates the @-prefixed name and the value. Example:
            // X=5 and Y="a" give ["@X", 5, "@Y", "a"]. An empty collection gives a zero-length
            // array.
            object[] ret = new object[this.Parameters.Count * 2];
            for(int i = 0; i < this.Parameters.Count; i++) {
                ret[i * 2] = "@" + Parameters[i].Name;
                ret[i * 2 + 1] = Parameters[i].Value;
            }
            return ret;
        }

        /// <summary>
        /// Null and DBNull both become the shared Null expression root. Single and Double widen to
        /// double. Int16, Int32, Byte, SByte and UInt16 widen to int, and Int64 stays long. For
        /// example, (short)7 gives the int literal 7. Every other type code, such as UInt32,
        /// UInt64, Char or Object, throws InvalidOperationException.
        /// </summary>
        private static Expression.LiteralNode ConvertParameterToLiteral(object paramValue) {
            if(paramValue == null) return (Expression.LiteralNode) Expression.GetRoot(Expression.Null);
            switch(Type.GetTypeCode(paramValue.GetType())) {
                case TypeCode.Boolean:
                    return new Expression.LiteralNode((bool) paramValue);
                case TypeCode.DBNull:
                    return (Expression.LiteralNode) Expression.GetRoot(Expression.Null);
                case TypeCode.DateTime:
                    return new Expression.LiteralNode((DateTime) paramValue);
                case TypeCode.Decimal:
                    return new Expression.LiteralNode((decimal) paramValue);
                case TypeCode.Double:
                case TypeCode.Single:
                    return
                        new Expression.LiteralNode(
                            (double) Convert.ChangeType(paramValue, typeof(double)));
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.UInt16:
                    return
                        new Expression.LiteralNode(
                            (int) Convert.ChangeType(paramValue, typeof(int)));
                case TypeCode.Int64:
                    return
                        new Expression.LiteralNode(
                            (long) Convert.ChangeType(paramValue, typeof(long)));
                case TypeCode.String:
                    return new Expression.LiteralNode((string) paramValue);
                case TypeCode.Object:
                default:
                    throw new InvalidOperationException(string.Format((string)(Translate)"Cannot convert %s to literals. Aborting.", paramValue.GetType()));
            }
        }
        #endregion

        #region ToString
        /// <summary>
        /// Returns generated SQL string.
        /// </summary>
        public string ToSql(string databaseCollation) {
            // ToString runs while the object from SqlGenerationContext.Create for this collation
            // is alive. The using block disposes it afterwards, even when generation throws.
            using(SqlGenerationContext.Create(databaseCollation))
                return this.ToString();
        }

        /// <summary>
        /// Layout: temp table definitions separated by blank lines, then a blank line, then the
        /// optional CTE text, then the union SQL plus CRLF, then a blank line and one drop line per
        /// table. Traced with a single table T and no CTE on Windows:
        /// "&lt;def&gt;\r\n\r\n&lt;select&gt;\r\n\r\n\r\ndrop table T\r\n".
        /// </summary>
        public override string ToString() {
            StringBuilder bld = new StringBuilder();
            bool hasTempTables = this.TempTables.Count > 0;
            if(hasTempTables) {
                foreach(TempTable tt in this.TempTables) {
                    if(bld.Length > 0)
                        bld.AppendLine();
                    bld.AppendLine(tt.ToString());
                }
                bld.AppendLine();
            }
            if(this.With.Count > 0) {
                bld.AppendLine(GetCteString());
            }
            bld.Append(base.ToString()).Append("\r\n");
            if(hasTempTables) {
                bld.AppendLine();
                foreach(TempTable tt in this.TempTables) {
                    bld.AppendLine();
                    bld.Append("drop table ").Append(tt.Name).Append("\r\n");
                }
            }
            return bld.ToString();
        }
        #endregion

        /// <summary>
        /// The cast succeeds only when the query's Owner is a SqlQuery holding exactly one query.
        /// Otherwise it throws InvalidCastException.
        /// </summary>
        public static explicit operator SqlQuery(SelectQuery query) {
            SqlQuery sqlq = query.Owner as SqlQuery;
            if(sqlq == null)
                throw new InvalidCastException(
                    string.Format("You can only cast an instance of %s to %s that owns this instance of %s.",
                        typeof(SelectQuery), typeof(SqlQuery)));
            if(sqlq.QueryCount != 1)
                throw new InvalidCastException(
                    string.Format("Cast is only possible if this %s contains only one %s. As is the case with this instance of %s.",
                        typeof(SelectQuery), typeof(SqlQuery)));
            return (SqlQuery) query.Owner;
        }

        #region constructor and clone
        /// <summary>
        /// Copy constructor: base(original) copies the union part, while the parameter and temp
        /// table collections start empty. Clone fills them through CloneHelper, so this constructor
        /// is not meant to be used alone.
        /// </summary>
        internal SqlQuery(SqlQuery original) : base(original) {
            tempTables = new TempTableCollection(this);
            parameters = new ParameterCollection(this);
            _columns = new WrapperCollection<SqlQueryColumn, UnionColumn>(null);
            _readOnlyColumns = new SqlQueryColumnCollection(_columns);
        }

        /// <summary>
        /// Parameters are cloned first, then temp tables, then the base content. Captions and roles
        /// are copied last, matched by column name, once the base copy has rebuilt the clone's
        /// columns. A column name missing from the clone would make the indexer fail.
        /// </summary>
        private void CloneHelper(SqlQuery original) {
            foreach(QueryParameter par in original.Parameters) Parameters.Add(par.Clone(this));
            foreach(TempTable tt in original.TempTables) TempTables.Add(tt.Clone(this));
            base.CloneHelper(original);
            foreach(SqlQueryColumn column in original._columns) {
                _columns[column.Name].Caption = column.Caption;
                _columns[column.Name].PropertyRole = column.PropertyRole;
            }
        }

        /// <summary>
        /// Cloning takes two steps: the copy constructor builds the shell, then CloneHelper copies
        /// parameters, temp tables, the union and column metadata.
        /// </summary>
        public SqlQuery Clone() {
            SqlQuery clone = new SqlQuery(this);
            clone.CloneHelper(this);
            return clone;
        }
        #endregion
        #region ICloneable Members
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion

        #region From/To XML serialization
        /// <summary>
        /// Accepts XML of version 1.5 or older; a newer version throws before anything is
        /// deserialized. The cast throws InvalidCastException when the deserialized root is not a
        /// SqlQuery.
        /// </summary>
        public static SqlQuery LoadFromXml(string xml) {
            XmlInfo info = new XmlInfo(xml);
            if(!info.VersionIsLessOrEqual("1.5"))
                throw new InvalidOperationException(string.Format((string)(Translate)"%This library cannot load XML file of version %s. Please update the library to version %s.", "1.5", info.Version));
            return (SqlQuery) info.Deserialize();
        }

        /// <summary>
        /// Same version rule as LoadFromXml, applied to XML read from a file.
        /// </summary>
        public static SqlQuery LoadFromFile(string fileName) {
            XmlInfo info = XmlInfo.LoadFromFile(fileName);
            if(!info.VersionIsLessOrEqual("1.5"))
                throw new InvalidOperationException(string.Format((string)(Translate)"%This library cannot load XML file of version %s. Please update the library to version %s.", "1.5", info.Version));
            return (SqlQuery) info.Deserialize();
        }

        /// <summary>
        /// Always writes root name SqlQuery with version 1.5, which the version check in the
        /// loaders accepts.
        /// </summary>
        public void SaveToFile(string fileName) {
            XmlInfo info = new XmlInfo("SqlQuery", "1.5");
            info.Serialize(this);
            info.SaveToFile(fileName);
        }

        /// <summary>
        /// Returns XML representation of this object.
        /// </summary>
        public string SaveToXml() {
            XmlInfo info = new XmlInfo("SqlQuery", "1.5");
            info.Serialize(this);
            return info.Xml;
        }

        /// <summary>
        /// Writes parameters, then temp tables, then caption and role arrays indexed by column
        /// position, then the remaining content. The XML constructor reads them back in the same
        /// order. The arrays must line up with the columns that FromXml rebuilds.
        /// </summary>
        void IXmlAware.ToXml(XmlInfo info) {
            Tools.AddCollectionToXmlInfo<QueryParameter>(info, this.Parameters, "Parameters");
            Tools.AddCollectionToXmlInfo<TempTable>(info, this.TempTables, "TempTables");
            string[] captions = new string[_columns.Count];
            PropertyRole[] roles = new PropertyRole[_columns.Count];
            for(int i = 0; i < _columns.Count; i++) {
                captions[i] = _columns[i].Caption;
                roles[i] = _columns[i].PropertyRole;
            }
            info.AddArray(captions, "Captions");
            info.AddArray(roles, "PropertyRoles");
            ToXml(info);
        }

        /// <summary>
        /// Registers itself with the XmlInfo before anything else is read. Parameters and temp
        /// tables are loaded before FromXml restores the queries. Captions and roles are then
        /// applied by position to the rebuilt columns, so arrays shorter than the column count
        /// throw IndexOutOfRangeException.
        /// </summary>
        internal SqlQuery(XmlInfo info) {
            info.AddToDictionary(this);
            parameters = new ParameterCollection(this);
            Tools.FillCollectionFromArray<QueryParameter>(
                info.GetArray<QueryParameter>("Parameters"), this.Parameters);
            tempTables = new TempTableCollection(this);
            Tools.FillCollectionFromArray<TempTable>(
                info.GetArray<TempTable>("TempTables"), this.TempTables);
            _columns = new WrapperCollection<SqlQueryColumn, UnionColumn>(null);
            _readOnlyColumns = new SqlQueryColumnCollection(_columns);
            FromXml(info);
            string[] captions = info.GetArray<string>("Captions");
            PropertyRole[] roles = info.GetArray<PropertyRole>("PropertyRoles");
            for(int i = 0; i < _columns.Count; i++) {
                _columns[i].Caption = captions[i];
                _columns[i].PropertyRole = roles[i];
            }
        }
        #endregion

        #region Helpers for MergeQueries
        /// <summary>
        /// Collects every source name used by any query in the tree; the bool values are unused, so
        /// the dictionary acts as a set. A CTE source adds only an alias that differs from the
        /// CTE's own name. Example: CTE Orders used as o adds "o", while used as Orders it adds
        /// nothing. PrepareCtes uses the set to keep renamed CTEs clear of existing source names.
        /// </summary>
        private static Dictionary<string, bool> GetSourceNames(List<Zenvidex.Fenvolin.Tools.TreeNode<FormQueryData>> nodes) {
            Dictionary<string, bool> sourceNames = new Dictionary<string,bool>();
            foreach(Zenvidex.Fenvolin.Tools.TreeNode<FormQueryData> node in nodes) {
                SqlQuery qry = node.Data.Query;
                SourceVisitor sNameGetter = new SourceVisitor(delegate(SourceBase src) {
                    CteSource cte = src as CteSource;
                    if(cte != null) {
                        string alias = cte.Alias;
                        if(!String.IsNullOrEmpty(alias) && alias != cte.Cte.Name && !sourceNames.ContainsKey(alias))
                            sourceNames.Add(alias, false);
                        return;
                    }
                    string srcName = src.SourceName;
                    if(!sourceNames.ContainsKey(srcName))
                        sourceNames.Add(srcName, false);
                });
                qry.Accept(sNameGetter);
            }
            return sourceNames;
        }

        /// <summary>
        /// For each mapping, copies the node query's parameter named by DetailFieldName into the
        /// merged collection under a unique name. Type and value are copied too, and old name -&gt;
        /// new parameter is recorded. A detail field repeated across mappings is handled only once.
        /// Example: with Id and Id_1 already merged, Id becomes Id_2. A missing parameter is
        /// rethrown as InvalidOperationException naming the query and mapping.
        /// </summary>
        private static void ExtractParametersToMergedQuery(
                Zenvidex.Fenvolin.Tools.TreeNode<FormQueryData> n, ParameterCollection mergedParams,
                ParameterCollection sourceParams, Dictionary<string, QueryParameter> paramNameMapping) {
            FormQueryData data = n.Data;
            Dictionary<string, bool> createdParams = new Dictionary<string, bool>();
            //for each queryData
            //  for each mapping add detail parameter to mergedQry
            //      params should be named uniquely: use counter as suffix if needed
            foreach(FormQueryData.Mapping mapping in data.Mappings) {
                string detailField = mapping.DetailFieldName;
                if(createdParams.ContainsKey(detailField)) continue;
                createdParams.Add(detailField, false);
                QueryParameter masterPar;
                try {
                    masterPar = sourceParams[detailField];
                } catch(Exception x) {
                    string parentName = n.Parent == null ? string.Empty : n.Parent.Data.Name;
                    string typeName = data.DetailFormDataSourceType == null ? (string)(Translate)"unspecified" : data.DetailFormDataSourceType.ToString();
                    throw new InvalidOperationException(
                        string.Format((string)(Translate)@"{0} has no parameter ""{1}"" required for a mapping to a master query ""{2}"" (""{3}"") as the master layer (data type: {4}).",
                            detailField, mapping, parentName, data.Name, typeName), x);
                }
                string detParName = masterPar.Name;
                int i = 0;
                while(mergedParams.Contains(detParName)) {
                    i++;
                    detParName = $"{masterPar.Name}_{i}";
                }
                QueryParameter mergedPar = mergedParams.Add(detParName, masterPar.PropType);
                mergedPar.Value = masterPar.Value;
                paramNameMapping.Add(masterPar.Name, mergedPar);
            }
        }

        /// <summary>
        /// Maps each merged parameter to the column of the parent union source named by
        /// MasterFieldName. A missing column, an unmapped detail field, or the same parameter
        /// mapped twice (Dictionary.Add throws) is rewrapped as InvalidOperationException.
        /// </summary>
        private static Dictionary<QueryParameter, SourceColumn> GetParamToParentColDictionary(
                List<FormQueryData.Mapping> mappings, Dictionary<string, QueryParameter> paramNameMapping,
                UnionSource parentSource) {
            Dictionary<QueryParameter, SourceColumn> paramToParentColumn =
                new Dictionary<QueryParameter, SourceColumn>();
            foreach(FormQueryData.Mapping map in mappings) {
                try {
                    SourceColumn pCol = parentSource.Columns[map.MasterFieldName];
                    QueryParameter mergPar = paramNameMapping[map.DetailFieldName];
                    paramToParentColumn.Add(mergPar, pCol);
                } catch(Exception x) {
                    throw new InvalidOperationException(
                        string.Format((string)(Translate)"Couldn't find a column for source ufp%s and parameter %s.", 
                            map.MasterFieldName, map.DetailFieldName), x);
                }
            }
            return paramToParentColumn;
        }

        private static void ExtractJoinConditionsAndConditionColumns(
                bool isRoot, UnionSource src,
                Dictionary<QueryParameter, SourceColumn> paramToParentColumn,
                Dictionary<SourceQuery, Condition> qryConditions, Dictionary<SourceColumn, SourceQuery> colQueries) {
            // Every union member except the first of its level must be joined with UnionAll; any
            // other union type throws.
            foreach(IUnitable un in src.Union.DepthFirstIterator) {
                if(((Union<SourceQuery, SourceQueryNestedUnion>) un.UnionInfo.Union)[0] != un && un.UnionInfo.Type != UnionType.UnionAll)
                    throw new InvalidOperationException((string)(Translate)"You can only use Union if it is a UnionAll to Union sub-node with multiple queries.");
                SourceQuery qSrc = un as SourceQuery;
                if(qSrc != null) {
                    // The where clause is split in two. The original loses its parameter
                    // conditions and keeps the plain filters inside the source. The clone keeps
                    // only the parameterised part, which becomes this member's join or root
                    // condition, and its columns are recorded against the member.
                    Condition srcWc = qSrc.Where.Clone(qSrc);
                    qSrc.Where.DeleteAllParameters();
                    srcWc.LeaveParameterisedPartOnly();
                    foreach(SourceColumn srcCol in srcWc.SourceColumns) colQueries.Add(srcCol, qSrc);
                    // For detail nodes, each parameter leaf becomes the mapped parent column, so
                    // "x = @Id" turns into "x = parent.col". ReplaceParameters has already inlined
                    // unmapped parameters as literals, so only mapped parameter nodes remain here.
                    // The root keeps its parameters.
                    if(!isRoot) {
                        GenericVisitor<Expression> checker = new GenericVisitor<Expression>(
                            delegate(Expression expr) {
                                expr.ConvertLeaves(delegate(Expression.ExpressionNode node) {
                                    Expression.ParameterNode pn = node as Expression.ParameterNode;
                                    if(pn == null) return node;
                                    return new Expression.ColumnNode(paramToParentColumn[pn.Parameter]);
                                });
                            }, true);
                        srcWc.Accept(checker);
                    }
                    qryConditions.Add(qSrc, srcWc);
                }
            }
        }

        /// <summary>
        /// Condition columns belong to inner queries, which the outer join cannot see. Each one is
        /// therefore exposed as an extra column in every union member: the owning member projects
        /// the column and the others project NULL, so all members keep the same column count. Names
        /// follow SourceName_ColumnName and get _1, _2 suffixes on clashes, e.g. Orders_Id then
        /// Orders_Id_1.
        /// </summary>
        private static Dictionary<SourceColumn, SourceColumn> CreateAuxiliaryColumns(
                    UnionSource src, Dictionary<SourceColumn, SourceQuery> conditionColumnsToQueries) {
            List<SourceQuery> srcs = new List<SourceQuery>(src.Union.QueryIterator);
            int srcCount = src.Columns.Count;
            // IsMerging stays true only while the auxiliary columns are added, and is reset before
            // both column lists are rebuilt.
            src.Union.IsMerging = true;
            for(int i = 0; i < srcs.Count; i++) {
                SourceQuery qSrc = srcs[i];
                QueryColumnCollection colCollect = qSrc.Columns;
                foreach(KeyValuePair<SourceColumn, SourceQuery> pair in conditionColumnsToQueries) {
                    int j = 1;
                    string auxColName = $"{pair.Key.Owner.SourceName}_{pair.Key.Name}";
                    string candidate = auxColName;
                    while(colCollect.Contains(candidate)) candidate = $"{auxColName}_{j++}";
                    qSrc.Columns.Add((pair.Value == qSrc) ? (Expression) pair.Key : Expression.Null, candidate);
                }
            }
            src.Union.IsMerging = false;
            src.Union.InitColumns();
            src.InitColumns();
            Dictionary<SourceColumn, SourceColumn> col2UnionSrcAuxCol =
                new Dictionary<SourceColumn, SourceColumn>();
            // The rebuilt source lists the new columns after the original srcCount ones, in the
            // same dictionary order. Example: with 3 original columns and two condition columns,
            // they map to positions 3 and 4.
            foreach(SourceColumn col in conditionColumnsToQueries.Keys) {
                col2UnionSrcAuxCol.Add(col, src.Columns[srcCount]);
                srcCount++;
            }
            return col2UnionSrcAuxCol;
        }

        /// <summary>
        /// Swaps inner column leaves in each extracted condition for the matching auxiliary column
        /// of the union source. Leaves with no entry, such as parent columns put in for parameters,
        /// are left unchanged.
        /// </summary>
        private static void ReplaceInnerColumnsByAuxColumns(Dictionary<SourceQuery, Condition> qryConditions,
                                            Dictionary<SourceColumn, SourceColumn> col2UnionSrcAuxCol) {
            Action<Expression> replacementAction = delegate(Expression expr) {
                expr.ConvertLeaves(delegate(Expression.ExpressionNode node) {
                    Expression.ColumnNode colNode = node as Expression.ColumnNode;
                    if(colNode == null) return node;
                    SourceColumn col = colNode.Column;
                    if(!col2UnionSrcAuxCol.ContainsKey(col)) return node;
                    return new Expression.ColumnNode(col2UnionSrcAuxCol[col]);
                });
            };
            GenericVisitor<Expression> replacer =
                new GenericVisitor<Expression>(replacementAction, false);
            try {
                foreach(SourceQuery qSrc in qryConditions.Keys)
                    qryConditions[qSrc].Accept(replacer);
            } catch(System.Reflection.TargetInvocationException x) {
                throw x.InnerException;
            }
        }

        /// <summary>
        /// Clones each source temp table into the final query, adding a _n suffix on a name clash,
        /// and records source -&gt; clone. Before table i is cloned, its sources are redirected to
        /// the clones of earlier tables. The insert rule guarantees those clones already exist, so
        /// the lookup finds them. Finally the source query's own sources are redirected. Example:
        /// if final already has T, the source's T is added as T_1.
        /// </summary>
        private static void PrepareTempTables(SqlQuery source, SqlQuery final) {
            if(source.TempTables.Count == 0) return;
            Dictionary<TempTable, TempTable> dict = new Dictionary<TempTable, TempTable>();
            SourceVisitor sup = new SourceVisitor(delegate(SourceBase src) {
                TempTableSource ttSrc = src as TempTableSource;
                if(ttSrc != null) ttSrc.SetTempTable(dict[ttSrc.TempTable]);
            });
            for(int i = 0; i < source.TempTables.Count; i++) {
                TempTable srcTab = source.TempTables[i];
                srcTab.Accept(sup);
                TempTable clone = srcTab.Clone(final);
                string name = clone.Name;
                int j = 0;
                while(final.TempTables.Contains(name)) name = $"{srcTab.Name}_{++j}";
                if(j > 0) clone.SetName(name);
                final.TempTables.Add(clone);
                dict.Add(srcTab, clone);
            }
            source.Accept(sup);
        }

        /// <summary>
        /// Handles CTEs in order. Each CTE first has its references to already processed CTEs
        /// pointed at their clones; later ones are left for the final pass. It then gets a name
        /// used neither by the final query's CTEs nor by sourceNames, e.g. Q, with Q and Q_1 taken,
        /// becomes Q_2. The rename happens on the source CTE before it is cloned into final. A last
        /// pass over the whole query tree points every CTE source at its clone.
        /// </summary>
        private static void PrepareCtes(SqlQuery source, SqlQuery final, Dictionary<string, bool> sourceNames) {
            if(source.With.Count == 0) return;
            Dictionary<Cte, Cte> dict = new Dictionary<Cte, Cte>();
            for(int i = 0; i < source.With.Count; i++) {
                Cte cte = source.With[i];
                SourceVisitor sup = new SourceVisitor(delegate(SourceBase src) {
                    CteSource cteSrc = src as CteSource;
                    if(cteSrc != null && dict.ContainsKey(cteSrc.Cte)) cteSrc.SetCte(dict[cteSrc.Cte]);
                });
                cte.Accept(sup);
                string name = cte.Name;
                int j = 0;
                bool cnt = sourceNames.ContainsKey(name);
                while(final.With.Contains(name) | cnt) {
                    name = $"{cte.Name}_{++j}";
                    cnt = sourceNames.ContainsKey(name);
                }
                if(j > 0) cte.SetName(name);
                Cte clone = cte.Clone(final);
                dict.Add(cte, clone);
                final.With.Add(clone);
            }
            SourceVisitor rep = new SourceVisitor( (SourceBase src) => {
                CteSource cteSrc = src as CteSource;
                if(cteSrc != null) cteSrc.SetCte(dict[cteSrc.Cte]);
            });
            source.AcceptIntoQueryTree(rep);
        }
        #endregion

        /// <summary>
        /// Merges a master/detail tree into one query: a single FROM source for the root, with each
        /// detail source joined into one chained join. The source queries in the tree are changed
        /// in place: parameters are inlined or rebound, where clauses are stripped, and temp tables
        /// and CTEs are renamed. Each node's parent must come before it in the flat list, or the
        /// querySources lookup throws KeyNotFoundException.
        /// </summary>
        public static SqlQuery MergeQueries(Zenvidex.Fenvolin.Tools.TreeNode<FormQueryData> queryTree, 
                IEnumerable<string> disabledColumns) {
            if(queryTree == null)
                throw new ArgumentNullException("queryTree");
            List<Zenvidex.Fenvolin.Tools.TreeNode<FormQueryData>> nodes = queryTree.Root.AsFlatList();
            // Source names are gathered from all nodes before any renaming, so CTE renames avoid
            // every name that appears anywhere in the tree.
            Dictionary<string, bool> sourceNames = GetSourceNames(nodes);
            SqlQuery mergedQry = SqlQuery.CreateWithQuery();
            SelectQuery mergedSelQry = mergedQry.FirstQuery;
            Join previousMergedJoin = null;
            Dictionary<SqlQuery, UnionSource> querySources =
                new Dictionary<SqlQuery, UnionSource>();
            Dictionary<UnionSource, Dictionary<string,string>> mergedSrcColCaptions =
                new Dictionary<UnionSource, Dictionary<string, string>>();
            List<SourceColumn> addedColumns = new List<SourceColumn>();
            foreach(Zenvidex.Fenvolin.Tools.TreeNode<FormQueryData> node in nodes) {
                //create union source from query with a count of +1 to avoid namespace
                //  for sources already existing in the union source
                //  e.g. source name appears multiple times in the query
                //as sources are uniquely named, add clones of their columns in the union source
                //  in the first query level (with projections) with sourcename_columnname alias
                //combine the where clauses of the two sources with their
                //  query source parents (in the previous level)
                //  child-level query parameters are updated to master-level values
                //combine parent(s) and child(ren) with a join (from/on parts)
                FormQueryData queryData = node.Data;
                SqlQuery sourceQry = queryData.Query;
                Dictionary<string, QueryParameter> paramNameMapping = new Dictionary<string, QueryParameter>();
                bool isRootNode = node.Parent == null;

                ExtractParametersToMergedQuery(node, mergedQry.Parameters, sourceQry.Parameters, paramNameMapping);
                ReplaceParameters(sourceQry, paramNameMapping);
                PrepareTempTables(sourceQry, mergedQry);
                PrepareCtes(sourceQry, mergedQry, sourceNames);

                // ORDER BY is kept only when every union member has a TOP part. Databases such as
                // SQL Server reject ORDER BY in a derived table without TOP.
                bool allQueriesHaveTopParts = true;
                foreach(SelectQuery qry in sourceQry.QueryIterator) {
                    if(qry.Top == null) allQueriesHaveTopParts = false;
                }
                if(!allQueriesHaveTopParts) sourceQry.OrderBy.Clear();
                string sourceName = queryData.Name;
                int i = 0;
                // The source name must be unique among merged CTEs and FROM sources, e.g. Orders,
                // then Orders_1.
                while(mergedQry.With.Contains(sourceName) || mergedSelQry.From.Contains(sourceName))
                    sourceName = $"{queryData.Name}_{++i}";
                UnionSource src = UnionSource.FromSqlQuery(
                    mergedSelQry, sourceQry, sourceName);
                // The columns are captured before auxiliary columns are appended, so the auxiliary
                // columns never reach the final projection.
                addedColumns.AddRange(src.Columns);
                Dictionary<string, string> captions = new Dictionary<string, string>();
                // Captions are keyed by column name; a repeated name makes Add throw
                // ArgumentException.
                foreach(SqlQueryColumn col in sourceQry.Columns) captions.Add(col.Name, col.Caption);
                mergedSrcColCaptions.Add(src, captions);
                querySources.Add(sourceQry, src);
                UnionSource parentSource = null;
                Dictionary<QueryParameter, SourceColumn> paramToParentColumn = null;
                if(!isRootNode) {
                    parentSource = querySources[node.Parent.Data.Query];
                    paramToParentColumn = GetParamToParentColDictionary(queryData.Mappings, 
                        paramNameMapping, parentSource);
                }
                Dictionary<SourceQuery, Condition> qryConditions =
                    new Dictionary<SourceQuery, Condition>();
                Dictionary<SourceColumn, SourceQuery> colQueries = new Dictionary<SourceColumn, SourceQuery>();
                ExtractJoinConditionsAndConditionColumns(isRootNode, src, paramToParentColumn, qryConditions, colQueries);
                // For detail nodes, the copied parameters were replaced by parent columns and are
                // removed again. A parameter still used elsewhere in the merged query blocks its
                // removal; that is rethrown naming the query and parameter. The root's parameters
                // stay because its conditions still use them.
                if(!isRootNode) {
                    foreach(QueryParameter qp in paramNameMapping.Values) {
                        try {
                            mergedQry.Parameters.Remove(qp);
                        } catch(InvalidOperationException) {
                            throw new InvalidOperationException(
                                string.Format((string)(Translate)"You cannot remove parameter \"{0}.{1}\" because it is still used in the query.",
                                    queryData.Name, qp.Name));
                        }
                    }
                }
                // Auxiliary columns must exist before the conditions are rewritten to use them,
                // and src joins FROM only once its column list is final.
                Dictionary<SourceColumn, SourceColumn> col2UnionSrcAuxCol =
                    CreateAuxiliaryColumns(src, colQueries);
                mergedSelQry.From.Add(src);
                ReplaceInnerColumnsByAuxColumns(qryConditions, col2UnionSrcAuxCol);
                Condition[] parts = new Condition[qryConditions.Count];
                qryConditions.Values.CopyTo(parts, 0);
                // Union members are alternatives, so their conditions are ORed: into WHERE for the
                // root, and into the join condition for details. Each later join wraps the
                // previous one, so all details end up in one nested join tree.
                if(isRootNode) mergedSelQry.Where.Or(parts);
                else {
                    JoinType jType = queryData.JoinType;
                    Condition c = new Condition().Or(parts);
                    // A detail with no parameterised condition cannot be joined, so it throws.
                    if(!c.HasExpression)
                        throw new InvalidOperationException(
                            string.Format((string)(Translate)"Join of query %s and its parent can't be constructed, because the query has no conditions.",
                                queryData.Name));
                    previousMergedJoin =
                        (previousMergedJoin == null) 
                        ? new Join(parentSource, src, jType, c)
                        : new Join(previousMergedJoin, src, jType, c);
                }
            }
            // The chained join is added once, after all nodes are processed.
            if(previousMergedJoin != null)
                mergedSelQry.Joins.Add(previousMergedJoin);
            // Every original column is projected as SourceName_ColumnName with its original
            // caption, e.g. Orders.Total becomes Orders_Total.
            foreach(SourceColumn col in addedColumns) {
                UnionSource srcOwner = (UnionSource) col.Owner;
                string alias = $"{srcOwner.SourceName}_{col.Name}";
                mergedSelQry.Columns.Add(col, alias);
                mergedQry.Columns[alias].Caption = mergedSrcColCaptions[srcOwner][col.Name];
            }
            // Disabled columns are matched by alias. Unknown names are ignored, and null means
            // none are removed.
            if(disabledColumns == null) return mergedQry;
            foreach(string disabledCol in disabledColumns) {
                if(mergedQry.Columns.Contains(disabledCol))
                    mergedSelQry.Columns.Remove(mergedSelQry.Columns[disabledCol]);
            }
            return mergedQry;
        }
    }
}
