/*
 * Errors of the SQL scanner: each malformed token (a float, a parameter, an identifier, an
 * unterminated string, an illegal character) raises its own exception carrying the SQL text and
 * the position of the fault; the message is the LangId.SqlParser text with the position as {0}.
 * UnknownDataSourceException is raised by a list class that carries no DataSource attribute.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[Serializable, ComVisible(false)]
	public abstract class SqlParserException : CustomException
	{
		protected SqlParserException(string key, string sql, int position)
			: base(null, string.Format((string)(Translate)key, position, sql), ErrorCode.Generic)
		{
			Sql = sql;
			Position = position;
		}

		public string Sql { get; }

		public int Position { get; }
	}

	[Serializable, ComVisible(false)]
	public class BadFloatFormatException : SqlParserException
	{
		public BadFloatFormatException(string sql, int position) : base(LangId.SqlParser.BadFloatFormat, sql, position) { }
	}

	[Serializable, ComVisible(false)]
	public class UnterminatedStringException : SqlParserException
	{
		public UnterminatedStringException(string sql, int position) : base(LangId.SqlParser.UnterminatedString, sql, position) { }
	}

	[Serializable, ComVisible(false)]
	public class BadParameterFormatException : SqlParserException
	{
		public BadParameterFormatException(string sql, int position) : base(LangId.SqlParser.BadParameterFormat, sql, position) { }
	}

	[Serializable, ComVisible(false)]
	public class BadIdentifierNameException : SqlParserException
	{
		public BadIdentifierNameException(string sql, int position) : base(LangId.SqlParser.BadIdentifierFormat, sql, position) { }
	}

	[Serializable, ComVisible(false)]
	public class IllegalCharacterException : SqlParserException
	{
		public IllegalCharacterException(string sql, int position) : base(LangId.SqlParser.IllegalCharacter, sql, position) { }
	}

	[Serializable, ComVisible(false)]
	public class UnknownDataSourceException : CustomException
	{
		public UnknownDataSourceException(object sender)
			: base(sender, (string)(Translate)LangId.DataSourceAttributeNotAssigned, ErrorCode.Generic)
		{
		}
	}
}
