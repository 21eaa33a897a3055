/*
 * Wraps a SqlDataAdapter so that a caller across a remoting boundary can fill one cached DataTable
 * and later write its changes back. Setting SelectSQL stores the text on the select command and
 * rebuilds that command's parameter list from the @names that Scaner finds. The insert, update and
 * delete commands are built only when an update runs, from the SQL strings, RefreshSQL and the
 * columns of the table being saved. All commands share the select command's connection and
 * transaction, and every fill or update first checks that the remote connection is alive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// 用于替代 System.Data.SqlClient.SqlDataAdapter
    /// </summary>
    [ComVisible(false)]
    public sealed class DataAdapter : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Owns the select command, which is the single source of Connection and Transaction that
        /// the insert, update and delete commands copy.
        /// </summary>
        private readonly SqlDataAdapter _dataAdapter;
        private readonly CultureInfo _cultureInfo;
        /// <summary>
        /// Kept apart from SelectCommand.CommandText because Fill writes it back onto the command
        /// before every run.
        /// </summary>
        private string _selectSql;
        private int _updateBatchSize;
        /// <summary>
        /// Created lazily by GetDataTable. It is replaced by the analyzer's table after a fill, or
        /// by the caller's table after a successful update, and it is disposed with the adapter.
        /// </summary>
        private DataTable _table;
        private readonly RemoteDBConnection _dbconnection;

        #region Construct & Destruct

        internal DataAdapter(RemoteDBConnection connection)
        {
            _cultureInfo = CultureInfo.CurrentCulture; //实时获取当前语种对应的区域信息
            _updateBatchSize = 1;    //必须指定UpdateBatchSize，否则会出现日期超过合法范围的异常
            _commandTimeout = 30;//2012-12-27 增加默认超时时间，与SQL命令的默认超时时间保持一致
            _dbconnection = connection;
            _dataAdapter = new SqlDataAdapter { UpdateBatchSize = _updateBatchSize };
            // The connection must be set here because UpdateConnection, and every command created
            // later, copies it from SelectCommand.Connection.
            SelectCommand.Connection = _dbconnection.Connection;
            // No insert, update or delete command exists yet, so at this point the call changes
            // nothing.
            UpdateConnection();
        }

        public DataTable GetDataTable()
        {
            // Creates the table on the first call and returns the same instance afterwards, so
            // repeated fills add rows to one table unless ClearDataTable runs first.
            return _table ?? (_table = new DataTable());
        }

        public void FillDataTable()
        {
            // The licence check runs before the connection is checked or any query is sent.
            Licensing.LicenseInfo.Verify();

            DataTable actualDataTable;
            Fill(GetDataTable(), out actualDataTable);
            // When the plan analyzer is active, the fill goes into a table that the analyzer
            // returns rather than the cached one. That table then replaces _table, and if it is
            // null the cached table is kept.
            if (SqlQueryPlanAnalyzer.IsActive && actualDataTable != null)
            {
                _table = actualDataTable;
            }
        }

        public void Dispose()
        {
            _dataAdapter.Dispose();
            // _table is still null if GetDataTable was never called.
            if (_table != null) _table.Dispose();
        }

        private int _commandTimeout;

        public int CommandTimeout
        {
            get
            {
                return _commandTimeout;
            }
            set
            {
                _commandTimeout = value;
            }
        }

        public int UpdateBatchSize
        {
            get { return _updateBatchSize; }
            set
            {
                if (value < 0) throw new IndexOutOfRangeException();
                // Only a changed value is pushed to the adapter and its commands, where the batch
                // size also decides UpdatedRowSource.
                if (_updateBatchSize != value)
                {
                    _updateBatchSize = value;
                    UpdateCommandsBatchSizeValue();
                }
            }
        }

        #endregion

        #region Filling/Updating

        #region Private
        /// <summary>
        /// Created on first access, which happens in the constructor, so callers never see a null
        /// select command.
        /// </summary>
        private SqlCommand SelectCommand
        {
            get { return _dataAdapter.SelectCommand ?? (_dataAdapter.SelectCommand = new SqlCommand()); }
        }

        /// <summary>
        /// Copies the select command's connection onto whichever of the other three commands exist
        /// and skips the null ones.
        /// </summary>
        private void UpdateConnection()
        {
            if (_dataAdapter.InsertCommand != null) _dataAdapter.InsertCommand.Connection = _dataAdapter.SelectCommand.Connection;
            if (_dataAdapter.UpdateCommand != null) _dataAdapter.UpdateCommand.Connection = _dataAdapter.SelectCommand.Connection;
            if (_dataAdapter.DeleteCommand != null) _dataAdapter.DeleteCommand.Connection = _dataAdapter.SelectCommand.Connection;
        }

        private void UpdateSelectCommand(int timeOut)
        {
            SelectCommand.CommandText = _selectSql;
            SelectCommand.CommandTimeout = timeOut;
        }

        /// <summary>
        /// 更新查询命令的参数
        /// </summary>
        private void UpdateSelectCommandParameters(SqlCommand sqlCommand)
        {
            // Clearing first means every change to SelectSQL rebuilds the list from scratch and
            // drops any values set earlier through Parameters.
            sqlCommand.Parameters.Clear();

            var scaner = new Scaner(sqlCommand.CommandText);
            var overrideTerms = new List<string>(); // 被重载的参数名
            while (scaner.NextToken())
            {
                // The Contains check skips a name already added, so @Id used twice in the text
                // yields one parameter.
                if ((scaner.Token == Token.Parameter) && (!sqlCommand.Parameters.Contains(scaner.Term)))
                {
                    // Reads one token ahead to see whether the parameter is followed by the
                    // override keyword, then restores the scanner so the outer loop continues just
                    // after the parameter.
                    var state = scaner.State; // 记住状态
                    if (scaner.NextToken() && (scaner.Term.ToUpper() == KeyWord.OVERRIDE_PARAMETER)) // 检查是否是参数重载语法
                    {
                        scaner.State = state; // 还原状态
                        // Because the state was restored first, Term holds the parameter's name
                        // again rather than the keyword, so the name itself is recorded.
                        overrideTerms.Add(scaner.Term); // 将重载的参数名增加进来
                    }
                    else
                    {
                        scaner.State = state; // 还原状态
                        // 此处必须判断参数名是否在重载集合中
                        // 比如 WHERE FirstName = @FirstName/* SET @FirstName */@FirstName AND UPPER(HireDate) = UPPER(@HireDate)
                        // 其中有两个FirstName和一个@HireDate，这两个FirstName不能都各自加进去，因此用overrideTerms来检查
                        // 如果overrideTerms没有检查，则还会创建两个参数@FirstName与@HireDate
                        if (!overrideTerms.Contains(scaner.Term))
                        {
                            // The parameter gets no value or type here; callers set values through
                            // Parameters after SelectSQL has been assigned.
                            var parameter = new SqlParameter
                            {
                                ParameterName = scaner.Term,
                                Direction = ParameterDirection.Input
                            };
                            sqlCommand.Parameters.Add(parameter);
                        }
                    }
                }
            }
        }

        private void UpdateCommandParameters(SqlCommand sqlCommand, DataTable dataTable)
        {
            // The searches below ignore case, so a column Name matches both @name and @NAME in the
            // SQL.
            var commandText = sqlCommand.CommandText.ToLower(_cultureInfo);
            sqlCommand.Parameters.Clear();
            foreach (DataColumn column in dataTable.Columns)
            {
                // 添加Current版本可用的参数
                // 必须是 column.ColumnName ，而不能是 column.Caption ，否则将会写死数据适配器的Fill和Parameter(out)之后Update提交修改后使用！
                if (commandText.IndexOf("@" + column.ColumnName, StringComparison.OrdinalIgnoreCase) > -1)
                {
                    var parameter = new SqlParameter
                    {
                        ParameterName = "@" + column.ColumnName,
                        SourceColumn = column.ColumnName,
                        Direction = ParameterDirection.Input
                    };
                    // byte[] columns are typed Image explicitly, while other columns leave the
                    // type to be inferred from the value.
                    if (column.DataType == typeof(byte[])) parameter.SqlDbType = SqlDbType.Image;
                    sqlCommand.Parameters.Add(parameter);
                }

                // 添加Original版本可用的参数
                // 必须是 column.ColumnName ，而不能是 column.Caption ，否则将会写死数据适配器的Fill和Parameter(out)之后Update提交修改后使用！
                if (commandText.IndexOf("@old_" + column.ColumnName, StringComparison.OrdinalIgnoreCase) > -1)
                {
                    var parameter = new SqlParameter
                    {
                        ParameterName = "@old_" + column.ColumnName,
                        SourceColumn = column.ColumnName,
                        SourceVersion = DataRowVersion.Original,
                        Direction = ParameterDirection.Input
                    };
                    if (column.DataType == typeof(byte[])) parameter.SqlDbType = SqlDbType.Image;
                    sqlCommand.Parameters.Add(parameter);
                }
            }

            // 添加预先添加的参数命令使用的参数
            foreach (SqlParameter p in SelectCommand.Parameters)
            {
                // A name already built from a column only has the select value copied onto it. Any
                // other select name found in the text is added with that value and no
                // SourceColumn, so it stays the same for every row.
                if (sqlCommand.Parameters.Contains(p.ParameterName))
                {
                    sqlCommand.Parameters[p.ParameterName].Value = p.Value;
                }
                else if (commandText.IndexOf(p.ParameterName, StringComparison.OrdinalIgnoreCase) > -1)
                {
                    sqlCommand.Parameters.Add(new SqlParameter(p.ParameterName, p.Value));
                }
            }
        }


        private void UpdateInsertCommand(DataTable dataTable, int timeOut)
        {
            // With neither InsertSQL nor RefreshSQL set, the command is removed, so added rows
            // have no insert command to run.
            if (string.IsNullOrEmpty(InsertSQL) && string.IsNullOrEmpty(RefreshSQL))
            {
                _dataAdapter.InsertCommand = null;
                return;
            }

            if (_dataAdapter.InsertCommand == null)
            {
                _dataAdapter.InsertCommand = new SqlCommand { Connection = _dataAdapter.SelectCommand.Connection };
            }
            // RefreshSQL is joined after a semicolon, so "INSERT ..." and "SELECT ..." become the
            // single batch "INSERT ...;SELECT ...". With UpdatedRowSource set to Both, the row
            // returned by that batch is written back to the DataRow.
            _dataAdapter.InsertCommand.CommandText = string.IsNullOrEmpty(RefreshSQL) ? InsertSQL : string.Format(_cultureInfo, "{0};{1}", InsertSQL, RefreshSQL);
            _dataAdapter.InsertCommand.CommandTimeout = timeOut;
            UpdateCommandParameters(_dataAdapter.InsertCommand, dataTable);
        }

        private void UpdateUpdateCommand(DataTable dataTable, int timeOut)
        {
            if (string.IsNullOrEmpty(UpdateSQL) && string.IsNullOrEmpty(RefreshSQL))
            {
                _dataAdapter.UpdateCommand = null;
                return;
            }

            if (_dataAdapter.UpdateCommand == null)
            {
                _dataAdapter.UpdateCommand = new SqlCommand { Connection = _dataAdapter.SelectCommand.Connection };
            }

            if (string.IsNullOrEmpty(UpdateSQL))
            {
                // 没有UpdateSql，有RefreshSql表示更新数据后需要刷新数据
                _dataAdapter.UpdateCommand.CommandText = RefreshSQL;
            }
            else
            {
                // Same join as the insert command: the update runs first and the refresh query
                // reads the row back in the same batch.
                _dataAdapter.UpdateCommand.CommandText = string.IsNullOrEmpty(RefreshSQL) ? UpdateSQL : string.Format(_cultureInfo, "{0};{1}", UpdateSQL, RefreshSQL);
            }
            _dataAdapter.UpdateCommand.CommandTimeout = timeOut;
            UpdateCommandParameters(_dataAdapter.UpdateCommand, dataTable);
        }

        private void UpdateDeleteCommand(DataTable dataTable, int timeOut)
        {
            // Unlike insert and update, the delete command depends on DeleteSQL alone, and
            // RefreshSQL never creates or keeps it.
            if (string.IsNullOrEmpty(DeleteSQL))
            {
                _dataAdapter.DeleteCommand = null;
                return;
            }

            if (_dataAdapter.DeleteCommand == null)
            {
                _dataAdapter.DeleteCommand = new SqlCommand { Connection = _dataAdapter.SelectCommand.Connection };
            }
            _dataAdapter.DeleteCommand.CommandText = DeleteSQL;
            _dataAdapter.DeleteCommand.CommandTimeout = timeOut;
            UpdateCommandParameters(_dataAdapter.DeleteCommand, dataTable);
        }

        /// <summary>
        /// Commands are rebuilt from the current SQL strings and from the given table's columns on
        /// every update, so changes to InsertSQL and the other texts take effect on the next save.
        /// Batch size and transaction are applied last because they touch only the commands that
        /// exist after the rebuild.
        /// </summary>
        private void UpdateAllCommands(DataTable dataTable)
        {
            UpdateSelectCommand(CommandTimeout); // 4. 更新查询命令
            UpdateInsertCommand(dataTable, CommandTimeout); // 5. 更新插入命令
            UpdateUpdateCommand(dataTable, CommandTimeout); // 6. 更新修改命令
            UpdateDeleteCommand(dataTable, CommandTimeout); // 7. 更新删除命令
            UpdateCommandsBatchSizeValue(); // 批量更新的记录数
            UpdateTransaction(); // 更新命令使用的事务
        }

        private void UpdateCommandsBatchSizeValue()
        {
            var value = UpdateRowSource.OutputParameters;
            // With a batch size of 1, both the returned row and the output parameters are written
            // back to each DataRow. In batch mode only output parameters are used, because
            // SqlDataAdapter does not map returned rows back while batching.
            if (_updateBatchSize == 1)
            {
                value = UpdateRowSource.Both;
            }
            _dataAdapter.UpdateBatchSize = _updateBatchSize;

            if (_dataAdapter.InsertCommand != null) _dataAdapter.InsertCommand.UpdatedRowSource = value;
            if (_dataAdapter.UpdateCommand != null) _dataAdapter.UpdateCommand.UpdatedRowSource = value;
            if (_dataAdapter.DeleteCommand != null) _dataAdapter.DeleteCommand.UpdatedRowSource = value;
        }

        private void UpdateCommandTransaction(SqlCommand command)
        {
            // Null commands are skipped, and a null select transaction clears the command's
            // transaction as well.
            if (command != null) command.Transaction = _dataAdapter.SelectCommand.Transaction;
        }

        private void UpdateTransaction()
        {
            UpdateCommandTransaction(_dataAdapter.InsertCommand);
            UpdateCommandTransaction(_dataAdapter.UpdateCommand);
            UpdateCommandTransaction(_dataAdapter.DeleteCommand);
        }

        /// <summary>
        /// Write-only. The select command holds the transaction and the setter copies it to
        /// existing commands; commands created later receive it through UpdateAllCommands.
        /// </summary>
        private SqlTransaction Transaction
        {
            set
            {
                _dataAdapter.SelectCommand.Transaction = value;
                UpdateTransaction();
            }
        }
        #endregion

        #region Public
        [Description("SelectSQL")]
        [Category("Commands")]
        public string SelectSQL
        {
            get { return _selectSql; }
            set
            {
                // The text is pushed to the command and the parameters are rebuilt at once, so
                // parameter values must be set after SelectSQL, not before it.
                _selectSql = value;
                UpdateSelectCommand(CommandTimeout); // 4. 更新查询命令
                UpdateSelectCommandParameters(SelectCommand);
            }
        }

        private string _insertSql;

        /// <summary>
        /// Plain storage, like UpdateSQL, DeleteSQL and RefreshSQL; the matching command is rebuilt
        /// from it only on the next UpdateDataTable.
        /// </summary>
        [Description("InsertSQL")]
        [Category("Commands")]
        public string InsertSQL
        {
            get
            {
                return _insertSql;
            }
            set
            {
                _insertSql = value;
            }
        }

        private string _updateSql;

        [Description("UpdateSQL")]
        [Category("Commands")]
        public string UpdateSQL
        {
            get
            {
                return _updateSql;
            }
            set
            {
                _updateSql = value;
            }
        }

        private string _deleteSql;

        [Description("DeleteSQL")]
        [Category("Commands")]
        public string DeleteSQL
        {
            get
            {
                return _deleteSql;
            }
            set
            {
                _deleteSql = value;
            }
        }

        private string _refreshSql;

        [Description("RefreshSQL")]
        [Category("Commands")]
        public string RefreshSQL
        {
            get
            {
                return _refreshSql;
            }
            set
            {
                _refreshSql = value;
            }
        }

        #endregion

        private void CheckConnectionAlive()
        {
            _dbconnection.CheckAlive(false);
        }

        private void Fill(DataTable dataTable, out DataTable actualDataTable)
        {
            CheckConnectionAlive();
            // Only Fill checks the serial number, while Update checks only that the connection is
            // alive.
            _dbconnection.CheckSerialNumber();
            UpdateSelectCommand(CommandTimeout); // 每次执行之前都更新查询命令的CommandText和CommandTimeout

            if (SqlQueryPlanAnalyzer.IsActive)
            {
                // The analyzer fills through the adapter itself and returns its own table, so the
                // dataTable argument is not used on this path.
                SqlQueryPlanAnalyzer.FillWithPlan(_dataAdapter, out actualDataTable);
            }
            else
            {
                _dataAdapter.Fill(dataTable);
                actualDataTable = null;
            }
        }

        private void Update(DataTable dataTable)
        {
            CheckConnectionAlive();
            UpdateAllCommands(dataTable);
            if (SqlQueryPlanAnalyzer.IsActive)
            {
                SqlQueryPlanAnalyzer.UpdateWithPlan(_dataAdapter, dataTable);
            }
            else
            {
                _dataAdapter.Update(dataTable);
            }
        }
        #endregion

        #region ADO.NET 1.1 Compatible

        #region UpdateDataTable
        public void UpdateDataTable(DataTable dataTable)
        {
            Update(dataTable);
            // The caller's table becomes the cached one only after Update returns; if Update
            // throws, _table stays unchanged.
            _table = dataTable; // 更新成功之后同步到客户端
        }
        #endregion

        #region ClearDataTable
        public void ClearDataTable()
        {
            GetDataTable().Clear(); // 清空数据集，用于数据集被重新填充之前清除所有数据
        }
        #endregion

        #region CanInsert
        public bool CanInsert //数据集能否插入？
        {
            get
            {
                // Ignores RefreshSQL, so this can be false while an insert command is still built
                // from RefreshSQL alone.
                return !string.IsNullOrEmpty(InsertSQL);
            }
        }
        #endregion

        #region CanUpdate
        public bool CanUpdate //数据集能否更新？
        {
            get
            {
                return !string.IsNullOrEmpty(UpdateSQL);
            }
        }
        #endregion

        #region CanDelete
        public bool CanDelete //数据集能否删除？
        {
            get
            {
                return !string.IsNullOrEmpty(DeleteSQL);
            }
        }
        #endregion

        #region Parameters
        public SqlParameterCollection Parameters
        {
            // The live select parameter collection. It is cleared whenever SelectSQL is set, and
            // its values are copied into the insert, update and delete commands at each update.
            get { return SelectCommand.Parameters; }
        }
        #endregion

        #region ApplyTransaction
        public void ApplyTransaction()
        {
            // Copies the connection's current transaction; the commands keep this copy until
            // ApplyTransaction or ClearTransaction is called again.
            Transaction = _dbconnection.Transaction;
        }
        #endregion

        #region ClearTransaction
        public void ClearTransaction()
        {
            Transaction = null;
        }
        #endregion

        #endregion

        #region MarshalByRefObject

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override object InitializeLifetimeService()
        {
            var lease = (ILease)base.InitializeLifetimeService();
            // Lease times can be changed only while the lease is still in its Initial state.
            if (lease != null && lease.CurrentState == LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.Zero; // 未使用时的超时时间,Zero代表生命周期永远不会结束！
            }
            return lease;
        }
        #endregion
    }
}
