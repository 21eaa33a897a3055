/*
 * Finds, runs and reports on user macros by name through a shared procedure collection that is
 * refreshed before every read. It publishes a status text that changes when a macro starts or
 * ends, and signals each change through StatusChanged.
 */
using System;
using System.Drawing;

namespace Zenvidex.Fenvolin.Data
{
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class MacroManager : IMacroManager
	{
		// Keep instance of the concrete type, we need to call Update.
		private readonly MacroProcedureCollection _collection;
		private string _statusText;

		internal MacroManager()
		{
			this._collection = new MacroProcedureCollection();
		}

		/// <summary>
		/// Every lookup first refreshes the collection, passing this manager, so results reflect
		/// the macros loaded at that moment.
		/// </summary>
		private IMacroProcedureInfo Find(string name)
		{
			// Get updated list of loaded macros.
			_collection.Update(this);
			return _collection.FindItem(name);
		}


		#region IMacroManager Members
		public void ExecuteMacro(string name, object parameter, object context)
		{
			// GetMacroStatus already refreshes and searches, so this path refreshes twice. An
			// unknown name does nothing.
			if(GetMacroStatus(name) == MacroStatus.Executable)
			{
				IMacroProcedureInfo info = Find(name);
				if(info != null)
					info.Execute(parameter, context);
			}
		}

		public Image GetMacroIcon(string name)
		{
			IMacroProcedureInfo info = Find(name);
			if(info != null)
				return info.Image;
			return null;
		}

		/// <summary>
		/// Only NotFound or Executable is ever returned here.
		/// </summary>
		public MacroStatus GetMacroStatus(string name)
		{
			if(Find(name) == null)
				return MacroStatus.NotFound;
			return MacroStatus.Executable;
		}

		public string GetMacroParameterTypeName(string name)
		{
			if(GetMacroStatus(name) != MacroStatus.NotFound)
				return Find(name).ParameterType;
			return null;
		}
		#endregion

		public IMacroProcedureInfo FindMacroProcedure(string name)
		{
			return Find(name);
		}

		#region IMacroProcedureCollection Members
		/// <summary>
		/// Count and the indexer each refresh on every read, so a loop reading both refreshes at
		/// every step.
		/// </summary>
		public int Count
		{
			get
			{
				_collection.Update(this);
				return _collection.Count;
			}
		}

		public IMacroProcedureInfo this[int index]
		{
			get
			{
				_collection.Update(this);
				return _collection[index];
			}
		}
		#endregion

		/// <summary>
		/// Null until a macro first starts or ends.
		/// </summary>
		public string Status
		{
			get {return _statusText;}
		}

		public event EventHandler StatusChanged;

		/// <summary>
		/// The sender must be an IMacroProcedureInfo, or the cast throws. The macro's name fills
		/// the format resource.
		/// </summary>
		internal void MacroBeforeExecute(object sender, EventArgs args)
		{
			IMacroProcedureInfo info = (IMacroProcedureInfo)sender;
			_statusText = String.Format(Res.IDS_EXECUTE_MACRO_PROC, info.Name);
			if(StatusChanged != null)
				StatusChanged(this, args);
		}

		internal void MacroAfterExecute(object sender, EventArgs args)
		{
			_statusText = Res.IDS_END_EXECUTE_MACRO_PROC;
			if(StatusChanged != null)
				StatusChanged(this, args);
		}
	}
}
