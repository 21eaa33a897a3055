/*
 * Decides whether an invalid-operation exception is a transaction failure: first by its HResult
 * against fixed codes, else by searching it and its inner exceptions for a SqlException carrying a
 * listed SQL Server error number.
 */
using System.Data.SqlClient;

namespace Zenvidex.Fenvolin.Data
{
  using System;
  using System.Linq;

  internal static class TransactionExceptionHelper
  {
    public static bool IsTransactionException(InvalidOperationException ex)
    {
      // The codes are uint literals cast unchecked so each wraps to the negative int that HResult
      // holds.
      return new uint[]
      {
        0x80131904,
        0x80131940,
        0x80131930,
        0x80131931,
        0x80131932,
        0x80131933,
        0x80131934,
        0x80131935,
      }.Any(hResult => unchecked((int)hResult) == ex.HResult) || IsTransactionRelatedException(ex);
    }

    private static bool IsTransactionRelatedException(Exception ex)
    {
      var sqlException = ex as SqlException;
      if (sqlException != null)
      {
        var transactionErrorNumbers = new[] { 1205, 1211, 1222, 2657, 3930, 610, 611, 628, 8930 };
        foreach (SqlError error in sqlException.Errors)
        {
          if (transactionErrorNumbers.Any(number => number == error.Number))
          {
            return true;
          }
        }
      }

      return ex.InnerException != null && IsTransactionRelatedException(ex.InnerException);
    }
  }
}
