/*
 * Wraps an error raised by SQL Server and exposes the server's error details through read-only
 * properties backed by one SqlErrorInfo. Severity maps to the error's Class. ParseKeyName pulls an
 * index name out of error text by finding the first matching prefix and reading on while
 * characters are letters, digits or underscores.
 */
using System;
using System.Data.SqlClient;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>Исключение, инициированное компонентом SQLServer.</summary>
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	[SqlErrorCode(SqlErrorCode.Unknown)]
	public class SqlServerException : CustomException
	{
		/// <summary>Тип ошибки.</summary>
		public ErrorCode Code { get { return _errorInfo.Code; } }
		
		/// <summary>Имя компьютера, на котором возникла ошибка.</summary>
		public string ServerName { get { return _errorInfo.ServerName; } }
		
		/// <summary>Имя базы данных, на которой возникла ошибка.</summary>
		public string Database { get { return _errorInfo.Database; } }
		
		/// <summary>Имя пользователя, вызвавшего ошибку.</summary>
		public string UserName { get { return _errorInfo.UserName; } }
		
		/// <summary>Номер ошибки.</summary>
		public int Number { get { return _errorInfo.Number; } }
		
		/// <summary>Класс ошибки.</summary>
		public int Severity { get { return _errorInfo.Class; } }
		
		/// <summary>Код состояния ошибки.</summary>
		public int State { get { return _errorInfo.State; } }
		
		/// <summary>Имя процедуры или инструкции Transact-SQL, выполнявшейся в момент возникновения ошибки.</summary>
		public string Procedure { get { return _errorInfo.Procedure; } }
		
		/// <summary>Номер строки, выполнявшейся в момент возникновения ошибки.</summary>
		public int LineNumber { get { return _errorInfo.LineNumber; } }
		
		/// <summary>Парсит имя индекса индивидуального или объединенного.</summary>
		internal static string ParseKeyName(string source, params string[] prefixes)
		{
			// The search runs on an upper-cased copy while the result is cut from the original, so
			// positions are shared between the two strings. A null source throws
			// NullReferenceException.
			string src = source.ToUpper();
			int prefixIndex = -1;
			string prefix = string.Empty;
			// Prefixes are tried in the given order, and the first one found anywhere wins, even
			// if a later prefix occurs earlier in the text.
			foreach (string pfx in prefixes)
			{
				prefixIndex = src.IndexOf(pfx, StringComparison.OrdinalIgnoreCase);
				if (prefixIndex != -1)
				{
					prefix = pfx;
					break;
				}
			}
			// If no prefix matches, NotSupportedException is thrown with the prefix list and the
			// source text in its message.
			if (prefixIndex == -1)
				throw new NotSupportedException(string.Format((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(123426), j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10738) + string.Join(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(17870), prefixes) + j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10744), source));
			// The pre-increment skips checking the first character after the prefix. For example,
			// "violation of key PK_Orders_ID." with prefix "PK_" starts at 17, stops at the '.' at
			// 29 and returns "PK_Orders_ID".
			int indexEndPos = prefixIndex + prefix.Length;
			while (++indexEndPos < src.Length)
			{
				if (!char.IsLetterOrDigit(src, indexEndPos) && src[indexEndPos] != '_')
					break;
			}
			return source.Substring(prefixIndex, indexEndPos - prefixIndex);
		}
		
		public SqlServerException(object sender, SqlException sourceException, SqlErrorInfo errorInfo)
			: base(sender, errorInfo.Message, errorInfo.Code, sourceException)
		{
			_errorInfo = errorInfo;
		}
		
		protected SqlServerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// After deserialization, the error details start as a fresh SqlErrorInfo rather than
			// restored values.
			_errorInfo = new SqlErrorInfo();
		}
		
		readonly SqlErrorInfo _errorInfo;
	}
}
