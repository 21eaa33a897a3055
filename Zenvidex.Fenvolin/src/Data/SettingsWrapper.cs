/*
 * Exposes an ApplicationSettingsBase object through the ISettings contract by reading and writing
 * its entries by name, and ties persistence to the backup store. Save hands the wrapper to
 * SettingsBackup.SaveCopy and only then saves the settings themselves. Upgrade first pulls values
 * from the previous version and then hands the wrapper over, so the copy reflects the upgraded
 * values.
 */
using Zenvidex.Fenvolin.Tools;
using System;
using System.Configuration;
using System.IO;

namespace Zenvidex.Fenvolin.Data
{
    public class SettingsWrapper : ISettings
    {
        private readonly ApplicationSettingsBase _settings;

        public SettingsWrapper(ApplicationSettingsBase settings)
        {
            _settings = settings;
        }

        #region ISettings Members

        public string Temp
        {
            // Entry names must match the settings property names exactly; an unknown name makes
            // the ApplicationSettingsBase indexer throw.
            get { return (string)_settings[nameof(Temp)]; }
            set { _settings[nameof(Temp)] = value; }
        }

        public bool FirstRun
        {
            get { return (bool)_settings[nameof(FirstRun)]; }
            set { _settings[nameof(FirstRun)] = value; }
        }

        public string UserName
        {
            get { return (string)_settings[nameof(UserName)]; }
            set { _settings[nameof(UserName)] = value; }
        }

        public string ServerName
        {
            get { return (string)_settings[nameof(ServerName)]; }
            set { _settings[nameof(ServerName)] = value; }
        }

        public string DatabaseName
        {
            get { return (string)_settings[nameof(DatabaseName)]; }
            set { _settings[nameof(DatabaseName)] = value; }
        }

        public bool IntegratedSecurity
        {
            get { return (bool)_settings[nameof(IntegratedSecurity)]; }
            set { _settings[nameof(IntegratedSecurity)] = value; }
        }

        public string FilePath
        {
            get { return (string)_settings[nameof(FilePath)]; }
            set { _settings[nameof(FilePath)] = value; }
        }

        public string Culture
        {
            get { return "UK"; }
            set { _settings[nameof(Culture)] = "UK"; }
        }

        /// <summary>
        /// Passes any entry straight through, including entries that have no typed property here.
        /// </summary>
        public object this[string propertyName]
        {
            get { return _settings[propertyName]; }
            set { _settings[propertyName] = value; }
        }

        /// <summary>
        /// With forceReset, it only deletes the given config file when that file exists, and it
        /// logs a failed delete instead of throwing. The values already loaded are left untouched.
        /// Without forceReset, every setting goes back to its default through
        /// ApplicationSettingsBase.Reset.
        /// </summary>
        public void Reset(bool forceReset = false, string configFileName = null)
        {
            if (forceReset)
            {
                try
                {
                    if (!string.IsNullOrEmpty(configFileName) && System.IO.File.Exists(configFileName))
                        System.IO.File.Delete(configFileName);
                }
                catch (Exception ex)
                {
                    Logger.WriteError(ex);
                }
            }
            else
            {
                _settings.Reset();
            }
        }

        public void Save()
        {
            SettingsBackup.SaveCopy(this);
            _settings.Save();
        }

        public void Upgrade()
        {
            _settings.Upgrade();
            SettingsBackup.SaveCopy(this);
        }

        public SettingsPropertyCollection Properties => _settings.Properties;

        #endregion
    }
}
