/*
 * Holds a snapshot of the eight settings values plus a timestamp. Sync copies the values in from
 * an ISettings source, and Apply writes them back, so a copy taken from live settings can later be
 * restored into them. The setters are protected, so only derived stores fill the snapshot: either
 * from a settings object through the constructor, or value by value while loading. Each store
 * persists the snapshot in SaveCore.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
    internal abstract class SettingsBackupBase : ISettingsBackup
    {
        /// <summary>
        /// Stays DateTime.MinValue for a snapshot built from live settings; only the derived stores
        /// set it, when loading or just before writing.
        /// </summary>
        private DateTime _updateDate;

        private string _temp;
        private bool _firstRun;
        private string _userName;
        private string _serverName;
        private string _databaseName;
        private bool _integratedSecurity;
        private string _filePath;
        private string _culture;

        protected SettingsBackupBase() { }

        protected SettingsBackupBase(ISettings settings)
        {
            Sync(settings);
            UpdateDate = DateTime.MinValue;
        }

        public DateTime UpdateDate
        {
            get { return _updateDate; }
            protected set { _updateDate = value; }
        }

        #region ISettingsBackup Members

        /// <summary>
        /// Overwrites every value the target holds; UpdateDate stays with the backup and is never
        /// copied.
        /// </summary>
        public void Apply(ISettings settings)
        {
            settings.Temp = Temp;
            settings.FirstRun = FirstRun;
            settings.UserName = UserName;
            settings.ServerName = ServerName;
            settings.DatabaseName = DatabaseName;
            settings.IntegratedSecurity = IntegratedSecurity;
            settings.FilePath = FilePath;
            settings.Culture = Culture;
        }

        #endregion

        #region  ISettings Members

        public string Temp
        {
            get { return _temp; }
            protected set { _temp = value; }
        }

        public bool FirstRun
        {
            get { return _firstRun; }
            protected set { _firstRun = value; }
        }

        public string UserName
        {
            get { return _userName; }
            protected set { _userName = value; }
        }

        public string ServerName
        {
            get { return _serverName; }
            protected set { _serverName = value; }
        }

        public string DatabaseName
        {
            get { return _databaseName; }
            protected set { _databaseName = value; }
        }

        public bool IntegratedSecurity
        {
            get { return _integratedSecurity; }
            protected set { _integratedSecurity = value; }
        }

        public string FilePath
        {
            get { return _filePath; }
            protected set { _filePath = value; }
        }

        public string Culture
        {
            get { return _culture; }
            protected set { _culture = value; }
        }

        #endregion

        /// <summary>
        /// Mirrors Apply in the other direction, value for value. A value added here must also be
        /// added to Apply and to both stores, or it will be lost on a round trip.
        /// </summary>
        protected void Sync(ISettings settings)
        {
            Temp = settings.Temp;
            FirstRun = settings.FirstRun;
            UserName = settings.UserName;
            ServerName = settings.ServerName;
            DatabaseName = settings.DatabaseName;
            IntegratedSecurity = settings.IntegratedSecurity;
            FilePath = settings.FilePath;
            Culture = settings.Culture;
        }

        /// <summary>
        /// Each store stamps UpdateDate and persists every value here; its static Save builds a
        /// snapshot from live settings and then calls this.
        /// </summary>
        protected abstract void SaveCore();
    }
}
