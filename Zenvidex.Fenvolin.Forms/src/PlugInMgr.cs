/*
 * Owns the adapters for all plug-ins and runs their lifecycle. LoadPlugIns builds adapters, always
 * the two core plug-ins first and then, unless system-only, each eligible *.plug-in file beside
 * the executing assembly. ConnectPlugIns initializes and connects them and indexes them by id.
 * DisconnectPlugIns disconnects all of them, saves common settings when allowed, and reloads the
 * core adapters only. Ribbon configuration pages load before the connect pass, commands after it,
 * and both are unloaded at disconnect. Load failures are collected rather than thrown, and an
 * adapter that fails to connect is dropped from the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Security;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;
using DevExpress.XtraBars;
using System.IO;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// PlugInMgr - plugins collection
    /// </summary>
    internal sealed class PlugInMgr : IPlugInManager
    {
        /// <summary>
        /// Adapters in load order; right after LoadPlugIns, index 0 is the ImportExportPlugIn
        /// adapter.
        /// </summary>
        private readonly ObjectList<PlugInAdapter> _adapters;
        /// <summary>
        /// Keyed by the adapter Id string and filled only in ConnectPlugIn, so id lookups return
        /// null for loaded but unconnected adapters.
        /// </summary>
        private readonly Dictionary<string, PlugInAdapter> _adaptersById;
        private bool _isActive;
        private readonly Application _app;
        private readonly MainRibbonConfiguration _mainRibbonConfiguration;
        private readonly CommonSettings _settings;
        /// <summary>
        /// Exceptions from creating file-based adapters during the last LoadPlugIns; cleared at the
        /// start of each load.
        /// </summary>
        private readonly List<Exception> _loadExceptions;

        private PlugInViewers _plugInViewers;

        /// <summary>
        /// Lowercased file names that LoadPlugIns skips on exact match; prefix and suffix rules are
        /// in IsNotPlugIn.
        /// </summary>
        static readonly ISet<string> NotPlugIns = new HashSet<string>
        {
            Translate.LANG_MSG_12_101.ToLowerInvariant(),
            Translate.LANG_MSG_12_031.ToLowerInvariant(),
            Translate.LANG_MSG_12_048.ToLowerInvariant(),
            Translate.LANG_MSG_12_049.ToLowerInvariant(),
            Translate.LANG_MSG_12_050.ToLowerInvariant(),
            Translate.LANG_MSG_12_051.ToLowerInvariant(),
            Translate.LANG_MSG_12_052.ToLowerInvariant(),
        };

        public PlugInMgr(Application app)
        {
            _adapters = new ObjectList<PlugInAdapter>();
            _adaptersById = new Dictionary<string, PlugInAdapter>();
            _loadExceptions = new List<Exception>();
            _app = app;
            _settings = new CommonSettings();
            _mainRibbonConfiguration = new MainRibbonConfiguration(_app, new RibbonControlManagerProvider());
        }

        internal static MainForm MainForm
        {
            get
            {
                return Application.MainForm;
            }
        }

        internal bool IsActive
        {
            get { return _isActive; }
            private set { _isActive = value; }
        }

        /// <summary>
        /// The ribbon manager is looked up through the main form on every GetManager call rather
        /// than at construction, so the ribbon configuration can be built in the PlugInMgr
        /// constructor.
        /// </summary>
        private sealed class RibbonControlManagerProvider : IRibbonControlManagerProvider
        {
            public IPlugInRibbonControlManager GetManager()
            {
                return Application.MainForm.RibbonControlManager;
            }
        }

        private DragEngine _dragEngine;

        internal DragEngine DragEngine
        {
            get { return _dragEngine; }
            private set { _dragEngine = value; }
        }

        /// <summary>
        /// Loads the core adapters on demand when none are loaded, then returns the first adapter.
        /// </summary>
        internal PlugInAdapter ClientPlugIn
        {
            get
            {
                if (_adapters.Count == 0)
                    LoadPlugIns(true);

                return _adapters[0];
            }
        }

        #region Reading from collection

        public PlugInAdapter this[string assemblyName]
        {
            get { return _adapters[assemblyName]; }
        }

        public PlugInAdapter this[int index]
        {
            get { return _adapters[index]; }
        }

        /// <summary>
        /// Returns null for an unknown id, including any adapter that has not been connected yet.
        /// </summary>
        public PlugInAdapter this[Guid id]
        {
            get
            {
                PlugInAdapter result;
                if (!_adaptersById.TryGetValue(id.ToString(), out result))
                    return null;
                return result;
            }
        }

        public int Count
        {
            get { return _adapters.Count; }
        }

        public CommonSettings CommonSettings
        {
            get { return _settings; }
        }

        #endregion

        #region Загрузка-отгрузка плагинов

        #region Загрузка плагинов

        internal PlugInViewers PlugInViewers
        {
            get{ return _plugInViewers; }
        }

        /// <summary>
        /// Loads the plug in file.
        /// </summary>
        public void LoadPlugIns(bool systemPlugInsOnly)
        {
            // Each load starts from an empty list; the id index is not touched here because
            // ConnectPlugIns clears it.
            _adapters.Clear();
            _loadExceptions.Clear();
            _plugInViewers = new PlugInViewers();

            //Load core plugins
            AddPlugInAdapter(typeof (ClientPlugIn));
            AddPlugInAdapter(typeof (CustomPlugIn));

            if (systemPlugInsOnly)
                return;

            // Plug-in files are searched only in the folder of the executing assembly; a missing
            // folder gives an empty list.
            DirectoryInfo plugInDir = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            FileInfo[] plugInFiles = new FileInfo[0];
            if (plugInDir.Exists)
                plugInFiles = plugInDir.GetFiles("*.plug-in");

            foreach (FileInfo formFile in plugInFiles)
                if (!IsNotPlugIn(formFile.Name))
                {
                    // A file that fails to become an adapter is recorded, and the scan carries on
                    // with the next file.
                    try { AddPlugInAdapter(formFile); }
                    catch (Exception exception) { AddLoadPlugInAdapterException(exception); }
                }
        }

        /// <summary>
        /// The name is lowercased once and then checked against the exact-name set, a series of
        /// prefixes and one suffix; any hit excludes the file.
        /// </summary>
        static bool IsNotPlugIn(string name)
        {
            string lower = name.ToLowerInvariant();

            if(NotPlugIns.Contains(lower))
                return true;
            if (lower.StartsWith(Translate.LANG_MSG_12_083))
                return true; 
            if (lower.StartsWith(Translate.LANG_MSG_12_086))
                return true; 
            if (lower.StartsWith(Translate.LANG_MSG_12_041))
                return true; 
            if (lower.StartsWith(Translate.LANG_MSG_12_072))
                return true; 
            if (lower.StartsWith(Translate.LANG_MSG_12_061))
                return true; 
            if (lower.StartsWith(Translate.LANG_MSG_12_056))
                return true; 
            if (lower.StartsWith(Translate.LANG_MSG_12_091))
                return true; 
            if (lower.StartsWith(Translate.LANG_MSG_12_043))
                return true; 
            if (lower.StartsWith(Translate.LANG_MSG_12_080))
                return true; 
            if (lower.StartsWith(Translate.LANG_MSG_12_029))
                return true; 
            if (lower.StartsWith(Translate.LANG_MSG_12_057))
                return true; 
            if (lower.EndsWith(Translate.LANG_MSG_12_055))
                return true;

            return false;

        }

        #endregion

        #region Создание объектов-оболочек

        private void AddLoadPlugInAdapterException(Exception ex)
        {
            _loadExceptions.Add(ex);
        }

        private PlugInAdapter AddPlugInAdapter(FileInfo plugInFile)
        {
            PlugInAdapter adapter = new PlugInAdapter(_app, plugInFile);

            _adapters.Add(adapter);
            return adapter;
        }

        private PlugInAdapter AddPlugInAdapter(Type plugInType)
        {
            PlugInAdapter adapter = new PlugInAdapter(_app, plugInType);

            _adapters.Add(adapter);
            return adapter;
        }

        #endregion

        #endregion

        /// <summary>
        /// Initialize runs before Id is read. The first adapter with a given Id stays indexed and
        /// later duplicates are not added, though each one is still connected.
        /// </summary>
        internal void ConnectPlugIn(PlugInAdapter adapter)
        {
            adapter.Initialize();

            if (!_adaptersById.ContainsKey(adapter.Id.ToString()))
                _adaptersById.Add(adapter.Id.ToString(), adapter);
            adapter.Connect();
        }

        /// <summary>
        /// In system-only mode, non-system adapters stay in the list but are not connected, and the
        /// ribbon, drag engine and IsActive are left untouched.
        /// </summary>
        public void ConnectPlugIns(bool systemPlugInsOlny)
        {
            int i = 0;
            _adaptersById.Clear();

            if (!systemPlugInsOlny)
                _mainRibbonConfiguration.LoadRibbonConfigurationPages();

            while (i < _adapters.Count)
            {
                PlugInAdapter plugInAdapter = _adapters[i];
                try
                {
                    //Подключаи как плагины без пользоватского интерфейса
                    //системные плагины, если это системный запуск
                    //и все плагины, если это не системный запуск
                    if ((systemPlugInsOlny && plugInAdapter.IsSystemPlugIn) ||
                        (!systemPlugInsOlny))
                        ConnectPlugIn(plugInAdapter);

                    i++;
                }
                catch (Exception)
                {
                    // Removing the failed adapter shifts the next one into index i, which is why i
                    // is not incremented here.
                    _adapters.Remove(plugInAdapter);
                }
            }

            if (!systemPlugInsOlny)
            {
                Application.SetStatusText(Translate.LANG_MSG_12_007);
                // Ribbon commands are loaded only after every plug-in has had a chance to connect.
                _mainRibbonConfiguration.LoadRibbonConfigurationCommands();
                Application.SetStatusText(Translate.LANG_MSG_12_024);

                // The drag engine gets the adapter found by a fixed id, which is null when no
                // connected adapter has that id.
                _dragEngine = new DragEngine(this[new Guid(Translate.LANG_MSG_12_055)], _app);

                _isActive = true;
            }
        }

        /// <summary>
        /// Settings are saved by default. Only a boolean property in the first settings entry of
        /// the adapter registered under the host assembly location can turn saving off.
        /// </summary>
        public void DisconnectPlugIns()
        {
            bool savesettings = true;
            PlugInAdapter adapter = this[Assembly.GetExecutingAssembly().Location];
            if (adapter != null && adapter.PlugInSettingsCollection != null && adapter.PlugInSettingsCollection.Count > 0)
            {
                Property prop = adapter.PlugInSettingsCollection[0][Translate.LANG_NM_4_007];
                if (prop != null)
                    savesettings = prop.AsBoolean;
            }
            
            foreach (PlugInAdapter plugInAdapter in _adapters)
            {
                // All adapters are disconnected before settings are saved and the ribbon is
                // unloaded.
                plugInAdapter.Disconnect();
            }


            if (savesettings)
                _settings.Save();

            _mainRibbonConfiguration.UnloadRibbonConfiguration();

            _adaptersById.Clear();
            _isActive = false;
            _adapters.Clear();
            TypeEnumerator.Unregister(_dragEngine);
            _dragEngine = null;
            // Reloads the core adapters, without connecting them, so that ClientPlugIn and index
            // lookups keep working after shutdown.
            LoadPlugIns(true);
        }

        /// <summary>
        /// Skips the adapter for the host's own assembly and returns the rest in adapter order; the
        /// array is empty when no other adapters are loaded.
        /// </summary>
        internal String[] PlugInsShortInfo()
        {
            ArrayList arr = new ArrayList();
            foreach (PlugInAdapter plugIn in _adapters)
            {
                if (plugIn.Assembly != Assembly.GetExecutingAssembly())
                    arr.Add(plugIn.PlugInShortInfo());
            }
            
            String[] res = new String[arr.Count];
            for (int i = 0; i < arr.Count; i++)
                res[i] = (String)arr[i];

            return res;
        }

        #region Реализация IPlugInManager

        /// <summary>
        /// Explicit interface members expose only the count and each adapter's assembly by index.
        /// </summary>
        int IPlugInManager.Count
        {
            get
            {
                return _adapters.Count;
            }
        }

        Assembly IPlugInManager.this[int i]
        {
            get
            {
                return _adapters[i].Assembly;
            }
        }

        #endregion

		/// <summary>
		/// Common settings are reset first; form settings are then reset only on adapters that are
		/// currently connected.
		/// </summary>
		internal void ResetCommonSettingsToDefaults()
		{
            CommonSettings.ResetToDefaults();

			for (int i = 0; i < Count; i++)
				if (this[i].Connected)
					this[i].ResetFormSettings();
		}
    }
}
