/*
 * Stand-in for SQL Server and the product's database server, which can't be had here: the T-SQL built-in
 * functions SQLite lacks, as SQLite functions of the same name (the server registers every class here).
 * TADD is T-SQL's +: it joins strings and adds numbers.
 */
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace SqlServer
{
	[SqliteFunction(Name = "TADD", Arguments = 2)]
	sealed class Add : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			if (a[0] is DBNull || a[1] is DBNull)
				return DBNull.Value;
			if (a[0] is string || a[1] is string)
				return Convert.ToString(a[0], CultureInfo.InvariantCulture) + Convert.ToString(a[1], CultureInfo.InvariantCulture);
			if (a[0] is long x && a[1] is long y)
				return x + y;
			return Convert.ToDouble(a[0], CultureInfo.InvariantCulture) + Convert.ToDouble(a[1], CultureInfo.InvariantCulture);
		}
	}

	[SqliteFunction(Name = "GETDATE", Arguments = 0)]
	sealed class GetDate : SqliteFunction
	{
		public override object Invoke(object[] a) => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
	}

	[SqliteFunction(Name = "LEN", Arguments = 1)]
	sealed class Len : SqliteFunction
	{
		public override object Invoke(object[] a) => a[0] is DBNull ? (object)DBNull.Value : (long)Convert.ToString(a[0], CultureInfo.InvariantCulture).TrimEnd(' ').Length;
	}

	[SqliteFunction(Name = "DATALENGTH", Arguments = 1)]
	sealed class DataLength : SqliteFunction
	{
		public override object Invoke(object[] a) => a[0] is DBNull ? DBNull.Value : a[0] is byte[] b ? b.Length : a[0] is string s ? 2L * s.Length : (object)8L;
	}

	/// <summary>UPPER and LOWER of every letter, not only of ASCII ones as SQLite's own.</summary>
	[SqliteFunction(Name = "UPPER", Arguments = 1)]
	sealed class Upper : SqliteFunction
	{
		public override object Invoke(object[] a) => a[0] is string s ? s.ToUpperInvariant() : a[0];
	}

	[SqliteFunction(Name = "LOWER", Arguments = 1)]
	sealed class Lower : SqliteFunction
	{
		public override object Invoke(object[] a) => a[0] is string s ? s.ToLowerInvariant() : a[0];
	}

	/// <summary>The collation of text columns: case-insensitive for every letter, as SQL Server's CI collations.</summary>
	[SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
	sealed class NoCase : SqliteFunction
	{
		public override int Compare(string x, string y) => string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>QUOTENAME(text[, quote]): brackets, or the quote character given (' " `) on both sides, doubled inside.</summary>
	[SqliteFunction(Name = "QUOTENAME", Arguments = -1)]
	sealed class QuoteName : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			string q = a.Length > 1 ? Convert.ToString(a[1]) : "[";
			string open = q == "]" ? "[" : q, close = q == "[" || q == "]" ? "]" : q;
			return a[0] is DBNull ? DBNull.Value : (object)(open + Convert.ToString(a[0]).Replace(close, close + close) + close);
		}
	}

	[SqliteFunction(Name = "OBJECT_ID", Arguments = -1)]
	sealed class ObjectId : SqliteFunction
	{
		public override object Invoke(object[] a) => a[0] is DBNull ? DBNull.Value : Session.Current.ObjectId(Convert.ToString(a[0]));
	}

	[SqliteFunction(Name = "NEWID", Arguments = 0)]
	sealed class NewId : SqliteFunction
	{
		public override object Invoke(object[] a) => Guid.NewGuid().ToString().ToUpperInvariant();
	}

	[SqliteFunction(Name = "SERVERPROPERTY", Arguments = 1)]
	sealed class ServerProperty : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			switch (Convert.ToString(a[0]).ToLowerInvariant())
			{
				case "productversion": return "11.0.3128.0";
				case "productmajorversion": return "11";
				case "edition": return "SqlServer stand-in on SQLite";
				default: return DBNull.Value;
			}
		}
	}

	/// <summary>The one login is the server's administrator: it holds every role and permission.</summary>
	[SqliteFunction(Name = "IS_SRVROLEMEMBER", Arguments = -1)]
	sealed class IsSrvRoleMember : SqliteFunction
	{
		public override object Invoke(object[] a) => 1L;
	}

	[SqliteFunction(Name = "HAS_PERMS_BY_NAME", Arguments = -1)]
	sealed class HasPermsByName : SqliteFunction
	{
		public override object Invoke(object[] a) => 1L;
	}
}
