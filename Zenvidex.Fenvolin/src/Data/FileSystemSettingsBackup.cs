/*
 * Persists the settings snapshot as a one-row DataTable, serialized to XML in a per-company folder
 * under the user's roaming application data, and reads it back. Save builds a snapshot from live
 * settings, and SaveCore writes the table together with its schema. Load reads the file and maps
 * the first row's columns, named after the properties, into a fresh instance. Both methods compute
 * the folder and the file name the same way, so they must stay in step.
 */
using Zenvidex.Fenvolin.Properties;
using Zenvidex.Fenvolin.Tools;
using System;
using System.Data;
using System.IO;

namespace Zenvidex.Fenvolin.Data
{
    internal sealed partial class FileSystemSettingsBackup : SettingsBackupBase
    {
        #region private

        private const string SettingsBackupFile = "SettingsBackup.xml";

        private FileSystemSettingsBackup() { }

        private FileSystemSettingsBackup(ISettings settings)
            : base(settings)
        { }

        #endregion

        #region public

        /// <summary>
        /// Returns a default snapshot when no file exists yet. It returns null only when reading or
        /// converting fails, after logging the error.
        /// </summary>
        public static ISettingsBackup Load()
        {
            var backup = new FileSystemSettingsBackup();
            try
            {
                string dirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Settings.Default.CompanyName);
                string backupFile = Path.Combine(dirPath, SettingsBackupFile);

                if (!System.IO.File.Exists(backupFile))
                    return backup;

                using (var dt = new DataTable())
                {
                    // ReadXml rebuilds the columns and their types from the schema that SaveCore
                    // wrote; a file without that schema fails here and ends in the catch.
                    dt.ReadXml(backupFile);

                    // An empty table leaves every value at its default, and rows after the first
                    // are ignored.
                    if (dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        // A column missing from the file makes the row indexer throw, so the whole
                        // load yields null rather than a partial snapshot.
                        backup.Temp = Converter.ToString(row[nameof(backup.Temp)]);
                        backup.FirstRun = Converter.ToBoolean(row[nameof(backup.FirstRun)]);
                        backup.UserName = Converter.ToString(row[nameof(backup.UserName)]);
                        backup.ServerName = Converter.ToString(row[nameof(backup.ServerName)]);
                        backup.DatabaseName = Converter.ToString(row[nameof(backup.DatabaseName)]);
                        backup.IntegratedSecurity = Converter.ToBoolean(row[nameof(backup.IntegratedSecurity)]);
                        backup.FilePath = Converter.ToString(row[nameof(backup.FilePath)]);
                        backup.Culture = Converter.ToString(row[nameof(backup.Culture)]);
                        backup.UpdateDate = Converter.ToDateTime(row[nameof(backup.UpdateDate)]);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
                return null;
            }

            return backup;
        }

        protected override void SaveCore()
        {
            UpdateDate = DateTime.Now;
            try
            {
                string dirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Settings.Default.CompanyName);
                string backupFile = Path.Combine(dirPath, SettingsBackupFile);

                // WriteXml requires a table name to serialize a DataTable, so the table is named
                // here.
                using (var dt = new DataTable("Settings"))
                {
                    dt
                        .AddColumn<string>(nameof(Temp))
                        .AddColumn<bool>(nameof(FirstRun))
                        .AddColumn<string>(nameof(UserName))
                        .AddColumn<string>(nameof(ServerName))
                        .AddColumn<string>(nameof(DatabaseName))
                        .AddColumn<bool>(nameof(IntegratedSecurity))
                        .AddColumn<string>(nameof(FilePath))
                        .AddColumn<string>(nameof(Culture))
                        .AddColumn<DateTime>(nameof(UpdateDate));

                    // The values are positional, so their order must match the column order above.
                    dt.Rows.Add(Temp, FirstRun, UserName, ServerName, DatabaseName, IntegratedSecurity, FilePath, Culture, UpdateDate);

                    // Creates the folder on the first save and does nothing when it already
                    // exists.
                    Directory.CreateDirectory(dirPath);

                    // Writing the schema is what lets Load read the file back with the column
                    // types intact.
                    dt.WriteXml(backupFile, XmlWriteMode.WriteSchema);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
            }
        }

        public static void Save(ISettings settings)
        {
            new FileSystemSettingsBackup(settings).SaveCore();
        }
        #endregion
    }
}
