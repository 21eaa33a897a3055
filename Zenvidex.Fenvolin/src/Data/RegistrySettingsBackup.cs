/*
 * Persists the settings snapshot as named values under a per-user registry key and reads it back.
 * Save builds a snapshot from live settings and writes each value under its property name through
 * helpers from Tools. Load reads the same names into a fresh instance. Both use the key path from
 * RegistrySettings, so the path and the value names must stay in step between the two methods.
 */
using Zenvidex.Fenvolin.Properties;
using Zenvidex.Fenvolin.Tools;
using Microsoft.Win32;
using System;

namespace Zenvidex.Fenvolin.Data
{
    internal sealed class RegistrySettingsBackup : SettingsBackupBase
    {
        #region private

        private RegistrySettingsBackup() { }

        private RegistrySettingsBackup(ISettings settings)
            : base(settings)
        { }

        #endregion

        #region public

        /// <summary>
        /// Returns a snapshot with default values when the key does not exist yet. It returns null
        /// only when reading fails, after logging the error, so callers must tell these two cases
        /// apart.
        /// </summary>
        public static ISettingsBackup Load()
        {
            var backup = new RegistrySettingsBackup();
            try
            {
                // OpenSubKey opens the key read-only and yields null, rather than throwing, when
                // the key is absent.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistrySettings.Default.AppRegisterPath);
                if (key != null)
                {
                    // Releases the key handle once the values are read, also when a read throws.
                    using (key)
                    {
                        backup.Temp = key.GetString(nameof(backup.Temp));
                        backup.FirstRun = key.GetBoolean(nameof(backup.FirstRun));
                        backup.UserName = key.GetString(nameof(backup.UserName));
                        backup.ServerName = key.GetString(nameof(backup.ServerName));
                        backup.DatabaseName = key.GetString(nameof(backup.DatabaseName));
                        backup.IntegratedSecurity = key.GetBoolean(nameof(backup.IntegratedSecurity));
                        backup.FilePath = key.GetString(nameof(backup.FilePath));
                        backup.Culture = key.GetString(nameof(backup.Culture));
                        backup.UpdateDate = key.GetDateTime(nameof(backup.UpdateDate));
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

        /// <summary>
        /// Stamps the local time first, so the stored UpdateDate records this write. Any failure is
        /// logged and swallowed, so Save never throws.
        /// </summary>
        protected override void SaveCore()
        {
            UpdateDate = DateTime.Now;
            try
            {
                // CreateSubKey opens the key for writing and creates the path when it does not
                // exist.
                RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistrySettings.Default.AppRegisterPath);
                if (key != null)
                {
                    using (key)
                    {
                        key.SetString(nameof(Temp), Temp);
                        key.SetBoolean(nameof(FirstRun), FirstRun);
                        key.SetString(nameof(UserName), UserName);
                        key.SetString(nameof(ServerName), ServerName);
                        key.SetString(nameof(DatabaseName), DatabaseName);
                        key.SetBoolean(nameof(IntegratedSecurity), IntegratedSecurity);
                        key.SetString(nameof(FilePath), FilePath);
                        key.SetString(nameof(Culture), Culture);
                        key.SetDateTime(nameof(UpdateDate), UpdateDate);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
            }
        }

        public static void Save(ISettings settings)
        {
            new RegistrySettingsBackup(settings).SaveCore();
        }

        #endregion
    }
}
