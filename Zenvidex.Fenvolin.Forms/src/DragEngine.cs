/*
 * Finds every concrete class implementing IDragMethod by visiting loaded types, wraps each in a
 * DragMethodProxy, and uses them to decide whether a dragged or copied record can be handled here.
 * TypeEnumerator drives the visitor callbacks: Begin creates the list and Process adds a proxy for
 * each matching type. Accept first rejects records from another server, database or product
 * version, then asks handlers in list order and moves the one that accepts to the front. Proxies
 * count executions as priority, report progress in the status bar, and stop accepting after their
 * handler throws.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using DragAction = Zenvidex.Fenvolin.Base.DragAction;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
	internal class DragEngine : IDragEngine, ITypeVisitor
	{
		private readonly Zenvidex.Fenvolin.Data.Application _app;

		private readonly IExtensibleApplication _extApp;

		private DragObject _lastClipboard;

		private List<IDragMethodInfo> _methods;

		internal DragEngine(IExtensibleApplication extApp, Zenvidex.Fenvolin.Data.Application app)
		{
			this._extApp = extApp;
			this._app = app;
			// Registration must come before enumeration, because enumeration calls this object's
			// ITypeVisitor members to fill _methods.
			TypeEnumerator.Register(this);
			TypeEnumerator.Enumerate();
		}

		public bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			if (dragObject.Info.ServerName != this._app.ServerName)
			{
				return false;
			}
			if (dragObject.Info.DatabaseName != this._app.DatabaseName)
			{
				return false;
			}
			if (!DragEngine.CheckVersion(dragObject.Info.ProductVersion, this._app.Version.ToString()))
			{
				return false;
			}
			this.CheckReadiness();
			for (int i = 0; i < this._methods.Count; i++)
			{
				IDragMethodInfo item = this._methods[i];
				// DragMethod returns the proxy itself, so the Enabled and failure checks apply,
				// and an exception from a handler propagates out of Accept.
				if (item.DragMethod.Accept(dragContext, dragObject))
				{
					// Moves the accepting handler to the front so the next check tries it first:
					// with [A, B, C] and only C accepting, the list becomes [C, A, B].
					if (i != 0)
					{
						this._methods.Remove(item);
						this._methods.Insert(0, item);
					}
					return true;
				}
			}
			return false;
		}

		private static bool CheckVersion(string productVersion, string version)
		{
			Version version2 = new Version(productVersion);
			Version version3 = new Version(version);
			return version2.Major == version3.Major && version2.Minor == version3.Minor && version2.Build == version3.Build;
		}

		public IDragMethod[] GetAcceptMethods(IDragContext dragContext, IDragObject dragObject)
		{
			this.CheckReadiness();
			List<IDragMethod> list = new List<IDragMethod>();
			foreach (IDragMethod current in this._methods)
			{
				if (current.Accept(dragContext, dragObject))
				{
					list.Add(current);
				}
			}
			// Sorts through DragMethodProxy.CompareTo, highest Priority first: priorities 5 and 2
			// give 2 - 5 = -3, which places 5 before 2.
			list.Sort();
			return list.ToArray();
		}

		public IDragMethodInfo[] Items
		{
			get
			{
				// Returns a copy, so later reordering by Accept does not change an array already
				// handed out.
				return this._methods.ToArray();
			}
		}

		public IDragObject DragObjectFromClipboard(bool cached)
		{
			if (!Clipboard.ContainsData("ZenvidexFenvolinDataSerialization"))
			{
				this._lastClipboard = null;
				return null;
			}
			// A cached read reuses the last loaded object while the format stays on the clipboard,
			// even if the data under it changed; a non-cached read or a clipboard without the
			// format drops the cache.
			if (cached)
			{
				if (this._lastClipboard == null)
				{
					this._lastClipboard = DragObject.LoadFromClipboard(this._app);
				}
				return this._lastClipboard;
			}
			this._lastClipboard = null;
			return DragObject.LoadFromClipboard(this._app);
		}

		public IDragObject DragObjectFromSerializedObject(object obj)
		{
			// Only a DataSet is loaded; null or any other type yields null.
			if (obj != null && obj is System.Data.DataSet)
			{
				return DragObject.LoadFromObject(this._app, obj);
			}
			return null;
		}

		public IDragObject CreateDragObject(BizObjectList dataSource, BizObject[] selectedItems, DragAction dragAction, Guid formId)
		{
			return new DragObject(this._app, dataSource, selectedItems, dragAction, formId);
		}

		void ITypeVisitor.Begin()
		{
			// Each enumeration starts a new list, which discards earlier proxies along with their
			// priorities and Enabled flags.
			this._methods = new List<IDragMethodInfo>();
		}

		void ITypeVisitor.End()
		{
		}

		void ITypeVisitor.Process(Assembly assembly, Type type)
		{
			this.CheckType(type);
		}

		bool ITypeVisitor.SkipAssembly(Assembly assembly)
		{
			return false;
		}

		bool ITypeVisitor.SkipStandartAssemblies
		{
			get
			{
				return false;
			}
		}

		private void CheckReadiness()
		{
			if (this._methods == null)
			{
				TypeEnumerator.Enumerate();
			}
		}

		private void CheckType(Type t)
		{
			// Matches by the interface's full name; a type whose instance cannot be created or
			// cast is left out without notice.
			if (t.IsClass && !t.IsAbstract && t.GetInterface(typeof(IDragMethod).ToString()) != null)
			{
				try
				{
					this._methods.Add(new DragEngine.DragMethodProxy(this, (IDragMethod)FastActivator.CreateInstance(t)));
				}
				catch (Exception)
				{
				}
			}
		}

		private class DragMethodProxy : IDragMethod, IComparable, IDragMethodInfo
		{
			private readonly DragEngine _engine;

			private readonly IDragMethod _method;

			/// <summary>
			/// Set once the handler's Accept throws; from then on this proxy never accepts.
			/// </summary>
			private bool _acceptFailed;

			private int _priority;

			private bool _enabled;

			internal DragMethodProxy(DragEngine engine, IDragMethod method)
			{
				this._method = method;
				this._engine = engine;
				this.Enabled = true;
			}

			public int CompareTo(object obj)
			{
				DragEngine.DragMethodProxy dragMethodProxy = obj as DragEngine.DragMethodProxy;
				if (dragMethodProxy != null)
				{
					// Subtracts in reverse to sort descending; anything that is not a proxy
					// compares as equal.
					return dragMethodProxy.Priority - this.Priority;
				}
				return 0;
			}

			public Guid Id
			{
				get
				{
					return this._method.Id;
				}
			}

			public string Caption
			{
				get
				{
					return this._method.Caption;
				}
			}

			public string Description
			{
				get
				{
					return this._method.Description;
				}
			}

			public bool Execute(IDragContext dragContext, IDragObject dragObject)
			{
				bool result;
				try
				{
					this.BeforeExecute(dragContext, dragObject);
					result = this._method.Execute(dragContext, dragObject);
				}
				finally
				{
					// Runs even if the handler throws, so every attempt raises priority and
					// replaces the executing status message.
					this._priority++;
					this.AfterExecute(dragContext, dragObject);
				}
				return result;
			}

			public bool Accept(IDragContext dragContext, IDragObject dragObject)
			{
				// AcceptAllMethods lets a disabled handler be asked, but a failed one stays
				// excluded.
				if (!dragContext.AcceptAllMethods && !this.Enabled)
				{
					return false;
				}
				if (this._acceptFailed)
				{
					return false;
				}
				bool result;
				try
				{
					result = this._method.Accept(dragContext, dragObject);
				}
				catch
				{
					this._acceptFailed = true;
					throw;
				}
				return result;
			}

			public int Priority
			{
				get
				{
					return this._priority;
				}
				set
				{
					this._priority = value;
				}
			}

			public bool Enabled
			{
				get
				{
					return this._enabled;
				}
				set
				{
					this._enabled = value;
				}
			}

			public IDragMethod DragMethod
			{
				get
				{
					return this;
				}
			}

			private void AfterExecute(IDragContext dragContext, IDragObject dragObject)
			{
				this._engine._extApp.SetStatusText(string.Format((string)(Translate)"Drag method \"{0}\" finished.", this.Caption));
			}

			private void BeforeExecute(IDragContext dragContext, IDragObject dragObject)
			{
				this._engine._extApp.SetStatusText(string.Format((string)(Translate)"Executing drag method \"{0}\"...", this.Caption));
			}
		}
	}
}
