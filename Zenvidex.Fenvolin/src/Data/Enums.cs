/*
 * Declares the shared enumerations of the data layer: report event and report kinds, residence,
 * index scan depth, storage, system parameter value types and update modes, plus internal SQL
 * Server error numbers and lexer token kinds. Every member has an explicit number. ReportType and
 * SystemParameterTypeID carry a Guid and ComVisible, so COM clients see them under a fixed
 * identity and by those numbers.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Kind of an event raised while a report is handled
	/// </summary>
	public enum ReportEventType
	{
		CreateNew = 0,
		UpdatingConnection = 1,
		Saving = 2,
		Designing = 3,
		Printing = 4,
		// The data form's report is prepared before printing; a report template's editing begins, starts and ends.
		Prepared = 5,
		BeforeEdit = 6,
		EditStarted = 7,
		EditCompleted = 8
	}

	/// <summary>
	/// Kind of a report
	/// </summary>
	[Guid("AD000A96-E732-431b-8D9A-45182264F3E7")]
	[ComVisible(true)]
	public enum ReportType
	{
		Folder = 0,
		Template = 1,
		Blank = 2,
		DocumentSet = 3
	}

	public enum ResidenceType
	{
		Division = 0,
		Employee = 1
	}

	public enum ScanIndexMode
	{
		Fast = 0,
		Medium = 1,
		Deep = 2
	}

	/// <summary>
	/// SQL Server error numbers handled by the data layer
	/// </summary>
	internal enum SqlErrorCode
	{
		Unknown = 0,
		NullValue = 515,
		ForeignKeyViolation = 547,
		DuplicateKey = 2601,
		UniqueKeyViolation = 2627,
		ConnectionLost = 233,
		Deadlock = 1205,
		TransportErrorWithSemaphore = 121,
		NetworkErrorUnknownSqlServerInstance = -1,
		NetworkErrorTimeout = -2,
		NetworkErrorStoppedServer = 2,
		NetworkErrorUnknownHost = 53,
		/// <summary>
		/// Shares 233 with ConnectionLost, so the two names are equal values and one switch cannot
		/// list both as case labels.
		/// </summary>
		UserCannotConnectToDatabase = 233,
		IncorrectDatabaseUser = 916,
		InaccessibleDatabase = 4060,
		InternalQueryProcessorError = 8624,
		IncorrectCredentials = 18456,
		DisabledLogin = 18470,
		PasswordExpired = 18487,
		PasswordShouldBeChanged = 18488,
		/// <summary>
		/// 50000 is the number SQL Server gives to RAISERROR calls that pass a message string
		/// rather than a message id.
		/// </summary>
		FenvolinError = 50000
	}

	public enum StorageType
	{
		Database = 0,
		External = 1
	}

	[Guid("85555C30-F2D5-42b5-ADB8-963290092DC0")]
	[ComVisible(true)]
	public enum SystemParameterTypeID
	{
		Date = 1,
		Float = 2,
		FloatList = 3,
		IntList = 4,
		StringList = 5,
		TimeList = 6,
		Int = 7,
		/// <summary>
		/// No member has value 8, so casting 8 gives an unnamed value and Enum.IsDefined returns
		/// false for it.
		/// </summary>
		String = 9,
		Time = 10,
		Boolean = 11,
		Text = 12
	}

	/// <summary>
	/// Lexical token kind
	/// </summary>
	[ComVisible(false)]
	internal enum Token
	{
		Unknown = 0,
		Keyword = 1,
		Identifier = 2,
		Parameter = 3,
		String = 4,
		Integer = 5,
		Float = 6,
		SquareBracketLeft = 7,
		SquareBracketRight = 8,
		RoundBracketLeft = 9,
		RoundBracketRight = 10,
		Operation = 11,
		Dot = 12,
		Comma = 13,
		Semicolon = 14,
		EndOfFile = 15,
		Variable = 16

	}

	[ComVisible(true)]
	public enum UpdateMode
	{
		None = 0,
		Required = 1,
		RestartRequired = 2
	}
}
