/*
 * Provides a base list whose items are rows loaded from SQL Server through a lazily created
 * DataAdapter. PrepareInternal and OpenInternal compile the select and refresh SqlQuery objects to
 * SQL, merge the list Filter into the select query, bind list Params to command parameters, fill a
 * DataTable and size the list from its row count. Each DataObject item is bound to the DataRow at
 * the same index. Apply saves pending row changes, opening its own transaction when none is active
 * and retrying after deadlocks. Quick search, the owner caption and hierarchy, single values and
 * query export all read the loaded table or the list parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data.QueryBuilder;
using Zenvidex.Fenvolin.Data.QueryBuilder.TableTypes;
using Zenvidex.Fenvolin.QB;
#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Derived lists supply their SQL by building SelectSqlQuery and RefreshSqlQuery in BuildQuery,
	/// or by setting the adapter SQL texts directly.
	/// </summary>
	[ComVisible(false)]
	public abstract class DataObjectList : BizObjectList
	{
		#region Fields
		
		/// <summary>
		/// Created on first use through the DataAdapter property; every SQL text, parameter and
		/// timeout in this class is held by this adapter.
		/// </summary>
		private DataAdapter _adapter;
		private SqlQuery _refreshSqlQuery;
		/// <summary>
		/// Created on demand by the Filter getter, and ANDed into the select query by MergeFilter
		/// on each open.
		/// </summary>
		private Condition _filter;
		private SqlQuery _selectSqlQuery;
		/// <summary>
		/// Resolved once in the constructor, and -1 when the runtime type carries no
		/// SourceObjectTypeAttribute.
		/// </summary>
		private readonly long _sourceObjectType;
		/// <summary>
		/// Row-to-item cache read by GetItemByRow, cleared only just before a fill and on close.
		/// </summary>
		private readonly Dictionary<DataRow, DataObject> _itemMap;
		private Dictionary<Type, long> _sourceObjectTypes;
		/// <summary>
		/// Reset to null after each fill and after each save, so that the DataTable getter fetches
		/// the adapter's current table again.
		/// </summary>
		private DataTable _table;
		
		#endregion
		
		#region Constructors and internal logic
		
		internal DataAdapter DataAdapter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _adapter ?? (_adapter = Application.CreateDataAdapter()); }
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DataObjectList()
		{
			// The map is created before GetSourceObjectType runs, and the field is readonly, so it
			// stays the same instance for the life of the list.
			_itemMap = new Dictionary<DataRow, DataObject>();
			UseWeakReference = true;
			_sourceObjectType = GetSourceObjectType();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void CreatedInternal()
		{
			base.CreatedInternal();
			// Runs after construction, so the adapter is created here if it does not exist yet and
			// takes the application-wide timeout.
			CommandTimeout = Application.CommandTimeout;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private long GetSourceObjectType()
		{
			// Looks in the cache for the runtime type first, then reads the attribute, inherited
			// ones included, and takes the first match.
			if (_sourceObjectTypes == null)
				_sourceObjectTypes = new Dictionary<Type, long>();
			
			if (_sourceObjectTypes.ContainsKey(GetType()))
				return _sourceObjectTypes[GetType()];
			
			object[] customAttrs = GetType().GetCustomAttributes(typeof(SourceObjectTypeAttribute), true);
			
			if (customAttrs.Length != 0)
				return ((SourceObjectTypeAttribute)customAttrs[0]).Value;
			
			return -1;
			
		}

		
		internal bool AreObjectWrappers
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _sourceObjectType > 0 && string.IsNullOrEmpty(InsertSQL) && string.IsNullOrEmpty(UpdateSQL); }
		}

		#endregion Constructors and internal logic
		
		#region Properties
		
		protected SqlQuery SelectSqlQuery
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _selectSqlQuery ?? (_selectSqlQuery = new SqlQuery()); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Stores a clone, so later changes the caller makes to the passed query do not
				// reach this list.
				_selectSqlQuery = value != null ? value.Clone() : null;
			}
		}
		
		public int CommandTimeout
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DataAdapter.CommandTimeout; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { DataAdapter.CommandTimeout = value; }
		}
		
		protected SqlQuery RefreshSqlQuery
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _refreshSqlQuery ?? (_refreshSqlQuery = new SqlQuery()); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_refreshSqlQuery = value != null ? value.Clone() : null;
			}
		}
		
		protected internal DataTable DataTable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_table == null)
				{
					// Items created before this table existed may still point at rows of an
					// earlier table; when the counts match they are rebound by position.
					_table = DataAdapter.GetDataTable();
					
					if (Count > 0 && _table.Rows.Count == Count)
						UpdateBizObjectRowsInConnectedMode();
				}
				
				return _table;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateBizObjectRowsInConnectedMode()
		{
			// Finds the first item that has a row. If that row belongs to a different table than
			// the current one, every item i is reattached to row i. For example, with three items
			// where item 0 has no row and item 1 holds a row of an old table, all three are bound
			// to rows 0, 1 and 2.
			DataObject obj = (DataObject)this[0];
			
			int i = 0;
			while (obj.DataRow == null)
			{
				i++;
				if (i >= Count)
					break;
				obj = (DataObject)this[i];
			}
			
			if (obj.DataRow != null && !ReferenceEquals(obj.DataRow.Table, _table))
			{
				i = 0;
				for (; i < Count; i++)
				{
					obj = (DataObject)this[i];
					obj.AttachToDataRow(this, _table.Rows[i]);
				}
			}
		}
		
		public long SourceObjectType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _sourceObjectType; }
		}
			
		#endregion Properties

		#region Params Support

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetCommandParams()
		{
			if (SelectSqlQuery != null)
			{
				// Copies list Params into the matching parameters of the select query, so that
				// nested queries built from it see the same values.
				foreach (QueryParameter propParam in SelectSqlQuery.Parameters)
					if (Params.Contains(propParam.Name))
						// Pass custom params from the view's query to the same query of data adapter (recursively)
						propParam.Value = Params[propParam.Name].Value;
			}
			
			// Params for Select
			var paramsCopy = DataAdapter.Parameters.MakeCopy();
			foreach (SqlParameter dbParam in paramsCopy)
			{
				// Drops the first character of the name, so "@Owner" is matched against the list
				// parameter "Owner".
				string p = dbParam.ParameterName.Substring(1);
				// List Params take precedence; the query's own parameter value is used only when
				// the list has no parameter of that name.
				if (Params.Contains(p))
				{
					var param = Params[p];
					var dbParamCopy = DataAdapter.Parameters[dbParam.ParameterName];
					var value = param.Value;

					if (param.Type == ParamType.Table)
					{
						// Table parameters are sent as structured values of the named SQL table
						// type, and null values are sent as DBNull.
						dbParamCopy.Value = value.ToTable();
						dbParamCopy.SqlDbType = SqlDbType.Structured;
						dbParamCopy.TypeName = value.GetTableTypeName();
					}
					else
					{
						dbParamCopy.Value = value ?? DBNull.Value;
					}
				}
				else if (_selectSqlQuery != null && _selectSqlQuery.Parameters.Contains(p))
				{
					QueryParameter propParam = _selectSqlQuery.Parameters[p];
					if (propParam.PropType == PropertyType.Table)
					{
						// специфическая обработка табличных параметров для преобразования из источника во временную таблицу в БД
						if (DataAdapter.Parameters.Contains(dbParam.ParameterName))
							DataAdapter.Parameters.Remove(DataAdapter.Parameters[dbParam.ParameterName]);

						var propTableParam = (ITableQueryParameter)propParam;
						// The parameter is re-added rather than changed in place, so it carries
						// the DataTable value together with the Structured type and the type name.
						var dbTableParam = DataAdapter.Parameters.AddWithValue(dbParam.ParameterName, propTableParam.ValueAsDataTable);

						dbTableParam.SqlDbType = SqlDbType.Structured;
						dbTableParam.TypeName = propTableParam.DatabaseTypeName;
					}
					else
					{
						object value = propParam.Value;
						DataAdapter.Parameters[dbParam.ParameterName].Value = value ?? DBNull.Value;
					}
				}
			}
		}
		#endregion Params Support
		
		#region Open/Close
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual string GetQuerySQL(SqlQuery query)
		{
			return query.ToSql(Application.DatabaseCollation);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void PrepareInternal()
		{
			base.PrepareInternal();
			// Both hooks run before the SQL is compiled, so anything they add to the queries ends
			// up in the adapter's SQL text.
			BuildQuery();		// Virtual
			BuiltQuery();		// Virtual
			if (_selectSqlQuery != null && !_selectSqlQuery.IsEmpty)
				DataAdapter.SelectSQL = GetQuerySQL(_selectSqlQuery);
				
			if (_refreshSqlQuery != null && !_refreshSqlQuery.IsEmpty)
				DataAdapter.RefreshSQL = GetQuerySQL(_refreshSqlQuery);
		
			// Parameters are bound only after the SQL text is set, because the loop walks the
			// adapter's parameter collection.
			SetCommandParams();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void BuiltQuery()
		{
			// нужен для адаптации смешанных таблиц
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void PreparedInternal()
		{
			if (_selectSqlQuery == null)
				return;
	
			SqlQueryColumnCollection queryColumns = _selectSqlQuery.Columns;

			foreach (PropertyDef propDef in PropertyDefs)
			{
				FieldPropertyDef idp = propDef as FieldPropertyDef;
				// Copies each field property's role onto the query column with the same field
				// name; properties not backed by a field, or with no matching column, are skipped.
				if (idp != null && queryColumns.Contains(idp.FieldName))
					queryColumns[idp.FieldName].PropertyRole = idp.PropertyRole;
			}
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MergeFilter(SqlQuery q)
		{

			if (q == null || _filter == null || !_filter.HasExpression)
				return;

			// Заполнение фильтра выполняется с учетом порядка объединения (порядка JOIN), поэтому
			// добавление в фильтр колонки приведет к ошибке "Неоднозначное имя столбца 'column_name'",
			// если имя колонки присутствует в таблицах, которые соединены разными условиями вида и имеются
			// в разных веточках дерева соединений.
			foreach (SelectQuery query in q.QueryIterator)
				query.Where.And(_filter.ToQueryFilter(query));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OpenInternal()
		{
			// The filter is merged into the query before the SQL is compiled, so filter conditions
			// reach the server rather than being applied in memory.
			MergeFilter(_selectSqlQuery);
			if (_selectSqlQuery != null && !_selectSqlQuery.IsEmpty && !_selectSqlQuery.IsEmpty)
				DataAdapter.SelectSQL = GetQuerySQL(_selectSqlQuery);
				
			if (_refreshSqlQuery != null && !_refreshSqlQuery.IsEmpty)
				DataAdapter.RefreshSQL = GetQuerySQL(_refreshSqlQuery);
		
			SetCommandParams();
			
			try
			{
				if (Application.InTransaction)
					DataAdapter.ApplyTransaction();
				// Зачищаем только перед Fill. Если очистить в CloseInternal, то анонимным объектам с динамическим DataRow
				// не будет к чему привязаться.
				_itemMap.Clear();
				DataAdapter.FillDataTable();
				_table = null;
			}
			catch (SqlException e)
			{
				SqlExceptionFilter.ThrowError(this, e, SqlErrorContext.Create(Application));
			}
			finally
			{
				DataAdapter.ClearTransaction();
			}
			
			// Sizes the list from the new row count; items are created lazily through
			// CreateBizObject.
			AllocateList(DataTable.Rows.Count);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CloseInternal()
		{
			// Clears the cached owner caption, so the next read after reopening rebuilds it from
			// the current owner parameter.
			ClearItems();
			DataAdapter.ClearDataTable();
			_itemMap.Clear();
			_ownerCaption = null;
			_ownerCaptionAssigned = false;
			_ownerHierarchyAssigned = false;
		}
		
		#endregion Open/Close
		
		#region MakeBizObject methods

		protected override Type ItemType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.ItemType; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// DataObject itself fails this check, because IsSubclassOf is false for the same
				// type; only derived types are accepted.
				if (!value.IsSubclassOf(typeof(DataObject)))
					throw new InvalidBizObjectTypeException(this, value.ToString());
				
				base.ItemType = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override BizObject CreateBizObject(int index)
		{
			DataObject obj = (DataObject)FastActivator.CreateInstance(ItemType);
			obj.SetOwner(this);
			// A negative index creates an item that is not bound to any row of the table.
			obj.AttachToDataRow(this, index >= 0 ? DataTable.Rows[index] : null);
			return obj;
		}
		#endregion MakeBizObject methods
		
		#region DataAdapter SQLs delegates
		
		internal string SelectSQL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Every SQL text accessor calls Validate before it reads or writes the adapter's
				// command text.
				Validate();
				return DataAdapter.SelectSQL;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Validate();
				DataAdapter.SelectSQL = value;
			}
		}
		
		internal string InsertSQL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Validate();
				return DataAdapter.InsertSQL;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Validate();
				DataAdapter.InsertSQL = value;
			}
		}
		
		internal string UpdateSQL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Validate();
				return DataAdapter.UpdateSQL;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Validate();
				DataAdapter.UpdateSQL = value;
			}
		}
		
		internal string DeleteSQL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Validate();
				return DataAdapter.DeleteSQL;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Validate();
				DataAdapter.DeleteSQL = value;
			}
		}

		internal string RefreshSQL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Validate();
				return DataAdapter.RefreshSQL;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Validate();
				DataAdapter.RefreshSQL = value;
			}
		}
			
		#endregion DataAdapter SQLs delegates
		
		#region UpdateStatuses
		
		public override bool ReadOnly
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Read-only unless the base allows changes and the adapter can run at least one of
				// insert, update or delete.
				if (base.ReadOnly)
					return true;
				
				if (DataAdapter.CanInsert) return false;
				if (DataAdapter.CanUpdate) return false;
				if (DataAdapter.CanDelete) return false;
				
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ReadOnly = value;
			}
		}

		public override bool CanEdit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.CanEdit && DataAdapter.CanUpdate; }
		}
		
		public override bool CanInsert
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.CanInsert && DataAdapter.CanInsert; }
		}
		
		public override bool CanDelete
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.CanDelete && DataAdapter.CanDelete; }
		}
		
		#endregion UpdateStatuses

		#region DataTable ops

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DataRow NewRow()
		{
			// The row is added to the table at once, so it is counted among the pending changes
			// that Apply sends.
			DataRow row = DataTable.NewRow();
			DataTable.Rows.Add(row);
			return row;
		}

		#endregion DataTable ops
		
		#region Apply
		

		/// <summary>
		/// Sleep in milliseconds before attempts one to four. If all four deadlock, a fifth attempt
		/// follows after 4000 * 2 = 8000 ms, and any error from that attempt goes to the caller.
		/// </summary>
		private static readonly int[] DeadlockIntervals = new [] { 0, 1000, 2000, 4000 };
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Apply(bool raiseEvent)
		{
			bool hasChanges = DataTable.GetChanges() != null;
			if (!hasChanges)
				hasChanges = Modified;
			if (!hasChanges)
				return;
			 
            // The original SQL texts are saved here and restored in the outer finally, so the
            // generator prefixes and the wrapper delete do not build up across calls.
            string insertSql = InsertSQL;
            string updateSql = UpdateSQL;
            string deleteSql = DeleteSQL;
            try
            {
				if (AreObjectWrappers)
	                DeleteSQL = "delete from dbo.sxsource " +
	                            "where sourceobject_type = @sxsource_sourceobject_type and sourceobject_id = @sxsource_sourceobject_id";
				
                foreach (PropertyDef propDef in PropertyDefs)
                {
					IdentityFieldPropertyDef id = propDef as IdentityFieldPropertyDef;
					if (id != null && !string.IsNullOrEmpty(id.Generator))
						InsertSQL = string.Format("set @\"{0}\" = {1}; {2}", id.FieldName, id.Generator, InsertSQL);
                }
				// Parameters are rebound after the SQL texts change, because the adapter's
				// parameter set follows its commands.
				SetCommandParams();

				// True when no outer transaction is open, so this call owns the transaction: it
				// begins one per attempt, commits it and rolls it back. Inside an outer
				// transaction a deadlock is rethrown to the caller instead of retried.
				bool inTransaction = !Application.InTransaction;

				try
				{
					bool lastTried = true; // Установим в false перед break внутри цикла, если не было DeadlockException

	                foreach (int interval in DeadlockIntervals)
	                {
						try
						{
		                    if (interval > 0)
		                        System.Threading.Thread.Sleep(interval); // Спим в начале, чтобы исключить немедленный повтор.
		                    TryToApplyInternal(inTransaction);
		                    lastTried = false;
		                    break; // Выходим, если ошибки не было.
						}
	                    catch (DeadlockException)
	                    {
	                        if (!inTransaction)
	                            throw;
	                        
	                        Application.Rollback(); // Отмена любых изменений в любых транзакциях
	                        DataAdapter.ClearTransaction(); // В случае взаимоблокировки состояние адаптера не определено. Теоретически, достаточно обработать только SqlCommand, но этого API не предоставляет.
	                    }
	                }

					// Дадим одну последнюю попытку, после большей паузы
					if (lastTried)
					{
                        System.Threading.Thread.Sleep(DeadlockIntervals[DeadlockIntervals.Length - 1] * 2);
						TryToApplyInternal(inTransaction);
					}
					
					// Приняли изменения
					if (inTransaction)
						Application.Commit();

					// Items are committed and the base Apply runs only after the database work has
					// been committed.
					CommitAll();
					base.Apply(raiseEvent);
					DataTable.RejectChanges();
				}
				finally
				{
					// Rolls back the transaction opened by this call when the save did not
					// complete; pending edits stay in the table for a retry.
					if (inTransaction && Application.InTransaction) 
						Application.Rollback();
				}
			}
			finally
			{
               	InsertSQL = insertSql;
               	UpdateSQL = updateSql;
               	DeleteSQL = deleteSql;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TryToApplyInternal(bool useTransaction)
		{
            // A new ReadCommitted transaction is begun for each attempt, because the deadlock
            // handler in Apply has already rolled back the previous one.
            if (useTransaction) // Beginning deadlockable transaction
                Application.BeginTransaction(IsolationLevel.ReadCommitted);

            DataAdapter.ApplyTransaction();
			
			try
			{
                ApplyInternal();
			}
			catch (SqlException e)
			{
				// Apply's retry loop catches DeadlockException from this call; other errors pass
				// straight out of Apply.
				SqlExceptionFilter.ThrowError(this, e, SqlErrorContext.Create(Application));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void ApplyInternal()
		{
			DataAdapter.UpdateDataTable(DataTable);
			// Dropping the table reference makes the next DataTable read take the adapter's
			// current table after the update.
			_table = null;
			// При использовании батчей идентификаторы сгенерированных записей не обновятся
			if (DataAdapter.UpdateBatchSize != 1)
				// Перезагружаем с сервера, чтобы подтянулись значения IDENTITY-полей 
				Refresh();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RefreshItem(DataObject item)
		{
			if (item == null) 
				return;

			// Blanks the update command while the row is marked modified, so that Apply finds a
			// pending change; the previous text is restored in the finally block even if Apply
			// throws.
			string oldUpdateSQL = DataAdapter.UpdateSQL;

			try
			{
				DataAdapter.UpdateSQL = null;
				// Не добавлять новые записи, но подтягивать identity-поля
				item.DataRow.SetModified();

				Apply(true);
				item.Reset();
			}
			finally
			{
				DataAdapter.UpdateSQL = oldUpdateSQL;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CopyParamValue(DataRow row, string FieldName, string ParamName)
		{
			// Writes the current value of the adapter parameter into the row field, for example an
			// output value after a command has run.
			row[FieldName] = DataAdapter.Parameters[ParamName].Value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal object GetParamValue(string ParamName)
		{
			// Removes the command template separator from the name before looking it up in the
			// list Params.
			return Params[ParamName.Replace(ResType.CommandTemplateSeparator, "")].Value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void BuildQuery()
		{
		}
		#endregion Apply
		#region QuickSearch
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BizObject[] QuickSearch(string[] propDefNames, object[] values, int maxCount)
		{
			// The list is opened first, because the search runs against the loaded DataTable.
			Open();
			if (values == null)
			{
				throw new ArgumentNullException("values");
			}
			if (propDefNames == null)
			{
				throw new ArgumentNullException("propDefNames");
			}
			if (propDefNames.Length != values.Length)
			{
				throw new NotSupportedException((string)(Translate)"values");
			}
			StringBuilder sb = new StringBuilder();
			Dictionary<string, object> list = new Dictionary<string, object>();
			for (int i = 0; i < propDefNames.Length; i++)
			{
				var propDef = PropertyDefs[propDefNames[i]];
				if (propDef == null)
				{
					throw new ArgumentException(string.Format((string)(Translate)"The_BizPropertyDefinition_0_is_not_defined_for_the_BizObject", propDefNames[i]));
				}
				if (!propDef.AllowFiltering)
				{
					throw new ArgumentException(string.Format((string)(Translate)"The_BizPropertyDefinition_0_is_not_searchable", propDefNames[i]));
				}
				FieldPropertyDef fieldPropDef = propDef as FieldPropertyDef;
				
				if (fieldPropDef == null)
				{
					list.Add(propDef.Name, values[i]);
				}
				else
				{
					if (sb.Length != 0)
					{
						sb.Append(" and ");
					}
					sb.Append(fieldPropDef.GetSearchConditionString(values[i]));
				}
			}
			// Searching only happens when at least one field-backed property was given; otherwise
			// an empty array is returned.
			if (sb.Length != 0)
			{
				System.Data.DataRow[] rows = DataTable.Select(sb.ToString());
				if (rows.Length != 0)
				{
					return DataRowsToBizObjects(maxCount, rows, list);
				}
			}
			return new BizObject[0];
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BizObject[] DataRowsToBizObjects(int maxCount, DataRow[] rows, Dictionary<string, object> propertiesList)
		{
			// A maxCount of zero means no limit. For example, maxCount 5 with 3 rows gives 3, and
			// maxCount 0 with 3 rows also gives 3.
			int count = Math.Min(maxCount, rows.Length);
			if (maxCount == 0)
				count = rows.Length;
			
			if (propertiesList.Count == 0)
			{
				BizObject[] list = new BizObject[count];
				for (int i = 0; i < count; i++)
				{
					list[i] = GetItemByRow(rows[i]);
				}
				return list;
			}
			// With in-memory conditions, rows are checked in order and the scan stops once count
			// items have matched.
			List<BizObject> fList = new List<BizObject>();
			foreach (DataRow row in rows)
			{
				BizObject item = GetItemByRow(row);
				bool fit = true;
				foreach (string name in propertiesList.Keys)
				{
					object value = propertiesList[name];
					if (!BizObjectList.CompareValues(item[name].Value, value))
					{
						fit = false;
						break;
					}
				}
				if (fit)
				{
					fList.Add(item);
				}
				if (fList.Count == count) break;
			}
			return fList.ToArray();
		}
		
		
		#endregion
//--------------------------------
		#region OwnerCaption
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateOwnerCaption()
		{
			// Builds the caption once, when it is first read, from the owner hierarchy of the
			// OwnerID parameter. Entries are joined with "/" from the last to the first, so a
			// hierarchy [A, B, C] gives "C/B/A". The flag is set in finally, so a failure or a
			// missing owner is not retried until CloseInternal clears it.
			try
			{
				// Все-таки необходимо сбрасывать, т.к. иначе будет старое св-во, т.к. вызовем UpdateOwnerCaption только здесь
				_ownerCaption = null;
				
				BizObjectListParam oParam = Params[PropertyRole.OwnerID];
				if (oParam == null) return;
				
				var ownerHierarchy = Application.General.OwnerHierarchy(oParam.AsLongInt);
				if (ownerHierarchy.Count == 0) return;
				
				// тут нам нужно сбросить, т.к. мы либо формируем новый список
				_ownerCaption = null;
				
				for (int i = ownerHierarchy.Count - 1; i >= 0; i--)
				{
					if (!string.IsNullOrEmpty(_ownerCaption))
						_ownerCaption += "/";
					
					_ownerCaption += ownerHierarchy[i].UniqueCaption;
				}
			}
			finally
			{
				_ownerCaptionAssigned = true;
			}
		}
		
		private string _ownerCaption;
		private bool _ownerCaptionAssigned;
		
		public override string OwnerCaption
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!_ownerCaptionAssigned) UpdateOwnerCaption();
				return _ownerCaption;
			}
		}
		#endregion
		#region OwnerHierarchy
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateOwnerHierarchy()
		{
			// Loads the hierarchy once, when it is first read; it stays null when the list has no
			// OwnerID parameter, and the flag stops any further lookups.
			try
			{
				_ownerHierarchy = null;
				
				BizObjectListParam oParam = Params[PropertyRole.OwnerID];
				if (oParam == null) return;
				
				_ownerHierarchy = Application.General.OwnerHierarchy(oParam.AsLongInt);
			}
			finally
			{
				_ownerHierarchyAssigned = true;
			}
		}
		
		private OwnerHierarchy _ownerHierarchy;
		private bool _ownerHierarchyAssigned;
		public override OwnerHierarchy OwnerHierarchy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!_ownerHierarchyAssigned) UpdateOwnerHierarchy();
				return _ownerHierarchy;
			}
		}
		#endregion
//--------------------------------
		
		#region GetItemByRow
		internal Dictionary<DataRow, DataObject> InternalItemMap
		{
			// Gives direct access to the row-to-item cache used by GetItemByRow.
			get { return _itemMap; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual BizObject GetItemByRow(DataRow row)
		{
			// A row missing from the map falls back to its position in the current table and is
			// passed to the list indexer.
			if (_itemMap.ContainsKey(row))
				return _itemMap[row];
			else
			{
				// This is SLOW !!!
				int rowIndex = DataTable.Rows.IndexOf(row);
				return this[rowIndex];
			}
		}
		
		#endregion GetItemByRow
		
		#region Single
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal object GetSingleValue(Property prop)
		{
			// Uses a separate adapter, so this query does not touch the list's own SQL, parameters
			// or loaded table.
			DataAdapter da = Application.CreateDataAdapter();

			try
			{
				da.SelectSQL = ((ISingleProperty)prop.PropertyDef).SingleSelectSQL;
				
				// Parameters whose names, without the template separator, match a property of the
				// owning object take that property's value; the others keep their defaults.
				foreach (SqlParameter param in da.Parameters)
				{
					string paramName = param.ParameterName.Replace(ResType.CommandTemplateSeparator, String.Empty);
					if (prop.Owner.PropertyDefs.Contains(paramName))
						param.Value = prop.Owner[paramName].Value;
				}
				
				da.FillDataTable();
								
				DataTable dataTable = da.GetDataTable();
				if (dataTable.Rows.Count == 0)
					throw new NotSupportedException();
				
				// Returns the first column of the first row; a result with no rows raises
				// NotSupportedException.
				return dataTable.Rows[0][0];
			}
			
			catch (SqlException e)
			{
				SqlExceptionFilter.ThrowError(this, e, SqlErrorContext.Create(Application));
			}
			
			// Reached only when ThrowError returns without throwing.
			return null;
		}
		#endregion Single
		#region Filter
		public override Condition Filter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Filtering needs a select query, so lists without one return null here instead of
				// a condition.
				if (_selectSqlQuery == null) return null;

				if (_filter == null)
				{
					_filter = new Condition();
					// Every condition added later is checked by Filter_AddingConditions before it
					// is accepted.
					_filter.AddingConditions += Filter_AddingConditions;
				}
				return _filter;
			}
		}
		
		public override bool AllowsFiltering
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _selectSqlQuery != null && !_selectSqlQuery.IsEmpty; }
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Filter_AddingConditions(object sender, Condition.FilterEventArgs e)
		{
			if (_selectSqlQuery == null)
				throw new InvalidOperationException((string)(Translate)"BizObjectList_SqlQuery_property_is_emty.");

			// Rejects conditions on columns the select query does not return, and rejects any
			// subquery.
			foreach (SourceColumn col in e.NewColumns)
				if (!_selectSqlQuery.Columns.Contains(col.Name))
					throw new InvalidOperationException(string.Format((string)(Translate)"Column_0_does_not_exist_in_the_SQL_query", col.Name));
			
			if (e.NewSubQueries.Count > 0)
				throw new NotSupportedException((string)(Translate)"Commands_with_subqueriesin_the_WHERE_clause_are_not_supported.");
		}
		#endregion

		#region SaveQueryToFile
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveQueryToFile(string fileName)
		{
			
			// Reading the property creates an empty query when none exists, so an empty query is
			// caught here before anything is written.
			if (SelectSqlQuery == null || SelectSqlQuery.IsEmpty)
				throw new InvalidOperationException((string)(Translate)"BizObjectList.SelectSqlQuery_property_is_emty.");

			SelectSqlQuery.SaveToFile(fileName);
			
		}
		#endregion SaveQueryToFile
		#region PublicSqlQuery
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual SqlQuery GetPublicQuery()
		{
			return null;
		}

		public SqlQuery PublicSqlQuery
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				SqlQuery result = GetPublicQuery();
				if ( result == null )
				{
					// Without an override, the select query is cloned as it is; any filter is
					// already merged into it once the list has been opened.
					return SelectSqlQuery.Clone();
				}
				
				// Works on a clone of the override's query, so merging the filter never changes
				// the override's own copy.
				result = result.Clone();
				MergeFilter(result);
				return result;
			}
		}
		#endregion
	}
}
