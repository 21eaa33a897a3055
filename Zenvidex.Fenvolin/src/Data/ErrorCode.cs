/*
 * COM-visible error codes grouped by their upper 16 bits: 0x6000 for general failures, 0x6001 for
 * database-side errors, 0x6003 for the database version check. InternalError and Unknown sit at
 * the top of the range.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(true)]
	[Guid("BF8D4759-F996-4500-AC6C-2B5E37F13873")]
	public enum ErrorCode
	{
		Undefined = 0x0,
		Generic = 0x60000000,
		AccessDenied = 0x60000001,
		ConnectionOpen = 0x60000002,
		AlreadyDisposed = 0x60000003,
		InvalidFolderValue = 0x60000004,
		KeyViolation = 0x60000005,
		GenericSQL = 0x60010000,
		UnknownUser = 0x60010001,
		UserNotAllowedToLogOn = 0x60010002,
		IncorrectDatabaseVersion = 0x60030001,
		/// <summary>
		/// Members are not in numeric order, so check a new code against every value, not only its
		/// neighbours, before adding it.
		/// </summary>
		ThisObjectAlreadyExistsInThisFolder = 0x6001000C,
		ThisNomenclatureAlreadyExists = 0x60010024,
		/// <summary>
		/// 0x6001FFFF is the highest value in the 0x6001 range, above all other database codes.
		/// </summary>
		NativeSqlServerError = 0x6001FFFF,
		NoteNotUnique = 0x60010009,
		RegistrationCardNumberIsEmpty = 0x60010031,
		RegistrationCardNumberNotUnique = 0x60010032,
		WarehouseNotSet = 0x60010026,
		EResidenceNotBeEqualCounteragent = 0x60010023,
		ECalculatedDocumentTypesNotSet = 0x60010021,
		ECounteragentMustBeDivision = 0x6001001B,
		ECounteragentMustBeEmployee = 0x6001001C,
		EResidenceMustBeEmpty = 0x6001001D,
		EResidenceMustBeDivision = 0x6001001E,
		EResidenceMustBeEmployee = 0x6001001F,
		ESupplierNotBeEqualConsumer = 0x60010022,
		EAccountingDocumentTypeNotSet = 0x60010020,
		EConsumerMustBeDivision = 0x60010016,
		EConsumerMustBeEmployee = 0x60010017,
		ESupplierMustBeDivision = 0x60010019,
		ESupplierMustBeEmployee = 0x6001001A,
		ConnectionNotActive = 0x60010040,
		/// <summary>
		/// These members get implicit values that continue from 0x60010040, so LicenseCorrupted is
		/// 0x60010041 and InvalidDatabaseException is 0x60010048.
		/// </summary>
		LicenseCorrupted,
		PeriodExpired,
		ConnectionExceed,
		InvalidLicenseSignature,
		UpdateRequired,
		InvalidFolderName,
		InvalidFileName,
		InvalidLicense,
		InvalidDatabaseException,
		SerialNumberHasAlreadyUsed = 0x6001009D,
		/// <summary>
		/// These continue from 0x6001009D: DatabaseSchemaIsCorrupted is 0x6001009E and
		/// TooManyConnectionsForSerialNumber is 0x600100A0.
		/// </summary>
		DatabaseSchemaIsCorrupted,
		ConnectedSerialNumberIsInvalid,
		TooManyConnectionsForSerialNumber,
		InternalError = 0x60FEFFFF,
		Unknown = 0x60FF0000
	}
}
