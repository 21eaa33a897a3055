/*
 * Turns a SqlException into a typed exception and throws it. A static constructor builds a map
 * from SQL error numbers to exception factories once, by scanning the assembly that holds
 * SqlServerException for subclasses marked with SqlErrorCodeAttribute. ThrowError parses the
 * server message into a SqlErrorInfo, adds server, database and user from the context, then looks
 * up the error number. A mapped number gets its factory's exception; any other number gets a plain
 * SqlServerException.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

#endregion

namespace Zenvidex.Fenvolin.Data {
	[ComVisible(false)]
	internal sealed class SqlExceptionFilter {
		/// <summary>
		/// Keyed by SQL error number. It is filled once by the static constructor and only read
		/// afterwards.
		/// </summary>
		private static IDictionary<Int32, ISqlServerExceptionFactory> ErrorMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ThrowError(Object sender, SqlException ex, ISqlErrorContext context) {
			// The parsed Number can come from a tag embedded in the message rather than from
			// ex.Number, and that number picks the factory.
			SqlErrorInfo errorInfo = PrepareErrorInfo(ex);
			errorInfo.ServerName = context.ServerName;
			errorInfo.Database = context.Database;
			errorInfo.UserName = context.UserName;

			ISqlServerExceptionFactory factory;
			// Both branches throw, so this method never returns normally.
			if (ErrorMap.TryGetValue(errorInfo.Number, out factory))
				throw factory.CreateException(sender, ex, context.ConnectionProvider, errorInfo);
			else
				throw new SqlServerException(sender, ex, errorInfo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static IDictionary<Int32, ISqlServerExceptionFactory> GetErrorMap() {
			Dictionary<Int32, ISqlServerExceptionFactory> result = new Dictionary<Int32, ISqlServerExceptionFactory>();
			Assembly assembly = Assembly.GetAssembly(typeof(SqlServerException));
			if (assembly == null)
				return result;

			// Only subclasses are scanned, so SqlServerException itself is never mapped.
			IEnumerable<Type> types = assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(SqlServerException)));
			foreach (Type type in types) {
				foreach (SqlErrorCodeAttribute attr in type.GetCustomAttributes(typeof(SqlErrorCodeAttribute), false)) {
					// One attribute may list several codes. Without a FactoryType, a generic
					// factory bound to those codes and the exception type is created, one instance
					// per attribute.
					ISqlServerExceptionFactory factory = attr.FactoryType != null ? (ISqlServerExceptionFactory)FastActivator.CreateInstance(attr.FactoryType) : new GenericSqlExceptionFactory(attr.Codes, type);
					foreach (SqlErrorCode errorCode in attr.Codes) {
						// A NotSupportedException here leaves the static constructor, so the class
						// fails with TypeInitializationException on every later use.
						if (!factory.IsAccepted(errorCode))
							throw new NotSupportedException(String.Format(ErrorMessages.SqlServerManager_FactoryNotSupportType, factory.GetType().Name, errorCode));
						if (!factory.IsAccepted(type))
							throw new NotSupportedException(ErrorMessages.SqlServerManager_WrongTypeMatch + factory.GetType().Name + " and " + type.Name);
						ISqlServerExceptionFactory existed;
						// Two attributes may share a code only when their factories are of the
						// same type. The factory registered first is kept.
						if (result.TryGetValue((Int32)errorCode, out existed)) {
							if (existed.GetType() != factory.GetType())
								throw new NotSupportedException(String.Format(ErrorMessages.SqlServerManager_ErrorCodeUsed, existed.GetType().Name, factory.GetType().Name, errorCode));
						}
						else
							result.Add((Int32)errorCode, factory);
					}
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static SqlErrorInfo PrepareErrorInfo(SqlException ex) {
			String message = ex.Message;
			if (!String.IsNullOrWhiteSpace(message)) {
				// The marker means the server embedded tagged parameters. The text before the
				// first marker becomes the message, and each missing tag falls back to the
				// SqlException's own value.
				Int32 index = message.IndexOf("[!!1@23@", StringComparison.OrdinalIgnoreCase);
				if (index > -1)
					return new SqlErrorInfo {
						Message = message.Substring(0, index),
						Code = (ErrorCode)ParseHexParamValue(message, "code", 1610743807),
						Number = ParseIntParamValue(message, "errnumber", ex.Number),
						Class = ParseIntParamValue(message, "errseverity", ex.Class),
						State = ParseIntParamValue(message, "errstate", ex.State),
						Procedure = ParseStringParamValue(message, "proc", ex.Procedure),
						LineNumber = ParseIntParamValue(message, "line", ex.LineNumber)
					};
			}
			// Without a marker, the error is treated as a native server error and every field is
			// copied from the exception.
			return new SqlErrorInfo {
				Message = ex.Message,
				Code = ErrorCode.NativeSqlServerError,
				Number = ex.Number,
				Class = ex.Class,
				State = ex.State,
				Procedure = ex.Procedure,
				LineNumber = ex.LineNumber
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static String ParseStringParamValue(String source, String paramName, String defaultValue) {
			// A null or empty source yields the default, and so does a missing tag.
			if (String.IsNullOrEmpty(source))
				return defaultValue;
			Int32 index = source.IndexOf("[!!1@23@" + paramName + "@@", StringComparison.OrdinalIgnoreCase);
			if (index <= -1)
				return defaultValue;
			String str = source.Substring(index + "[!!1@23@".Length + paramName.Length + 2);
			index = str.IndexOf("@23@1!!]", StringComparison.InvariantCultureIgnoreCase);
			return str.Substring(0, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Int32 ParseIntParamValue(String source, String paramName, Int32 defaultValue) {
			String paramValue = ParseStringParamValue(source, paramName, null);
			// Missing, blank or unparsable values all give the caller's default.
			if (String.IsNullOrWhiteSpace(paramValue))
				return defaultValue;
			Int32 value;
			if (Int32.TryParse(paramValue, out value))
				return value;
			return defaultValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Int32 ParseHexParamValue(String source, String paramName, Int32 defaultValue) {
			String paramValue = ParseStringParamValue(source, paramName, null);
			if (String.IsNullOrWhiteSpace(paramValue))
				return defaultValue;
			Int32 value;
			// HexNumber accepts no sign and no "0x" prefix, so "1F" gives 31 but "0x1F" gives the
			// default.
			if (Int32.TryParse(paramValue, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out value))
				return value;
			return defaultValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static SqlExceptionFilter() {
			// Runs once, before the first call to ThrowError.
			ErrorMap = GetErrorMap();
		}
	}
}
