using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Base;
using DevExpress.Utils;
#pragma warning disable 436
namespace Zenvidex.Fenvolin.Forms {
	/// <summary>
	/// One instance per loaded module; deriving from MarshalByRefObject means the plug-in reaches
	/// it by reference across application domain boundaries instead of receiving a serialized copy.
	/// </summary>
	internal class PlugInAdapter : MarshalByRefObject, IObjectListItem, IExtensibleApplication, IExtensibleForms, 
	  IExtensibleImageLists, IExtensibleImageList, IExtensibleRibbonManager, IExtensibleResources, IExtensibleCustomSettings,
	  IExtensibleViewers {

		private readonly Application _app;
		private readonly System.Reflection.Assembly _assembly;
		private readonly System.Type _plugInType;

        /// <summary>
        /// The main form's ClassRepository, assigned in Initialize; every adapter binds the same
        /// object, so it holds forms of all plug-ins.
        /// </summary>
        private PlugInFormList _globalFormList;
        /// <summary>
        /// Only the forms handed out or found through this adapter; stays null until Initialize, so
        /// the form members that read it fail before then.
        /// </summary>
        private TypedClassList<IPlugInForm> _localFormList;
        /// <summary>
        /// Null until Initialize creates the instance and again after Disconnect; Connected, Id and
        /// the settings and resources views all read it.
        /// </summary>
        private IPlugIn _plugIn;

        private PlugInRibbonCommands _plugInRibbonCommands;
        private PlugInRibbonPages _plugInRibbonPages;
        private MainApplicationMenu _mainApplicationMenu;
        private MainRibbonQuickAccessToolBar _mainRibbonQuickAccessToolBar;
        private PlugInRibbonStatusBar _plugInRibbonStatusBar;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlugInAdapter(Application app, FileInfo assemblyFile) {
			_app = app;
			_assembly = System.Reflection.Assembly.UnsafeLoadFrom(assemblyFile.FullName);
            _plugInType = null;

			// GetInterface matches interfaces by this full-name string rather than by Type
			// identity.
			string plugInInterfaceTypeName = typeof(IPlugIn).ToString();
            _plugInType = LoadFromCache(_assembly);
			if (_plugInType == null) {
				// The first exported non-abstract type implementing the interface wins; when
				// several qualify, GetExportedTypes order decides.
				foreach (Type assemblyType in _assembly.GetExportedTypes()) {
					if (assemblyType.GetInterface(plugInInterfaceTypeName) != null
						&& !assemblyType.IsAbstract) {
						_plugInType = assemblyType;
						break;
					}
				}
			}

			if (_plugInType == null) {
				throw new InvalidPlugInException(this, assemblyFile.FullName);
			}
			
            // Runs on every successful load, so a type found in the cache is written back
            // unchanged.
            SaveToCache(_assembly, _plugInType);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlugInAdapter(Application app, Type plugInType) {
			_app = app;
			_assembly = plugInType.Assembly;
			_plugInType = plugInType;
		}

		/// <summary>
		/// Reads the live instance, so it throws before Initialize or after Disconnect.
		/// </summary>
		internal Guid Id {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _plugIn.Id;
            }
        }
        internal IPlugIn PlugIn {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return _plugIn; 
			}
		}
		internal bool Connected {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return _plugIn != null; 
			}
		}
		public Assembly Assembly {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return _assembly; 
			}
		}
		private ApplicationUsage Usage {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return ApplicationUsage.Regular; 
			}
		}
		/// <summary>
		/// Static so that the static cache and form-settings helpers below can reach the common
		/// settings without an adapter instance.
		/// </summary>
		internal static PlugInMgr PlugInMgr {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return Application.PlugInMgr; 
			}
		}
		/// <summary>
		/// Null when the plug-in does not implement IPlugInSettingsCollection; that null is passed
		/// on to the settings reader and writer.
		/// </summary>
		internal IPlugInSettingsCollection PlugInSettingsCollection {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return _plugIn as IPlugInSettingsCollection; 
			}
		}
		private IApplicationTheme CurrentTheme {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return Application.Theme; 
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { 
				Application.Theme = value; 
			}
		}
		private IPlugInResources Resources {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return _plugIn as IPlugInResources; 
			}
		}

		#region Code_IExtensibleApplication
		Data.Application IExtensibleApplication.Application {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return _app; 
			}
		}
		IPlugInManager IExtensibleApplication.PlugIns {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return Application.PlugInMgr; 
			}
		}
		/// <summary>
		/// Handlers go straight onto the application-wide event; unlike the forms event below,
		/// adding the same handler twice subscribes it twice.
		/// </summary>
		public event EventHandler<ExtensibleApplicationEventArgs> EventHandler {
			[MethodImpl(MethodImplOptions.NoInlining)]
			add { 
				_app.AppEventHandler += value; 
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove { 
				_app.AppEventHandler -= value; 
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IExtensibleApplication.SetStatusText(string text) {
			Application.SetStatusText(text);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IExtensibleApplication.SetWaitCursor(bool on) {
			Application.SetWaitCursor(on);
		}
		IApplicationTheme IExtensibleApplication.Theme {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return this.CurrentTheme; 
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { 
				this.CurrentTheme = value; 
			}
		}
		ApplicationStyle IExtensibleApplication.Style {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return Application.Style; 
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { 
				Application.Style = value; 
			}
		}
		ApplicationUsage IExtensibleApplication.Usage {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return this.Usage; 
			}
		}
		IDragEngine IExtensibleApplication.DragEngine {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return PlugInMgr.DragEngine; 
			}
		}
		#endregion Code_IExtensibleApplication

		#region Code_IExtensibleCustomSettings
		/// <summary>
		/// Every plug-in shares the single "PlugInCustomSettings" node, so node ids are not
		/// separated per plug-in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		IExtensibleSettingsNode IExtensibleCustomSettings.GetNode(string nodeId) {
			return PlugInMgr.CommonSettings.GetSettings("PlugInCustomSettings")[nodeId];
		}
		/// <summary>
		/// Acts on the whole CommonSettings object, not only the PlugInCustomSettings node, so it
		/// affects every plug-in and the form settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IExtensibleCustomSettings.ResetToDefaults() {
			PlugInMgr.CommonSettings.ResetToDefaults();
		}
		#endregion Code_IExtensibleCustomSettings

		#region Code_IExtensibleForms
		[MethodImpl(MethodImplOptions.NoInlining)]
		IPlugInForm IExtensibleForms.GetForm(string formType, bool hidden) {
			using(PlugInErrorContext.Enter()) {
				return ((IExtensibleForms)this).GetFormEx(formType, null, hidden);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		IPlugInForm IExtensibleForms.GetNewForm(string formType) {
			using(PlugInErrorContext.Enter()) {
				return ((IExtensibleForms)this).GetNewFormEx(formType, null);
			}
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
		IPlugInForm IExtensibleForms.GetFormEx(string formType, IPlugInFormParams formParams, bool hidden) {
			using(PlugInErrorContext.Enter()) {
                IPlugInForm frm = _globalFormList.GetForm(formType, this, formParams, hidden);
				if (frm != null) {
					CheckForm(frm);
				}
                LoadFormSettings(frm);
                return frm;
            }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		IPlugInForm IExtensibleForms.GetNewFormEx(string formType, IPlugInFormParams formParams) {
			using(PlugInErrorContext.Enter()) {
                IPlugInForm frm = _globalFormList.GetNewForm(formType, this, formParams);
				if (frm != null) {
					CheckForm(frm);
				}
                _app.RaiseFormsEvent(_plugIn, new ExtensibleFormsEventArgsCode(
                  ExtensibleFormsEventType.NewForm, frm));
                LoadFormSettings(frm);
                return frm;
            }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		IPlugInForm IExtensibleForms.FindForm(string formType, bool hidden) {
			IPlugInForm frm = _globalFormList.FindForm(formType, hidden);
			if(frm != null) {
				CheckForm(frm);
			}
			return frm;
		}
		event EventHandler<ExtensibleFormsEventArgs> IExtensibleForms.EventHandler {
			// Removing before adding keeps each handler subscribed at most once: subscribing the
			// same handler twice still leaves a single subscription.
			[MethodImpl(MethodImplOptions.NoInlining)]
			add {
				_app.FormsEventHandler -= value;
				_app.FormsEventHandler += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove {
				_app.FormsEventHandler -= value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IExtensibleForms.RemoveForm(IPlugInForm plugInForm) {
			bool noException = false;
            try {
                for (int i = 0; i < Application.PlugInMgr.Count; i++) {
                    PlugInAdapter pi = Application.PlugInMgr[i];
                    if (pi._localFormList != null && pi._localFormList.Contains(plugInForm)) {
                        // A closed form is not saved, because its state has presumably been saved
                        // already when it closed.
                        if (plugInForm.FormState != PlugInFormState.Disposed) {
                            SaveFormSettings(plugInForm);
                        }
                        pi.RemoveFrom(plugInForm);
                        noException = true;
                    }
                }
                if (_globalFormList != null) {
                    _globalFormList.RemoveForm(plugInForm);
                }
			}
			finally {
				if(noException) {
					IDisposable d = plugInForm as IDisposable;
					if(d != null) {
						try {
							d.Dispose();
						}
						catch(Exception) {
						}
					}
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IExtensibleForms.ClearForms() {
			for (int i = _localFormList.Count - 1; i >= 0; i--) {
				if (_localFormList.Count == 0) {
					break;
				}
				IPlugInForm frm = _localFormList[0];
				((IExtensibleForms)this).RemoveForm(frm);
			}
			_localFormList.Clear();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IExtensibleForms.ShowForm(IPlugInForm form) {
			try {
				if (form.FormState == PlugInFormState.Hidden) {
					Application.SetStatusText(string.Format(TranslateHelper.GetValue("Showing «{0}»"), 
						form.Caption));
				}
				Application.MainForm.ShowForm(form);
			}
			finally {
				Application.SetStatusText(TranslateHelper.GetValue("Done."));
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IExtensibleForms.ShowForm(IPlugInForm form, System.Windows.Forms.DockStyle dock) {
			try {
				if (form.FormState == PlugInFormState.Hidden) {
					Application.SetStatusText(string.Format(TranslateHelper.GetValue("Showing «{0}»"), 
						form.Caption));
				}
				Application.MainForm.ShowForm(form, dock);
			}
			finally {
				Application.SetStatusText(TranslateHelper.GetValue("Done."));
			}
		}
		IPlugInForm IExtensibleForms.ActiveForm {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return MainForm.ActivePlugInForm;
			}
		}
		System.Windows.Forms.Form IExtensibleForms.MainForm {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return Application.MainForm; 
			}
		}
		/// <summary>
		/// Counts the shared repository, so it includes the forms of all plug-ins, not only this
		/// one's.
		/// </summary>
		int IExtensibleForms.Count {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return _globalFormList.Count; 
			}
		}
		IPlugInForm IExtensibleForms.this[int index] {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _globalFormList[index];
			}
		}
		IPlugInForm[] IExtensibleForms.TopForms {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return Application.MainForm.GetRootForms().ToArray();
			}
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckForm(IPlugInForm form) {
			if (_localFormList.IndexOf(form) < 0) {
				_localFormList.Add(form);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RemoveFrom(IPlugInForm form) {
			if (form.FormState == PlugInFormState.Disposed) {
				if (_localFormList.Contains(form)) {
					_localFormList.Remove(form);
				}
                if (Application.MainForm != null) {
				    Application.MainForm.RemoveForm(form);
                }
			}
			else {
				form.CloseForm();
			}
		}
		#endregion Code_IExtensibleForms

		#region Code_IExtensibleImageLists
		IExtensibleImageList IExtensibleImageLists.Images16x16 {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return Application.MainForm.ExtImageList16; 
			}
		}
		IExtensibleImageList IExtensibleImageLists.Images32x32 {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return Application.MainForm.ExtImageList32; 
			}
		}
		#endregion Code_IExtensibleImageLists

		#region Code_IExtensibleImageList
		/// <summary>
		/// Used when the adapter itself serves as the image list; it always maps to the 16x16 list.
		/// </summary>
		Image IExtensibleImageList.this[int index] {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return Application.MainForm.ExtImageList16[index];
			}
		}
		int IExtensibleImageList.Count {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return Application.MainForm.ExtImageList16.Count; 
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IExtensibleImageList.Refresh() {
			Application.MainForm.ExtImageList16.Refresh();
		}
		#endregion Code_IExtensibleImageList

		#region Code_IExtensibleResources
		/// <summary>
		/// Looks up any plug-in by id, not just this one. It returns null when the id is unknown,
		/// when that plug-in lacks IPlugInResources, or when it is disconnected, because Resources
		/// reads that adapter's _plugIn.
		/// </summary>
		object IExtensibleResources.this[Guid plugInId, string resourceName] {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				PlugInAdapter pi = PlugInMgr[plugInId];
				if (pi == null) {
					return null;
				}
				if (pi.Resources == null) {
					return null;
				}
				return pi.Resources[resourceName];
			}
		}
		#endregion Code_IExtensibleResources

		#region Code_IExtensibleRibbonManager
		/// <summary>
		/// These ribbon wrappers are null before Initialize and after Disconnect.
		/// </summary>
		IPlugInRibbonCommands IExtensibleRibbonManager.Commands {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _plugInRibbonCommands;
			}
		}
		IPlugInRibbonPages IExtensibleRibbonManager.Pages {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _plugInRibbonPages;
			}
		}
		IPlugInApplicationMenu IExtensibleRibbonManager.MainMenu {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _mainApplicationMenu;
			}
		}
		IRibbonQuickAccessToolBar IExtensibleRibbonManager.QuickAccessToolBar {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _mainRibbonQuickAccessToolBar;
			}
		}
		public IStatusBar StatusBar {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _plugInRibbonStatusBar;
			}
		}
		#endregion Code_IExtensibleRibbonManager

		#region Code_IExtensibleViewer
		/// <summary>
		/// The viewer registry lives on the plug-in manager, so it is shared by all plug-ins.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IExtensibleViewers.RegisterViewer(IPlugInViewer viewer) {
			PlugInMgr.PlugInViewers.RegisterViewer(viewer);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IExtensibleViewers.UnregisterViewer(IPlugInViewer viewer) {
			PlugInMgr.PlugInViewers.UnregisterViewer(viewer);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		IPlugInViewerForm IExtensibleViewers.GetNewInstance(Guid id) {
			return PlugInMgr.PlugInViewers.GetNewInstance(id);
		}
		int IExtensibleViewers.Count {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return PlugInMgr.PlugInViewers.Count; 
			}
		}
		IPlugInViewer IExtensibleViewers.this[int index] {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return PlugInMgr.PlugInViewers[index];
			}
		}
		IPlugInViewer IExtensibleViewers.this[Guid guid] {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return PlugInMgr.PlugInViewers[guid];
			}
		}
		#endregion Code_IExtensibleViewer

		#region Code_IObjectListItem
		/// <summary>
		/// The key is the assembly location; the CustomPlugIn type gets a ".cs" suffix so its key
		/// differs from any other adapter whose assembly has the same location.
		/// </summary>
		string IObjectListItem.HashCode {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				if (_plugInType == typeof(CustomPlugIn)) {
					return _assembly.Location + ".cs";
				}
				else {
					return _assembly.Location;
				}
			}
		}
		#endregion Code_IObjectListItem

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SaveToCache(Assembly assembly, Type plugInType) {
			if (assembly != Assembly.GetExecutingAssembly()) {
				IExtensibleSettingsNode assemblyCacheSettings = 
				  PlugInMgr.CommonSettings.GetSettings("AssemblyCache");
				FileInfo assemblyLoadFile = new FileInfo(assembly.Location);
				assemblyCacheSettings.StoreValue(assemblyLoadFile.Name, plugInType.FullName);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Type LoadFromCache(Assembly assembly) {
			if (assembly == Assembly.GetExecutingAssembly()) {
				return typeof(ClientPlugIn);
			}
			IExtensibleSettingsNode assemblyCacheSettings = 
			  PlugInMgr.CommonSettings.GetSettings("AssemblyCache");
			FileInfo assemblyLoadFile = new FileInfo(assembly.Location);
			string cachedTypeName = (string)assemblyCacheSettings.RestoreValue(assemblyLoadFile.Name);
			if(string.IsNullOrEmpty(cachedTypeName)) {
				return null;
			}
			try {
				Type plugInType = assembly.GetType(cachedTypeName);
				string plugInInterfaceTypeName = typeof(IPlugIn).ToString();
				if(plugInType != null && plugInType.GetInterface(plugInInterfaceTypeName) != null) {
					return plugInType;
				}
			}
			catch(Exception) {
			}
			return null;
		}

		#region Code_internals
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize() {
            if (Application.MainForm == null) {
                throw new NotSupportedException();
            }
            try {
                Application.SetStatusText(_assembly.GetName().Name + " " + (string)(Translate)"initializing...");
                // The ribbon wrappers must exist before the plug-in is created, so that its
                // Connect call can already add commands and pages.
                _globalFormList = Application.MainForm.ClassRepository;
                _localFormList = new TypedClassList<IPlugInForm>();

                RibbonControlManager rcm = Application.MainForm.RibbonControlManager;
                _plugInRibbonCommands = new PlugInRibbonCommands(rcm);
                _plugInRibbonPages = new PlugInRibbonPages(rcm.RibbonPages, _plugInRibbonCommands);
                _mainApplicationMenu = new MainApplicationMenu(rcm);
                _mainRibbonQuickAccessToolBar = new MainRibbonQuickAccessToolBar(rcm);
                _plugInRibbonStatusBar = new PlugInRibbonStatusBar(rcm.StatusBar);

                // Assembly.CreateInstance returns null for a name it cannot resolve, which leaves
                // the adapter unconnected without raising an error here.
                _plugIn = (IPlugIn)_assembly.CreateInstance(_plugInType.ToString());
                Application.SetStatusText(_assembly.GetName().Name + " " + (string)(Translate)"initialized.");
            }
            catch (Exception exc) {
                System.Windows.Forms.Application.OnThreadException(exc);
                this.Disconnect();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Connect() {
            try {
                Application.SetStatusText(_assembly.GetName().Name + " " + (string)(Translate)"connecting...");
                _plugIn.Connect(this);
                this.RestorePlugInSettings();
                Application.SetStatusText(_assembly.GetName().Name + " " + (string)(Translate)"connected.");
            }
            catch (Exception exc) {
                System.Windows.Forms.Application.OnThreadException(exc);
                this.Disconnect();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Disconnect() {
            try {
                if (this.Connected) {
                    if (_plugInRibbonStatusBar != null) {
                        _plugInRibbonStatusBar.ClearSections();
                    }
                    if (_plugInRibbonPages != null) {
                        _plugInRibbonPages.ClearPages();
                    }
                    if (_plugInRibbonCommands != null) {
                        _plugInRibbonCommands.ClearPlugInCommands();
                    }
                    try {
                        _plugIn.Disconnect();
                    }
                    catch (Exception exc) {
                        System.Windows.Forms.Application.OnThreadException(exc);
                    }
                }
            }
            finally {
                _plugIn = null;
                if (_localFormList != null) {
                    // Removes only the forms handed out or found through this adapter, leaving
                    // the other plug-ins' forms in the shared repository.
                    ((IExtensibleForms)this).ClearForms();
                }
                _plugInRibbonPages = null;
                _plugInRibbonCommands = null;
                _mainApplicationMenu = null;
                _mainRibbonQuickAccessToolBar = null;
                _plugInRibbonStatusBar = null;
            }
        }
        #endregion Code_internals

        public bool IsSystemPlugIn {
			// True for the host's two built-in entry types, whatever assembly they were loaded
			// through.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { 
				return _plugInType == typeof(ClientPlugIn)
				  || _plugInType == typeof(CustomPlugIn); 
			}
		}
		#region Code_internals_2
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string PlugInShortInfo() {
			Version version = _assembly.GetName().Version;
			return string.Format("{0} {1}.{2}.{3}.{4} standalone mode", 
				_assembly.GetName().Name,
				version.Major, version.Minor, version.Build, version.Revision);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetFormSettingsIdString(IExtensibleFormSettings formSettings) {
			return formSettings.SettingsId;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void LoadFormSettings(IPlugInForm frm) {
			IExtensibleFormSettings formSettings = frm as IExtensibleFormSettings;
			if (formSettings == null) {
				return;
			}
			string formSettingsIdString = GetFormSettingsIdString(formSettings);
			IExtensibleSettingsNode sn = PlugInMgr.CommonSettings.GetSettings(formSettingsIdString);
			formSettings.Restore(sn);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SaveFormSettings(IPlugInForm frm) {
			IExtensibleFormSettings formSettings = frm as IExtensibleFormSettings;
			if (formSettings == null) {
				return;
			}
			string formSettingsIdString = GetFormSettingsIdString(formSettings);
			formSettings.Save(PlugInMgr.CommonSettings.GetSettings(formSettingsIdString));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RestorePlugInSettings() {
            Application.SetStatusText(_assembly.GetName().Name + " " + (string)(Translate)"loading plug-in settings...");
            PlugInSettingsSaveRestore settingsReader = new PlugInSettingsSaveRestore(_plugIn, this.PlugInSettingsCollection);
			settingsReader.RestoreSettings();
            Application.SetStatusText(_assembly.GetName().Name + " " + (string)(Translate)"plug-in settings loaded.");
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SavePlugInSettings() {
			PlugInSettingsSaveRestore settingsWritter = new PlugInSettingsSaveRestore(_plugIn, this.PlugInSettingsCollection);
			settingsWritter.SaveSettings();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ResetFormSettings() {
			foreach(object o in _localFormList) {
				ResetFormSettings((IPlugInForm)o);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ResetFormSettings(IPlugInForm frm) {
			IExtensibleFormSettings formSettings = frm as IExtensibleFormSettings;
			if (formSettings == null) {
				return;
			}
			formSettings.Reset();
		}
		#endregion Code_internals_2

	}
}
#pragma warning restore 436
