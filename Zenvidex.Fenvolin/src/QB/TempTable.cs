/*
 * Models a temporary table whose rows come from a union of select queries owned by a SqlQuery. It
 * also holds the table's primary key, its extra indexes and the names of its not-null columns.
 * Before a column refresh, a column removal or a clear, it visits every temp table listed after it
 * in the owner and then the owner's main query, and it rejects the change if any of them still
 * reads from it. After the change it drops indexes that lost their columns. ToString renders the
 * whole T-SQL script, and Clone and the XML pair rebuild the key and indexes against the new
 * table's columns by name, so the union's columns must be in place first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.QB
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class TempTable : SelectQueryUnion, INamed, IOwned<SqlQuery>, IXmlAware
    {
        string _name;
        readonly SqlQuery _owner;

        /// <summary>
        /// Null until SetPrimaryKey is called; each call replaces it whole, and it is rendered as a
        /// separate alter table statement.
        /// </summary>
        TempTablePrimaryKey _primaryKey;

        /// <summary>
        /// Created lazily by Indexes; the change handlers read the field directly and treat null as
        /// having no indexes.
        /// </summary>
        TempTableIndexCollection _indexes;

        /// <summary>
        /// Stores names rather than column objects; null means ToSqlType is called with notNull
        /// false for every column.
        /// </summary>
        string[] _notNullColumns;

        internal TempTable(SqlQuery owner, string name)
        {
            _owner = owner;
            _name = name;
        }

        /// <summary>
        /// Returns a table with one fresh query from CreateQuery already added, so it has a column
        /// set from the start; the table is not yet in the owner's TempTables, so the
        /// ModifiedInternal writes made here do not reach the owner.
        /// </summary>
        internal static TempTable CreateWithQuery(SqlQuery owner, string name)
        {
            TempTable table = new TempTable(owner, name);
            SelectQuery query = table.CreateQuery();
            table.Add(query);
            return table;
        }

        public SqlQuery Owner
        {
            get { return _owner; }
        }

        /// <summary>
        /// The owning SqlQuery serves as the union's main query, so modification state is both read
        /// from it and written to it.
        /// </summary>
        internal protected override SqlQuery MainQuery
        {
            get { return _owner; }
        }

        internal protected override bool ModifiedInternal
        {
            get { return MainQuery.ModifiedInternal; }
            // Writes reach the owner only once this table is in its TempTables, so building,
            // cloning or loading a table that is not yet listed leaves the owner's flag untouched;
            // the getter always reads the owner.
            set
            {
                if (Owner.TempTables.Contains(this))
                    MainQuery.ModifiedInternal = value;
            }
        }

        internal protected override void RootOnInsertComplete(int index, List<SelectQuery> queries, PropertyType[] newTypes)
        {
            base.RootOnInsertComplete(index, queries, newTypes);
            ModifiedInternal = true;
        }

        internal protected override void RootOnRemoveComplete(int index, List<SelectQuery> queries, PropertyType[] newTypes)
        {
            base.RootOnRemoveComplete(index, queries, newTypes);
            if (_indexes != null)
            {
                // With no queries left the table has no columns, so every index would refer to
                // missing columns and all of them are dropped.
                if (QueryCount == 0)
                    _indexes.Clear();
            }
            ModifiedInternal = true;
        }

        public string Name { get { return _name; } }

        internal void SetName(string name)
        {
            _name = name;
        }

        public TempTableIndexCollection Indexes { get { return _indexes ?? (_indexes = new TempTableIndexCollection(this)); } }

        public TempTableIndex PrimaryKey { get { return _primaryKey; } }

        /// <summary>
        /// Columns are gathered into one array, checked by OnTempTableIndexValidate, and only then
        /// stored, so a failed check throws and keeps the previous key; a new call replaces the old
        /// key rather than adding to it.
        /// </summary>
        public void SetPrimaryKey(UnionColumn column, params UnionColumn[] otherColumns)
        {
            if (column == null)
                throw new ArgumentNullException("column");

            List<UnionColumn> columns = new List<UnionColumn> { column };

            if (otherColumns != null && otherColumns.Length > 0)
                columns.AddRange(otherColumns);

            TempTablePrimaryKey primaryKey = new TempTablePrimaryKey(this, columns.ToArray());
            
            OnTempTableIndexValidate(primaryKey);

            _primaryKey = primaryKey;
            ModifiedInternal = true;
        }

        /// <summary>
        /// Every column must belong to this table, or NotSupportedException is thrown before
        /// anything is stored; only the names are kept, ToString matches them against column names
        /// when writing each type, and a later call replaces the whole list.
        /// </summary>
        public void SetNotNullColumns(UnionColumn column, params UnionColumn[] otherColumns)
        {
            if (column == null)
                throw new ArgumentNullException("column");

            List<UnionColumn> columns = new List<UnionColumn> { column };

            if (otherColumns != null && otherColumns.Length > 0)
                columns.AddRange(otherColumns);

            foreach (UnionColumn c in columns)
            {
                if (!Columns.Contains(c))
                    throw new NotSupportedException();
            }

            _notNullColumns = columns.Select(c => c.Name).ToArray();
            ModifiedInternal = true;
        }

        public UnionColumnCollection Columns
        {
            get { return InnerReadOnlyUnionColumns; }
        }

        /// <summary>
        /// Returns the column name, a space, and the SQL type that Converter.ToSqlType gives for
        /// the column's property type, its nullability and the current database location.
        /// </summary>
        static string ColumnToTempTableColumn(IColumn f, bool notNull)
        {
            string type = Converter.ToSqlType(f.PropType, notNull, SqlGenerationContext.GetDatabaseLocation());
            return f.Name + @" " + type;
        }

        /// <summary>
        /// Runs after a union change that RaiseRootUpdating has allowed. A refresh of the column
        /// set clears every index and the primary key, a removal drops each index or key that lists
        /// the removed column's name, and a clear drops the key; other actions leave them as they
        /// are, and an unknown action throws.
        /// </summary>
        protected override void RaiseRootUpdated(UnionRootChangeEventArgs args)
        {
            switch (args.ChangeAction)
            {
                case UnionChangeAction.ColumnCollectionChange:
                    var ee = args.SingleQueryColumnsChangeArgs;
                    switch (ee.Action)
                    {
                        case CollectionChangeAction.Add:
                            break;

                        case CollectionChangeAction.Refresh:
                            if (_indexes != null && _indexes.Count > 0)
                                _indexes.Clear();
                            _primaryKey = null;
                            break;

                        case CollectionChangeAction.Remove:
                            if (_primaryKey != null && _primaryKey.Columns.Contains(ee.Element.Name))
                                _primaryKey = null;
                            if (_indexes != null)
                            {
                                // Walks backwards so RemoveAt does not shift entries not yet
                                // checked; with indexes [a], [a,b] and [c] and column a removed,
                                // positions 1 and 0 go and [c] stays.
                                for (var i = _indexes.Count - 1; i >= 0; i--)
                                {
                                    if (_indexes[i].Columns.Contains(ee.Element.Name))
                                        _indexes.RemoveAt(i);
                                }
                            }
                            break;
                    }
                    break;
                case UnionChangeAction.AddQuery:
                    break;

                case UnionChangeAction.RemoveQuery:
                    break;

                case UnionChangeAction.Clear:
                    _primaryKey = null;
                    break;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
            base.RaiseRootUpdated(args);
        }

        /// <summary>
        /// Runs before a union change and stops it by throwing InvalidOperationException. Refresh
        /// and clear require that nothing later reads this table at all, while a column removal
        /// requires only that nothing reads that column; adding columns or queries is always
        /// allowed.
        /// </summary>
        protected override void RaiseRootUpdating(UnionRootChangeEventArgs args)
        {
            switch (args.ChangeAction)
            {
                case UnionChangeAction.ColumnCollectionChange:
                    var ee = args.SingleQueryColumnsChangeArgs;
                    switch (ee.Action)
                    {
                        case CollectionChangeAction.Add:
                            break;

                        case CollectionChangeAction.Refresh:
                            CheckNotUsed(null);
                            break;

                        case CollectionChangeAction.Remove:
                            // The index still points at the column about to be removed, because
                            // this runs before the collection changes.
                            CheckColumnNotUsed(Columns[ee.Index]);
                            break;
                    }
                    break;

                case UnionChangeAction.Clear:
                    CheckNotUsed(null);
                    break;

                case UnionChangeAction.AddQuery:
                    break;

                case UnionChangeAction.RemoveQuery:
                    break;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }

            base.RaiseRootUpdating(args);
        }

        /// <summary>
        /// A null column means there is nothing to check. The visitor throws on any union source
        /// column that wraps this exact column object, and CheckNotUsed turns that throw into the
        /// error naming the column and the table.
        /// </summary>
        void CheckColumnNotUsed(UnionColumn colToSearch)
        {
            if (colToSearch == null)
                return;

            SourceColumnVisitor v = new SourceColumnVisitor(delegate(SourceColumn col)
            {
                var unionCol = col as UnionSourceColumn;
                if (unionCol != null)
                {
                    if (unionCol.Wrappee == colToSearch)
                        throw new ArgumentException();
                }
            });
            CheckNotUsed(v, string.Format((string)(Translate)"Столбец {0} временной таблицы {1} используется в запросе", colToSearch.Name, Name));
        }

        void CheckNotUsed(string message)
        {
            // удаление с позиции n-1 возможно только если не используется в позиции > n-1
            SourceVisitor v = new SourceVisitor(CheckSource);
            CheckNotUsed(v, message);
        }

        /// <summary>
        /// Throws when a source is this very temp table; the exception only signals a match, and
        /// CheckNotUsed replaces it.
        /// </summary>
        void CheckSource(SourceBase source)
        {
            var tempTableSource = source as TempTableSource;
            if (tempTableSource != null)
            {
                if (tempTableSource.TempTable == this)
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Visits every temp table after this one in the owner's list and then the owner's main
        /// query, skipping earlier tables. For tables A, B and C, with this table as B at position
        /// 1, only C and the main query are visited. A table that is not in the list returns at
        /// once.
        /// </summary>
        void CheckNotUsed(Visitor v, string message)
        {
            if (string.IsNullOrEmpty(message))
                message = (string)(Translate)"Временная таблица уже не может быть модифицирована.";
            int pos = _owner.TempTables.IndexOf(this);
            if (pos < 0)
                return;

            TempTableCollection tempTables = _owner.TempTables;
            try
            {
                for (int i = pos + 1; i < tempTables.Count; i++)
                    tempTables[i].Accept(v);
                _owner.Accept(v);
            }
            catch
            {
                // Any exception raised during the visit, not only the visitors' ArgumentException,
                // becomes this InvalidOperationException with the given or default message.
                throw new InvalidOperationException(message);
            }
        }

        /// <summary>
        /// Throws ArgumentException if any of the index's columns is not one of this table's column
        /// objects; SetPrimaryKey calls it before a key is stored.
        /// </summary>
        public void OnTempTableIndexValidate(TempTableIndex index)
        {
            foreach (UnionColumn c in index.Columns)
            {
                if (!Columns.Contains(c))
                {
                    throw new ArgumentException((string)(Translate)"Запрос содержит столбец, которого не содержится во временной таблице", "columns");
                }
            }
        }

        /// <summary>
        /// Builds the script in order: drop the temp table if tempdb already has one by this name,
        /// create it with one line per column, add the primary key, write the CTEs, insert the
        /// union's select followed by a semicolon, then create each index on the filled table.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(@"if object_id('tempdb.." + Name + @"') is not null drop table " + Name + @";");
            sb.Append(@"create table ").AppendLine(Name);

            sb.AppendLine(@"(");

            for (int i = 0; i < Columns.Count; i++)
            {
                UnionColumn f = Columns[i];
                sb.Append(ColumnToTempTableColumn(f,
                          _notNullColumns != null && _notNullColumns.Contains(f.Name)));

                // Only the last column ends without a comma, so two columns give the first
                // definition followed by a comma and the second followed by a bare line break.
                if (i == Columns.Count - 1)
                    sb.AppendLine();
                else
                    sb.AppendLine(@",");
            }

            sb.AppendLine(@")");

            if (PrimaryKey != null)
                sb.AppendLine(PrimaryKey.ToString()).AppendLine();

            if (With.Count > 0)
                sb.AppendLine(GetCteString());

            sb.Append(@"insert into ").AppendLine(Name);
            sb.Append(base.ToString()).AppendLine(@";");

            // Reading Indexes here creates an empty collection when none exists, so the loop then
            // writes nothing.
            foreach (TempTableIndex index in Indexes)
            {
                sb.AppendLine();
                sb.Append(index);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TempTable"/> class.
        /// </summary>
        /// <param name="original">The original.</param>
        /// <param name="ownerClone">The owner clone.</param>
        internal TempTable(TempTable original, SqlQuery ownerClone)
            : base(original)
        {
            _name = original._name;
            _owner = ownerClone;
        }

        /// <summary>
        /// Clones the specified original.
        /// </summary>
        /// <param name="original">The original.</param>
        void CloneHelper(TempTable original)
        {
            base.CloneHelper(original);

            // base.CloneHelper must run first, because the key and the indexes are rebuilt by
            // looking up this clone's columns by name.
            if (original._primaryKey != null)
                _primaryKey = original._primaryKey.Clone(this);

            if (original._notNullColumns != null)
                _notNullColumns = original._notNullColumns;

            if (original._indexes != null)
            {
                // Indexes creates the collection on the clone, and each index is cloned against
                // this table rather than the original.
                TempTableIndexCollection cl = Indexes;
                foreach (TempTableIndex index in original._indexes)
                    cl.Add(index.Clone(this));
            }
        }

        /// <summary>
        /// Clones the specified owner clone.
        /// </summary>
        /// <param name="ownerClone">The owner clone.</param>
        /// <returns></returns>
        internal TempTable Clone(SqlQuery ownerClone)
        {
            // The constructor sets only the name and the new owner, and CloneHelper copies the
            // content afterwards; the clone is not added to ownerClone's TempTables here.
            TempTable clone = new TempTable(this, ownerClone);
            clone.CloneHelper(this);
            return clone;
        }

        // Xml serialization
        void IXmlAware.ToXml(XmlInfo info)
        {
            // Writes this table's own fields first and then the union's content through ToXml; the
            // reading constructor reads back the same keys.
            info.AddString(_name, @"temp_table_name");
            info.AddValue(_owner, @"owner");
            if (_primaryKey != null)
                info.AddValue(_primaryKey, @"primary_key");
            if (_notNullColumns != null)
                info.AddArray(_notNullColumns, @"not_null_columns");
            Tools.AddCollectionToXmlInfo<TempTableIndex>(info, _indexes, @"indexes");
            ToXml(info);
        }

        internal TempTable(XmlInfo info)
        {
            // Registers this instance with info before anything is read, which is also before the
            // nested key and indexes, whose XML carries an owner entry pointing back to a temp
            // table.
            info.AddToDictionary(this);

            _name = info.GetString(@"temp_table_name");
            _owner = (SqlQuery)info.GetValue(@"owner");
            // FromXml loads the union and its columns before the key and indexes are read, since
            // TempTableIndex resolves its stored column names through the owner's Columns.
            FromXml(info);
            // The key and the not-null list are written only when set.
            _primaryKey = info.Contains(@"primary_key") ? (TempTablePrimaryKey)info.GetValue(@"primary_key") : null;
            _notNullColumns = info.Contains(@"not_null_columns") ? info.GetArray<string>(@"not_null_columns") : null;
            TempTableIndex[] indexArr = info.GetArray<TempTableIndex>(@"indexes");
            // With no stored indexes, _indexes stays null, and Indexes creates an empty collection
            // on first use.
            if (indexArr == null)
                return;

            _indexes = new TempTableIndexCollection(this);
            Tools.FillCollectionFromArray(indexArr, _indexes);
        }
    }
}
