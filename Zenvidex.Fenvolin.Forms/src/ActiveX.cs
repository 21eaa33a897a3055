/*
 * Wraps each viewer definition from the application's UI data as a plug-in viewer, and registers
 * the set with the host once until it is unregistered. Each instance copies a class id, prog id,
 * name, init property string and three member names from a Viewer. CreateNewInstance packs these
 * into form parameters and asks the host for an ActiveXForm, but only when Interop reports the
 * control as installed. RegisterActiveXs also hooks AppDomain assembly resolution so that failed
 * loads are retried from Interop.Directory, and UnregisterActiveXs undoes the registration and the
 * hook. The static _registered collection is the shared state that keeps registration from
 * repeating.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using System.Xml;
using System.Collections.ObjectModel;
using System.Reflection;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	public class ActiveX : IPlugInViewer
	{
		string _classId;
		string _progId;
		string _name;
		string _init;
		string _openCall;
		string _closeCall;
		string _checkCall;
		IExtensibleForms _iforms;
#region Registered Activex's
		/// <summary>
		/// Shared by all instances: non-empty means registration has run, and UnregisterActiveXs
		/// empties it so registration can run again.
		/// </summary>
		static Collection<ActiveX> _registered = new Collection<ActiveX>();
#endregion
		internal ActiveX(IExtensibleForms iforms, Viewer viewer)
		{
			_iforms = iforms;
            _classId = viewer.ClassId;
            _progId = viewer.ProgId;
            _name = viewer.Name;
            // Only an explicit false drops the init properties; a null flag keeps them. With _init
            // null, ActiveXForm.SetPropertiesString returns at once.
            if (viewer.UseInitProperties.IsNull || viewer.UseInitProperties)
            {
                _init = viewer.Init;
            }
            else
            {
                _init = null;
            }
            _openCall = viewer.OpenCall;
            _closeCall = viewer.CloseCall;
            _checkCall = viewer.CheckCall;
		}
		public Guid Id 
		{
			get 
			{
				// The class id is parsed on every read, so a value that is not a GUID string makes
				// this getter throw.
				return new Guid(_classId);
			}
		}
		public string Description 
		{
			get
			{
				return _name;
			}
		}
		public IPlugInViewerForm CreateNewInstance()
		{
			PlugInFormParams param = new PlugInFormParams();
            // These keys must match the ones ActiveXForm.Setup reads back.
            param["openCall"].AsString = _openCall;
            param["closeCall"].AsString = _closeCall;
            param["checkCall"].AsString = _checkCall;
            param["progId"].AsString = _progId;
            param["classId"].AsString = _classId;
            param["init"].AsString = _init;
            // When Interop.CheckInstall reports the control missing, no form is created and the
            // caller gets null.
            if (Interop.CheckInstall(_classId, _progId))
            {
                return (IPlugInViewerForm)_iforms.GetNewFormEx(typeof(ActiveXForm).FullName, param);
            }
            return null;
		}
#region Xml
        public static void RegisterActiveXs(IExtensibleApplication app)
        {
            if (_registered.Count > 0)
            {
                return; //Register once
            }
            Viewers viewers = app.Application.UI.Viewers();
            for (int i = 0; i < viewers.Count; i++)
            {
                Viewer viewer = viewers[i];
                // Each wrapper keeps the application as its IExtensibleForms so it can create
                // forms later.
                ActiveX activeX = new ActiveX((app as IExtensibleForms), viewer);
                //registered for unregister
                _registered.Add(activeX);
                (app as IExtensibleViewers).RegisterViewer(activeX);
            }
            // UnregisterActiveXs removes this handler again.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }
        /// <summary>
        /// Resolves Assemblies when date is external from .vlz or .vocx
        /// </summary>
        private static Assembly CurrentDomain_AssemblyResolve(
            object sender,
            ResolveEventArgs args) 
        {
            AssemblyName asmname = new AssemblyName(args.Name);
            // The probe path uses only the simple name: a request for "Foo, Version=..." looks for
            // Foo.dll in Interop.Directory.
            asmname.CodeBase = Interop.Directory + @"\" + asmname.Name + @".dll";
            if (System.IO.File.Exists(asmname.CodeBase))
            {
                Assembly result = null;
                // The handler is detached while loading so that a resolve raised during the load
                // cannot re-enter this method. The finally block reattaches it even when the load
                // throws.
                AppDomain.CurrentDomain.AssemblyResolve -= 
                    CurrentDomain_AssemblyResolve;
                try
                {
                    result = Assembly.UnsafeLoadFrom(asmname.CodeBase);
                }
                finally
                {
                    AppDomain.CurrentDomain.AssemblyResolve += 
                        CurrentDomain_AssemblyResolve;
                }
                return result;
            }
            // Returning null lets other handlers try, or lets the load fail as normal.
            return null;
        }

        public static void UnregisterActiveXs(IExtensibleApplication app)
        {
            foreach (ActiveX activeX in _registered)
            {
                (app as IExtensibleViewers).UnregisterViewer(activeX);
            }
            // Emptying the list lets a later RegisterActiveXs call run again.
            _registered.Clear();
            AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
        }
#endregion
    }
}
