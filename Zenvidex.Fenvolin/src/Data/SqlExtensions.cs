/*
 * Opens SQL Server connections with a session lock timeout, and fills tables or data sets inside a
 * caller's transaction. When a fill fails for a transaction reason, it retries once without the
 * transaction.
 */
using System;
using DiagnosticsData = Zenvidex.Fenvolin.Tools;
using System.Data;
using System.Data.SqlClient;

namespace Zenvidex.Fenvolin.Data
{
    public static class SqlConnectionExtensions
    {
        public static void OpenAndConfigure(this SqlConnection connection)
        {
            connection.Open();
            // The setup command needs an open connection, so it must follow Open.
            Configure(connection);
        }

        /// <summary>
        /// Выполняет насторйку соединения под определённые операции
        /// </summary>
        /// <param name="connection">Подключение</param>
        private static void Configure(this SqlConnection connection)
        {
            try
            {
                // Statements on this session give up after waiting 1000 ms for a lock instead of
                // waiting indefinitely; this command itself may run for at most 10 seconds.
                using (var cmd = new SqlCommand("set lock_timeout 1000", connection))
                {
                    cmd.CommandTimeout = 10;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // A failure is only logged, so the connection stays open without the timeout.
                DiagnosticsData.Logger.WriteError(ex);
            }
        }
    }

    internal static class SqlDataAdapterExtensions
    {
        /// <summary>
        /// Binds the select command to the transaction through AssignTransaction and then fills. If
        /// the fill throws an InvalidOperationException that IsTransactionException accepts, it
        /// clears the transaction and fills once more; any error from that second fill propagates
        /// to the caller.
        /// </summary>
        public static void FillWithTransaction(this SqlDataAdapter adapter, DataTable dataTable, SqlTransaction transaction, SqlConnection connection, bool clearTransactionOnException = false)
        {
            SqlCommandExtensions.AssignTransaction(adapter.SelectCommand, transaction, connection);
            try
            {
                adapter.Fill(dataTable);
            }
            catch (InvalidOperationException ex) when (TransactionExceptionHelper.IsTransactionException(ex))
            {
                adapter.SelectCommand.Transaction = null;
                adapter.Fill(dataTable);
            }
        }

        /// <summary>
        /// Follows the same flow as the DataTable overload, but fills a DataSet.
        /// </summary>
        public static void FillWithTransaction(this SqlDataAdapter adapter, DataSet dataSet, SqlTransaction transaction, SqlConnection connection, bool clearTransactionOnException = false)
        {
            SqlCommandExtensions.AssignTransaction(adapter.SelectCommand, transaction, connection);
            try
            {
                adapter.Fill(dataSet);
            }
            catch (InvalidOperationException ex) when (TransactionExceptionHelper.IsTransactionException(ex))
            {
                adapter.SelectCommand.Transaction = null;
                adapter.Fill(dataSet);
            }
        }
    }
}
