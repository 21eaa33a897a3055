/*
 * Base for all generators. It collects builders in a list, hands out ids, and on SaveAll turns the
 * list into a DataTable sent as one table-valued parameter to a stored procedure. Builders are
 * created through GetNewId and RegisterNew. SaveAll then sorts them by the subclass's GetSortKey,
 * fills one row per builder from the subclass's column mappings, runs the command once and empties
 * the list. Subclasses supply the columns, the sort key and an optional consistency check, and
 * Dispose drops unsaved items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data.Generators.Core
{
    internal abstract class BulkGenerator<TBuilder, TIBuilder> :
        IBulkGenerator<TIBuilder>,
        IBulkGeneratorInternals<TBuilder> where TBuilder : ObjectBuilderBase, TIBuilder
        where TIBuilder : IObjectBuilder
    {
        private readonly Application _app;
        /// <summary>
        /// Pending builders in registration order; the initial capacity comes from the id
        /// strategy's initial range count, which limits list growth.
        /// </summary>
        private readonly IList<TBuilder> _items;
        private readonly NewIdGenerator _newIdGenerator;
        private readonly string _procedureName;
        private readonly string _tableParamName;
        private readonly string _tableTypeName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BulkGenerator(Application app, INewIdGenerationStrategy newIdGenerationStrategy, string tableTypeName, string tableParamName,
            string procedureName)
        {
            _app = app;
            _tableTypeName = tableTypeName;
            _tableParamName = tableParamName;
            _procedureName = procedureName;

            _newIdGenerator = new NewIdGenerator(app, Vocabulary.Update_fastcode_set, newIdGenerationStrategy);
            _items = new List<TBuilder>(newIdGenerationStrategy.InitialRangeCount);

            // Starts from the application's level, can be changed for each generator, and is
            // passed with the command on save.
            LoggingLevel = app.LoggingLevel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract TableVarColumn<TBuilder>[] GetTableVarColumns();

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract string GetSortKey(TIBuilder item);

        public LoggingLevel LoggingLevel { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveAll()
        {
            // An empty list returns before any table is built or any database call is made.
            if (_items.Count == 0)
            {
                return;
            }

            var tableVarColumns = GetTableVarColumns();

            using (var dt = new DataTable(Vocabulary.fastcode)) // Имя неважно - таблица анонимная.
            {
                foreach (var tableVarColumn in tableVarColumns)
                {
                    dt.Columns.Add(tableVarColumn.ColumnName, tableVarColumn.ColumnType);
                }

                // Rows are added in sort key order, not in registration order.
                foreach (var item in _items.OrderBy(i => GetSortKey(i)))
                {
                    var row = dt.NewRow();
                    foreach (var tableVarColumn in tableVarColumns)
                    {
                        var value = tableVarColumn.GetColumnValue(item);
                        // Null values become DBNull, which ADO.NET sends as SQL NULL.
                        row[tableVarColumn.ColumnName] = value ?? DBNull.Value;
                    }
                    dt.Rows.Add(row);
                }

                using (var command = new SqlCommand(Vocabulary.exec_label + _procedureName + Vocabulary._param_label + _tableParamName))
                {
                    var parameter = command.Parameters.AddWithValue(_tableParamName, dt);
                    // The Structured type and the TypeName tell SQL Server which user-defined
                    // table type the DataTable is sent as.
                    parameter.SqlDbType = SqlDbType.Structured;
                    parameter.TypeName = _tableTypeName;

                    try
                    {
                        // The four extra numeric arguments are passed only outside a transaction;
                        // inside one, the command gets none of them.
                        if (_app.InTransaction)
                        {
                            _app.ExecuteCommandNonQuery(command, LoggingLevel);
                        }
                        else
                        {
                            _app.ExecuteCommandNonQuery(command, LoggingLevel, 1000, 2000, 4000, 8000);
                        }
                    }
                    catch (SqlException e)
                    {
                        // Only a SqlException is handed to the filter, together with the
                        // application's error context; other exceptions propagate unchanged.
                        SqlExceptionFilter.ThrowError(this, e, SqlErrorContext.Create(_app));
                    }
                }
            }

            // Reached only when no exception escapes the block above; clearing lets the same
            // generator collect and save another batch.
            _items.Clear();
        }

        /// <summary>
        /// Returns the live list through covariance, which works because TBuilder is a class
        /// deriving from TIBuilder. Callers therefore see later additions and the clear after
        /// saving.
        /// </summary>
        public IReadOnlyCollection<TIBuilder> Items { [MethodImpl(MethodImplOptions.NoInlining)] get { return (IReadOnlyCollection<TIBuilder>)_items; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        long IBulkGeneratorInternals<TBuilder>.GetNewId()
        {
            return _newIdGenerator.GetNewId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        TBuilder IBulkGeneratorInternals<TBuilder>.RegisterNew(TBuilder newItem)
        {
            _items.Add(newItem);
            return newItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IBulkGeneratorInternals<TBuilder>.CheckConsistency()
        {
            DoCheckConsistency();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // Clears without saving, so any unsaved builder is discarded.
            _items.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoCheckConsistency()
        {
        }
    }
}
