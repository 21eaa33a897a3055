/*
 * The data layer's messages and queries read as Resources.<name>, beside the Data, Captions and
 * Globalization tables. GetString is the hidden-string form: it decodes nothing and returns the
 * id's decimal text. Each message is written from its name; the queries take the id as @id.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal static partial class Resources
	{
		internal static string GetString(int id) => id.ToString();

		internal const string CurrentUserIsNotAdministrator = "The current user is not an administrator.";
		internal const string BackgroundTaskStarted = "Started.";
		internal const string ItemsCountToProcessTemplate = "Items to process: {0}.";
		internal const string BackgroundTaskCompleted = "Completed.";
		internal const string BackgroundTaskManuallyCancelled = "Cancelled by the user.";
		internal const string BackgroundTaskFailed = "Failed.";
		internal const string InvalidFileFormat = "Invalid file format: {0}.";
		internal const string FileLoadError = "The file {0} could not be loaded.";

		internal const string PropertiesPathFromIdSql = "SELECT ObjectTypeID FROM [General.Objects] WHERE ID = @id";
		internal const string NomenclatureIdByNomenclatureBatchIdSql = "SELECT NomenclatureID FROM [General.NomenclatureBatches] WHERE ID = @id";
		internal const string NomenclatureIdBySerialNumberId = "SELECT NomenclatureID FROM [General.SerialNumbers] WHERE ID = @id";
	}
}
