/*
 * Runs SqlCommand operations with a transaction attached only when that transaction is still
 * active and belongs to the command's connection. AssignTransaction makes that decision and
 * otherwise clears the command's transaction. ExecuteWithTransaction wraps any execute delegate:
 * when the helper classifies an InvalidOperationException as transaction-related, it runs the
 * delegate once more with no transaction. The non-query and reader methods pass their execute call
 * into it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data {
   /// <summary>
   /// Provides extension methods for SqlCommand that assign transactions only when they are usable.
   /// </summary>
   internal static class SqlCommandExtensions {
      /// <summary>
      /// Assigns a transaction to the command only if it's valid and matches the connection.
      /// </summary>
      /// <param name="command">The SqlCommand to assign transaction to.</param>
      /// <param name="transaction">The SqlTransaction to assign. Can be null.</param>
      /// <param name="connection">The SqlConnection that the command should use.</param>
      /// <returns>True if transaction was assigned, false if command should run without transaction.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool AssignTransaction(this SqlCommand command, SqlTransaction transaction, SqlConnection connection) {
         // A committed or rolled-back SqlTransaction reports a null Connection, so this test
         // excludes finished transactions as well as missing ones and closed connections.
         if (transaction != null && 
             transaction.Connection != null && 
             transaction.Connection.State == ConnectionState.Open) {
            // Check if transaction belongs to the same connection
            if (transaction.Connection == connection) {
               // Compared by reference, so a separate SqlConnection object using the same
               // connection string does not match.
               command.Transaction = transaction;
               return true;
            } else {
               // Transaction belongs to different connection, don't assign
               command.Transaction = null;
               // Clearing rather than leaving the property alone removes any transaction still
               // attached to a reused command.
               return false;
            }
         } else {
            // Transaction is invalid, completed, or connection is not open
            command.Transaction = null;
            return false;
         }
      }

      /// <summary>
      /// Safely executes a command with transaction handling and error recovery.
      /// </summary>
      /// <typeparam name="T">The return type for the command execution.</typeparam>
      /// <param name="command">The SqlCommand to execute.</param>
      /// <param name="executeFunc">The function to execute (e.g., ExecuteNonQuery, ExecuteReader).</param>
      /// <param name="transaction">The transaction to use (can be null).</param>
      /// <param name="connection">The connection to use.</param>
      /// <param name="clearTransactionOnException">Not used; the transaction reference is cleared on any non-SQL exception.</param>
      /// <returns>The result of the executeFunc.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static T ExecuteWithTransaction<T>(this SqlCommand command, Func<SqlCommand, T> executeFunc, 
                                               SqlTransaction transaction, SqlConnection connection, 
                                               bool clearTransactionOnException = false) {
         try {
            // The boolean result is ignored; the command runs either way, with or without a
            // transaction.
            command.AssignTransaction(transaction, connection);
            return executeFunc(command);
         } catch (InvalidOperationException ex) when (TransactionExceptionHelper.IsTransactionException(ex)) {
            // Transaction-related InvalidOperationException, retry without transaction
            command.Transaction = null;
            // The retry is outside any try block, so an exception on this second run propagates to
            // the caller unchanged; an InvalidOperationException that the helper does not classify
            // is not handled here and falls through to the general catch below.
            return executeFunc(command);
         } catch (SqlException) {
            // Rethrow SQL exceptions unchanged
            throw;
         } catch (Exception) {
            // The transaction reference is removed before rethrowing, so a later use of the same
            // command starts without it; after a SqlException the assigned transaction is kept.
            command.Transaction = null;
            throw;
         }
      }

      /// <summary>
      /// Executes a non-query command with transaction handling.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void ExecuteNonQueryWithTransaction(this SqlCommand command, SqlTransaction transaction, 
                                                       SqlConnection connection, bool clearTransactionOnException = false) {
         // The ExecuteNonQuery result is discarded, so callers do not receive the affected row
         // count.
         command.ExecuteWithTransaction(cmd => cmd.ExecuteNonQuery(), transaction, connection, clearTransactionOnException);
      }

      /// <summary>
      /// Executes a command with transaction handling and returns a data reader.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static SqlDataReader ExecuteReaderWithTransaction(this SqlCommand command, SqlTransaction transaction, 
                                                              SqlConnection connection, CommandBehavior behavior = CommandBehavior.Default,
                                                              bool clearTransactionOnException = false) {
         // The lambda captures the behavior, so a retry uses the same CommandBehavior; the reader
         // is returned open and the caller must close it.
         return command.ExecuteWithTransaction(cmd => cmd.ExecuteReader(behavior), transaction, connection, clearTransactionOnException);
      }
   }
}
