/*
 * Provides the shared behaviour of a plug-in record-list window. It holds a record list supplied
 * by an override of GetDataSource or DataSource, tracks a current item and a selection through
 * virtual members, and turns toolbar and menu commands into create, edit, apply, cancel, delete,
 * refresh, clipboard, print, report, query and messaging actions. Loading goes through OpenForm or
 * RefreshData, which assign DataSource under Lock or Locked and then send NotifyScroll so linked
 * detail windows follow the current item. As a detail window it receives NotifyScroll events from
 * its master, copies mapped master values into FormParams and reloads its list. Handlers on the
 * list drive status text and user macros, and form settings keep column layout, the chosen drag
 * method and the current record's id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Base.Settings;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Reporting;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// The base getters of DataSource, CurrentItem and GetDataSource return null, so every Can*
	/// check in this class stays false and list operations do nothing until an override supplies a
	/// list and a current item.
	/// </summary>
	public class DataForm : XtraForm, IPlugInDataForm, IPlugInDataFormViewers, IStoreableDetailForm
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shown over the client area by LockForm while there is no list; clicking it runs
		/// NoDataTextClick.
		/// </summary>
		private InfoPanel infoPanel;
		protected DevExpress.XtraEditors.PanelControl panelBottom;
		protected System.Windows.Forms.Panel panelClient;
		private DevExpress.XtraEditors.PanelControl panelLeft;
		private DevExpress.XtraEditors.PanelControl panelRight;
		protected DevExpress.XtraEditors.PanelControl panelTop;
		protected DevExpress.XtraEditors.SplitterControl splitterBottom;
		private DevExpress.XtraEditors.SplitterControl splitterLeft;
		private DevExpress.XtraEditors.SplitterControl splitterRight;
		protected DevExpress.XtraEditors.SplitterControl splitterTop;

		/// <summary>
		/// Set by InitializeColumns once it has seen a non-null list and exposed read-only as
		/// ColumnsCreated.
		/// </summary>
		private bool _columnsCreated;
		/// <summary>
		/// Makes the DataSource setter run RefreshColumnsInternal only for the first non-null list,
		/// so later lists keep the columns and restored settings built then.
		/// </summary>
		protected bool _columnsInitialized;
		/// <summary>
		/// Created lazily by the DragContext property and reused; CanAcceptDragObject compares its
		/// CurrentItem and DataSource with the current values to detect changes.
		/// </summary>
		private IDragContext _dragContext;
		private Type _editFormType;
		/// <summary>
		/// Guards against attaching the macro handler twice; cleared by RemoveScriptEventHandler.
		/// </summary>
		private bool _eventHandlerAdded;
		/// <summary>
		/// Together with _lastAcceptDragObject and _lastAcceptedAction this caches the previous
		/// answer of CanAcceptDragObject, which command updates ask again and again for the same
		/// clipboard object.
		/// </summary>
		private bool _lastAccept;
		private IDragObject _lastAcceptDragObject;
		private DragAction _lastAcceptedAction;
		/// <summary>
		/// When set and there is no EditFormType, CreateNewItem hands creation to it, and CanInsert
		/// counts it as a way to create items.
		/// </summary>
		private SimpleListParams _listParams;
		private bool _lockNotifyScroll;
		/// <summary>
		/// Master-detail mappings last received in a NotifyScroll event; they are kept so later
		/// events without a Mappings entry still bind, and GetMasterKeyFieldName reads them.
		/// </summary>
		private IMasterDetailMappings _mappings;
		/// <summary>
		/// Set after the first OpenForm; together with equal parameters it turns a repeated
		/// OpenForm into a no-op.
		/// </summary>
		private bool _opened;
		/// <summary>
		/// _ownerCaption, _ownerCaptionAssigned and _ownerId form a one-entry cache for
		/// CachedOwnerCaption; the cached caption is only reused while _ownerCaptionAssigned is set
		/// and the id matches.
		/// </summary>
		private string _ownerCaption;
		private bool _ownerCaptionAssigned;
		private long _ownerId = -1;
		/// <summary>
		/// Macro event definitions for this form, loaded on first use by ScriptExecuteEvent and
		/// dropped by ResetScriptEvents.
		/// </summary>
		private MacroEvents _scriptEvents;
		/// <summary>
		/// Null until AddViewerSource adds the first entry; the viewers Count treats null as zero.
		/// </summary>
		private Collection<ViewerSourceInfo> _viewerSources;
		/// <summary>
		/// Detail field values copied from the master by ProcessNotifyScroll and exposed through
		/// IStoreableDetailForm.StoredDetailBindings.
		/// </summary>
		private readonly Dictionary<string, object> _storedDetailBindings = new Dictionary<string, object>();

		/// <summary>
		/// The application constructor turns this on; when it is off, SaveCommand_Update and
		/// CancelCommand_Update hide and disable Apply and Cancel.
		/// </summary>
		private bool _useApplyCancel;
		/// <summary>
		/// Key values of the current item, captured by RefreshData before the list is replaced and
		/// used afterwards to find the same record again.
		/// </summary>
		private ObjectList<KeyValue> _keyValues;

		public DataForm()
		{
			// Only builds the controls; unlike the application constructor it does not parent
			// infoPanel, enable Apply and Cancel or register viewers.
			InitializeComponent();
		}

		public DataForm(IExtensibleApplication app) : base(app)
		{
			InitializeComponent();
			// infoPanel is parented explicitly so LockForm can show it over the form.
			infoPanel.Parent = this;
			UseApplyCancel = true;
			// Viewer registration runs last and returns early when the application is not active.
			InitializeViewers();
		}

		protected ObjectList<KeyValue> KeyValues
		{
			get { return _keyValues; }
			set { _keyValues = value; }
		}

		protected bool UseApplyCancel
		{
			get { return _useApplyCancel; }
			set { _useApplyCancel = value; }
		}

		public override string Caption
		{
			get 
			{
				string result = base.Caption;
				string strTemp = OwnerCaption;
				// The owner path is appended after a slash: a base caption Orders and an owner
				// caption B give Orders/B. A null or empty owner caption leaves the base caption
				// unchanged.
				if (!string.IsNullOrEmpty(strTemp)) result = result + "/" + strTemp; 
				return result;
			}
		}
		protected virtual string OwnerCaption 
		{
			get
			{
				// Reads through the interface, which resolves to the virtual DataSource, so a list
				// supplied by an override is used.
				BizObjectList bObjList = ((IPlugInDataForm) this).DataSource;
				if (bObjList != null)
				{
					return bObjList.OwnerCaption;
				}
				return null;
			}
		}

		public virtual BizObjectList DataSource
		{
			get
			{
				return null;
			}
			set
			{
				try
				{
					// Lock and Unlock bracket the assignment; Unlock and the scroll notice run in
					// finally, so the form is unlocked even when column setup throws.
					Lock();
					if (value != null)
					{
						// Viewer caches are cleared for every non-null list, so values cached for
						// the previous list are not reused.
						if (_viewerSources != null)
							for (int I = 0; I < _viewerSources.Count; I++)
								_viewerSources[I].IViewerSource.ClearCache();

						// Columns are built and saved settings restored only once, for the first
						// non-null list.
						if (!_columnsInitialized)
						{
							RefreshColumnsInternal(value);
							_columnsInitialized = true;
						}
					}
				}
				finally
				{
					Unlock();
					// Detail forms get a NotifyScroll for the current item after every assignment,
					// null included, unless LockNotifyScroll holds it back.
					if (!LockNotifyScroll)
					{
						NotifyScroll(CurrentItem);
					}
				}
			}
		}

		protected internal Type EditFormType
		{
			get
			{
				return _editFormType;
			}
			set
			{
				// Accepts only null or a plug-in form type; anything else throws
				// NotSupportedException before the field changes.
				if (value != null && !typeof(IPlugInForm).IsAssignableFrom(value))
				{
					throw new NotSupportedException();
				}
				_editFormType = value;
			}
		}
		protected virtual BizObject CurrentItem
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		protected bool ColumnsCreated
		{
			get { return _columnsCreated; }
		}

		protected internal bool LockNotifyScroll
		{
			get { return _lockNotifyScroll; }
			set 
			{ 
				// Setting the same value does nothing; turning the lock off sends the NotifyScroll
				// that was held back while it was on.
				if (_lockNotifyScroll == value) return;
				_lockNotifyScroll = value;
				if (!_lockNotifyScroll)
				{
					NotifyScroll(CurrentItem);
				}
			}
		}
		protected internal virtual bool CanInsert
		{
			get 
			{
				// Insert needs a writable form, a list that allows inserts, and a way to create
				// items: an edit form type or list parameters.
				if (ReadOnly) return false;
				if (DataSource == null) return false;
				if (!DataSource.CanInsert) return false;
				return EditFormType != null || _listParams != null;
			}
		}

		protected internal virtual bool CanDelete
		{
			get 
			{
				if (ReadOnly) return false;
				if (DataSource == null) return false;
				// Only the current item's AllowDelete is checked here, while DeleteSelected acts
				// on the whole selection.
				BizObject bObj = ((IPlugInDataForm) this).CurrentItem;
				return (bObj != null && bObj.AllowDelete);
			}
		}

		protected internal virtual bool CanView
		{
			get
			{
				// Viewing needs both an edit form type and a current item.
				return (EditFormType != null && ((IPlugInDataForm) this).CurrentItem != null);
			}
		}

		protected override bool CanApply
		{
			get 
			{
				// Apply and Cancel are enabled only while the current item has unsaved changes.
				BizObject bObj = CurrentItem;
				return (bObj != null && bObj.Modified);
			}
		}

		protected override bool CanCancel
		{
			get 
			{
				BizObject bObj = CurrentItem;
				return (bObj != null && bObj.Modified);
			}
		}

		protected override bool CanClose
		{
			get 
			{
				BizObject bObj = CurrentItem;
				// Closing is allowed with no current item or with one that has no pending changes.
				return (bObj == null || !bObj.Modified);
			}
		}

		protected override bool CanOk
		{
			get 
			{
				return (CurrentItem != null);
			}
		}

		private Guid DefaultDragMethodId
		{
			get
			{
				// The chosen drag method is kept per form in its settings node under
				// DefaultMethodId; with no node or no stored value the getter returns Guid.Empty
				// and the setter does nothing.
				if (ExtensibleFormSettingsNode != null)
				{
					object val = ExtensibleFormSettingsNode.RestoreValue("DefaultMethodId");
					if (val != null)
					{
						return (Guid) val;
					}
				}
				return Guid.Empty;
			}
			set
			{
				if (ExtensibleFormSettingsNode != null)
				{
					ExtensibleFormSettingsNode.StoreValue("DefaultMethodId", value);
				}
			}
		}

		protected virtual bool CanSelectAll
		{
			get
			{
				return (DataSource != null && DataSource.Count > 0);
			}
		}

		protected virtual bool CanPaste
		{
			get
			{
				// Needs an insertable list and a drag engine, then asks CanAcceptDragObject about
				// the clipboard object for the current item. This runs on every command update,
				// which is why that method caches its answer.
				if (DataSource == null) return false;
				if (!DataSource.CanInsert) return false;
				if (ExtensibleApplication.DragEngine == null) return false;
				IDragObject dragObject = ExtensibleApplication.DragEngine.DragObjectFromClipboard(true);
				return CanAcceptDragObject(dragObject, CurrentItem);
			}
		}

		protected virtual bool CanCut
		{
			get
			{
				// Cut additionally needs a writable form; Copy only needs a list and a current
				// item.
				return (DataSource != null && !ReadOnly && CurrentItem != null);
			}
		}

		protected virtual bool CanCopy
		{
			get
			{
				return (DataSource != null && CurrentItem != null);
			}
		}

		protected IDragContext DragContext
		{
			get
			{
				// Built once with AcceptAllMethods on; AcceptDragObject and CanAcceptDragObject
				// overwrite CurrentItem and DataSource before each use.
				if (_dragContext == null)
				{
					_dragContext = new DragContext();
					_dragContext.PlugInForm = this;
					_dragContext.FocusedControl = null;
					_dragContext.ExtApplication = ExtensibleApplication;
					_dragContext.DataApplication = DataApplication;
					_dragContext.AcceptAllMethods = true;
				}
				return _dragContext;
			}
		}

		protected virtual string NoDataText
		{
			get
			{
				// UpdateFormView compares the info panel text with this value and replaces it when
				// they differ.
				return (string)(Data.Translate)Data.SR.NoData;
			}
		}

		BizObjectList IPlugInDataForm.DataSource
		{
			get
			{
				return DataSource;
			}
			set
			{
				// The interface members forward to the virtual members, so callers outside the
				// class reach any override.
				DataSource = value;
			}
		}

		BizObject[] IPlugInDataForm.SelectedItems
		{
			get
			{
				// Selection goes through the virtual GetSelectedItems and SetSelectedItems;
				// assigning null here, as OpenForm and CreateNewItemInstance do, calls
				// SetSelectedItems(null).
				return GetSelectedItems();
			}
			set
			{
				SetSelectedItems(value);
			}
		}

		BizObject IPlugInDataForm.CurrentItem
		{
			get
			{
				return CurrentItem;
			}
			set
			{
				CurrentItem = value;
			}
		}

		bool IPlugInDataForm.Locate(string name, object value)
		{
			// Moves the current item to the first record whose named field equals the value and
			// reports whether one was found.
			return QuickSearch(name, value);
		}

		public virtual bool Bof
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		public virtual bool Eof 
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		public virtual bool MoveNext()
		{
			throw new NotImplementedException();
		}

		public virtual bool MovePrior()
		{
			throw new NotImplementedException();
		}

		public virtual bool MoveLast()
		{
			throw new NotImplementedException();
		}

		public virtual bool MoveFirst()
		{
			throw new NotImplementedException();
		}

		void IPlugInDataFormViewers.AddViewerSource(IViewerSource viewerSource, string captionLangId, bool translate)
		{
			// Sources registered through the interface are stored with a translated or literal
			// caption.
			AddViewerSource(viewerSource, captionLangId, translate);
		}

		IViewerSourceInfo IPlugInDataFormViewers.this[int index]
		{
			get
			{ 
				return _viewerSources[index];
			}
		}

		int IPlugInDataFormViewers.Count
		{
			get
			{
				if (_viewerSources != null) return _viewerSources.Count;
				return 0;
			}
		}
		void IPlugInDataFormViewers.Clear()
		{
			// Clears the registered sources, then lets ViewersClear remove anything an override
			// added.
			if (_viewerSources != null) _viewerSources.Clear();
			ViewersClear();
		}
		
		public override void ChangeDisplaySettings()
		{
			// A display change rebuilds the columns for the current list.
			InitializeColumns(DataSource);
		}
		
		private void UpdateCachedOwnerCaption(long ownerId)
		{
			// With no list the cache is left alone and the previous caption is returned. A second
			// call for the same id after a finished lookup reuses the cached caption.
			if (DataSource == null) return;
			if (_ownerCaptionAssigned && (ownerId == _ownerId)) return;
			try
			{
				// The id and a null caption are stored first and the finally marks the cache
				// filled, so an empty hierarchy or a failed lookup caches null for this id.
				_ownerId = ownerId;
				_ownerCaption = null;
				OwnerHierarchy ownerHierarchy = DataApplication.General.OwnerHierarchy(_ownerId);
				if (ownerHierarchy.Count == 0) return;
				_ownerCaption = "";
				// The hierarchy is walked from its last entry to its first and joined with
				// backslashes: entries [A, B, C] give C\B\A.
				for (int I = ownerHierarchy.Count - 1; I >= 0; I--)
				{
					if (!string.IsNullOrEmpty(_ownerCaption)) _ownerCaption += @"\";
					_ownerCaption += ownerHierarchy[I].UniqueCaption;
				}
			}
			finally
			{
				_ownerCaptionAssigned = true;
			}
		}

		protected void ResetCachedOwnerCaption()
		{
			// Forces the next CachedOwnerCaption call to look the hierarchy up again, even for the
			// same id.
			_ownerCaptionAssigned = false;
		}
		protected string CachedOwnerCaption(long ownerId)
		{
			UpdateCachedOwnerCaption(ownerId);
			return _ownerCaption;
		}

		protected internal virtual void DeleteClick()
		{
			DeleteSelected();
		}
		protected internal virtual void NewItemClick()
		{
			// A pending edit of the current item is saved before a new item is created; if that
			// save throws, no item is created.
			if (CurrentItem != null && CurrentItem.Modified)
				CurrentItem.Save();
			CreateNewItem();
		}
		protected internal virtual void PropertiesClick()
		{
			// Opens the editor for the current item; with no current item or edit form type
			// nothing opens.
			ShowItemEditDlg(CurrentItem);
		}

		protected virtual void RefreshClick()
		{
			// Refresh reloads the same list instance through RefreshData.
			RefreshData(DataSource);
		}

		/// <summary>
		/// Hook called inside DeleteSelected after the progress window opens and before the rows
		/// are sorted.
		/// </summary>
		protected virtual void DeleteInternal()
		{
		}

		/// <summary>
		/// Hook called after the delete loop ends, including after a cancel from the progress
		/// window, but not when a Delete throws.
		/// </summary>
		protected virtual void DeletedInternal()
		{
		}

		protected virtual void DeleteSelected()
		{
			// Acts on the selection, not the current item; nothing happens for an empty selection
			// or for any answer but Yes. One item or several choose between two confirmation
			// texts, the plural one formatted with the count.
			BizObject[] bObjs = ((IPlugInDataForm)this).SelectedItems;
			if (bObjs == null || bObjs.Length == 0) return;
			if (MessageBox.Show((bObjs.Length > 1) ? string.Format(TranslateHelper.GetValue("@Сообщение #355"), bObjs.Length) : TranslateHelper.GetValue("@Сообщение #356"), TabText, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;
			// Decided from the first selected item only: if it implements ISupportOrdering, the
			// whole list is reloaded through RefreshData after deleting.
			bool sortOrderVisible = (bObjs[0] is ISupportOrdering);

			// Lets pending window messages run once the confirmation box closes and before the
			// long operation starts.
			System.Windows.Forms.Application.DoEvents();

			int deletedCount = 0;
			try
			{
				ExtensibleApplication.SetWaitCursor(true);
				ProgressInfo pi = null;
				string strText = TranslateHelper.GetValue("@Заголовок окна слежения за процессом #157");
				// A cancellable progress window with a percentage is shown only for more than 20
				// items; 20 or fewer are deleted without one.
				if (bObjs.Length > 20)
				{
					pi = new ProgressInfo(strText, ProgressFormOptions.CancelButton | ProgressFormOptions.AllowCancellation | ProgressFormOptions.Percentage);
					pi.Theme = ExtensibleApplication.Theme;
				}
				try
				{
					// BeginDataUpdate and EndDataUpdate bracket the whole batch; EndDataUpdate and
					// closing the progress window run in finally.
					BeginDataUpdate();
					if (pi != null)
					{
						pi.Text = strText;
						pi.Open();
					}
					DeleteInternal();

					// Sorting is needed to delete objects in correct order
					SortRowsToDelete(bObjs);

					string strMessageFormat = TranslateHelper.GetValue("@Заголовок окна слежения за процессом #158");
					// Deletes from the last sorted item to the first, so with the tree order the
					// deepest level goes first. Each slot is nulled after its deletion, so when
					// the loop stops the undeleted items are exactly the first Length -
					// deletedCount entries.
					for (int I = bObjs.Length - 1; I >= 0; I--)
					{
						if (pi != null)
						{
							// Closing the progress window stops the loop before the next item;
							// items already deleted stay deleted.
							if (pi.Closed) break;
							// The percentage is counted before the current item: with 40 items the
							// first step (I = 39) reports 0 and the last (I = 0) reports 97. The
							// message shows the item's caption, its position counted from 1, and
							// the total.
							pi.ReportProgress(string.Format(strMessageFormat, bObjs[I].UniqueCaption, bObjs.Length - I, bObjs.Length), (int)((float)(bObjs.Length - I - 1) / (float)bObjs.Length * 100f), LogMessageIcon.None);
						}
						bObjs[I].Delete();
						bObjs[I] = null;
						deletedCount++;
					}
					DeletedInternal();
				}
				finally
				{
					EndDataUpdate();
					if (pi != null) pi.Close();
				}
				if (sortOrderVisible)
				{
					RefreshData(DataSource);
				}
			}
			finally
			{
				ExtensibleApplication.SetWaitCursor(false);
				// The undeleted remainder becomes the selection on every path: cancelling 30 items
				// after 10 deletions selects the first 20. With no deletion the selection is left
				// as it was.
				if (deletedCount > 0)
				{
					BizObject[] selectedItems = new BizObject[bObjs.Length - deletedCount];
					for (int I = 0; I < bObjs.Length - deletedCount; I++)
					{
						selectedItems[I] = bObjs[I];
					}
					((IPlugInDataForm)this).SelectedItems = selectedItems;
				}
			}
		}

		private static void SortRowsToDelete(BizObject[] rows)
		{
			// Zero or one row needs no order. The comparer is picked from the first row only: Id,
			// HierarchyLevel, TreeParentId and SortOrder together select the tree order, SortOrder
			// alone selects plain sort order, and otherwise the selection order is kept.
			if (rows.Length <= 1) return;
			if (rows[0][PropertyRole.ID] != null
				&& rows[0][PropertyRole.HierarchyLevel] != null
				&& rows[0][PropertyRole.ParentID] != null
				&& rows[0][PropertyRole.OrderNumber] != null)
			{
				Array.Sort(rows, new BizObjectTreeComparer());
			}
			else if (rows[0][PropertyRole.OrderNumber] != null)
			{
				Array.Sort(rows, new BizObjectSortOrderComparer());
			}
		}

		internal virtual void RefreshColumnsInternal(BizObjectList value)
		{
			// Builds the columns, then restores the saved form settings, which ends in
			// RestoreColumnSettings, so the saved layout lands on the new columns.
			InitializeColumns(value);

			if (ExtensibleFormSettingsNode != null)
			{
				RestoreFormSettings(ExtensibleFormSettingsNode);
			}
		}

		private class BizObjectSortOrderComparer : System.Collections.IComparer
		{
			/// <summary>
			/// Orders by ascending SortOrder through subtraction: sort orders 3 and 5 give -2, so
			/// the item with 3 comes first.
			/// </summary>
			public int Compare(object x, object y)
			{
				return
					((BizObject)x)[PropertyRole.OrderNumber].AsInteger -
					((BizObject)y)[PropertyRole.OrderNumber].AsInteger;
			}
		}

		private class BizObjectTreeComparer : System.Collections.IComparer
		{
			/// <summary>
			/// Orders by hierarchy level, then by parent id, then by sort order, all ascending. Two
			/// level-1 children of parent 7 with sort orders 2 and 1 sort after every level-0 row,
			/// the one with 1 first; DeleteSelected then deletes the child with 2, then its
			/// sibling, then the level-0 rows.
			/// </summary>
			public int Compare(object x, object y)
			{
				BizObject xObject = (BizObject)x;
				BizObject yObject = (BizObject)y;

				int level = xObject[PropertyRole.HierarchyLevel].AsInteger - yObject[PropertyRole.HierarchyLevel].AsInteger;
				if (level != 0) return level;
				long parentId = xObject[PropertyRole.ParentID].AsLongInt - yObject[PropertyRole.ParentID].AsLongInt;
				// The long difference is reduced to -1 or 1 because Compare returns int.
				if (parentId != 0) return parentId < 0 ? -1 : 1;
				return xObject[PropertyRole.OrderNumber].AsInteger - yObject[PropertyRole.OrderNumber].AsInteger;
			}
		}

		private void AddScriptEventHandler(BizObjectList value)
		{
			// Attaches only when macros are enabled, a list is given and no handler is recorded as
			// attached; the flag belongs to the form, not to the list.
			if (!DisableMacros
				&& value != null
				&& !_eventHandlerAdded)
			{
				value.EventHandler += new EventHandler<BizObjectListEventArgs>(ScriptEvents_EventHandler);
				_eventHandlerAdded = true;
			}
		}

		private void ScriptEvents_EventHandler(object sender, BizObjectListEventArgs e)
		{
			// Macro events are ignored while the application is not active.
			if (!ExtensibleApplication.Application.IsActive)
				return;

			// The list event type is translated into a macro event type and handled with the list
			// and the event's item.
			MacroEventType eventType = MacroEventTypeUtil.FromBizObjectListEventType(e.EventType);
			ScriptExecuteEvent((BizObjectList)sender, eventType, e.CurrentItem);
		}
		
		private void ScriptExecuteEvent(BizObjectList sender, MacroEventType scriptEventType, BizObject currentItem)
		{
			// Loaded on first use and kept; an empty set returns before any search.
			if (_scriptEvents == null)
			{
				_scriptEvents = DataApplication.MacroSystem.MacroEvents(this);
			}
			if (_scriptEvents.Count == 0)
				return;

			int intEventType = (int) scriptEventType;
			// Matches by the integer EventType value; several macros may be bound to one event and
			// run in the order found.
			BizObject[] found = _scriptEvents.QuickSearch(new string[] {"EventType"}, new object[] {intEventType});
			if (found.Length == 0) return;

			foreach (MacroEvent eventCode in found)
			{
				string macroName = (string)eventCode.MethodName;

				SetStatusText(string.Format(TranslateHelper.GetValue(Data.SR.MacroExecuting), macroName));

				try
				{
					// A macro runs only when its status is Executable; any other status skips it
					// and still sets the ready text.
					if (DataApplication.MacroSystem.MacrosManager.GetMacroStatus(macroName) == MacroStatus.Executable)
					{
						IMacroContext macrContext = new MacroContext(this);
						DataApplication.MacroSystem.MacrosManager.ExecuteMacro(macroName, currentItem, macrContext);
					}
					SetStatusText(TranslateHelper.GetValue(Data.SR.Ready));
				}
				catch (Exception e)
				{
					SetStatusText(e.Message);
					System.Windows.Forms.DialogResult dr = ScriptEventErrorDialog.ShowScriptError(e);
					// Cancel in the error dialog throws BreakExecutionException, which skips the
					// remaining macros and leaves this method; any other answer goes on with the
					// next macro.
					if (dr == System.Windows.Forms.DialogResult.Cancel)
					{
						throw new BreakExecutionException();
					}
				}
			}
		}

		private void RemoveScriptEventHandler(BizObjectList dataSource)
		{
			// Detaches the macro handler from the given list and clears the flag so it can be
			// attached again.
			if (dataSource != null)
			{
				dataSource.EventHandler -= ScriptEvents_EventHandler;
				_eventHandlerAdded = false;
			}
		}

		/// <summary>
		/// Hooks around DeleteSelected's batch; the base versions do nothing.
		/// </summary>
		protected virtual void BeginDataUpdate()
		{
		}
		protected virtual void EndDataUpdate()
		{
		}
		
		public override void CloseForm()
		{
			// The macro handler is detached before the base closing work runs.
			RemoveScriptEventHandler(DataSource);
			base.CloseForm();
		}

		protected void SetDataSourceEventHandler(bool set)
		{
			SetDataSourceEventHandler(set, DataSource);
		}
		protected void SetDataSourceEventHandler(bool set, BizObjectList dataSource)
		{
			// A null list is ignored. Setting attaches the status handler and, subject to
			// AddScriptEventHandler's conditions, the macro handler; clearing detaches both.
			if (dataSource == null) return;
			if (set)
			{
				dataSource.EventHandler += new EventHandler<BizObjectListEventArgs>(DataSource_EventHandler);
				AddScriptEventHandler(dataSource);
			}
			else
			{
				dataSource.EventHandler -= DataSource_EventHandler;
				RemoveScriptEventHandler(dataSource);
			}
		}
		
		protected virtual bool ShowItemEditDlg(BizObject bizObject)
		{
			// Returns false with no item or no edit form type. The form is fetched by type name,
			// bound to this form and the item, shown modally and hidden again in finally; only an
			// Ok result returns true.
			if (bizObject == null || _editFormType == null)
				return false;
			IPlugInForm plugInForm = ExtensibleForms.GetForm(_editFormType.ToString(), true);

			try
			{
				IPlugInEditForm editForm = plugInForm as IPlugInEditForm;
				if (editForm != null)
				{
					editForm.DataForm = this;
					editForm.DataSource = bizObject;
					return (plugInForm.ShowDialog() == PlugInFormShowResult.Ok);
				}
				return false;
			}
			finally
			{
				if (plugInForm != null) plugInForm.HideForm();
			}
		}

		protected virtual bool ShowEditFormOnDlg(BizObject bizObject, EditDialog dlg, ref IPlugInForm plugInForm)
		{
			// Embeds the edit form into the given dialog instead of showing it. plugInForm is set
			// even when it is not an edit form, in which case false comes back and the dialog is
			// untouched.
			plugInForm = ExtensibleForms.GetForm(_editFormType.ToString(), true);
			IPlugInEditForm editForm = plugInForm as IPlugInEditForm;
			if (editForm != null)
			{
				editForm.DataSource = bizObject;
				dlg.SetEditForm(plugInForm);
				return true;
			}
			return false;
		}

		protected virtual void CreateNewItem()
		{
			// Nothing is created without a list. With an edit form type an attached editing detail
			// form is preferred, otherwise a modal dialog is used; without one, list parameters
			// are used if present.
			if (DataSource != null)
			{
				if (EditFormType != null)
				{
					IPlugInForm editForm = null;
					// Walks the dependent-forms command's entries and takes the first whose tag is
					// a DetailForm hosting an IPlugInEditForm.
					IBarCommand cmdFormsDepended = this.BarCommands[BarCommandConsts.FormsDepended];
					if (cmdFormsDepended != null)
					{
						for (int i = 0; i < cmdFormsDepended.Count; i++)
						{
							DetailForm detailForm = cmdFormsDepended[i].Tag as DetailForm;
							if (detailForm != null)
							{
								IPlugInForm tempForm = detailForm.PlugInForm;
								if (tempForm != null && tempForm is IPlugInEditForm)
								{
									editForm = tempForm;
									break;
								}
							}
						}
					}
					if (editForm != null)
					{
						// The new item becomes current and the embedded editor is told its data
						// source changed, so editing happens in place without a dialog.
						CurrentItem = CreateNewItemInstance();
						((IPlugInFormEvents)editForm).NotifyPlugInForm(this, new PlugInFormEventArgsCode(PlugInFormEventType.DataSourceChanged, editForm));
					}
					else
					{
						CreateNewItemWithDialog();
					}
				}
				else if (_listParams != null)
				{
					CreateNewItemWithList(new PlugInFormParams());
				}
			}
		}

		protected virtual BizObject CreateNewItemInstance()
		{
			((IPlugInDataForm)this).SelectedItems = null;
			return DataSource.AddNew();
		}

		protected BizObject GetItemById(string idPropertyName, object idPropertyValue)
		{
			// Returns the first match, or null when nothing matches.
			return System.Linq.Enumerable.FirstOrDefault(DataSource.QuickSearch(new[] { idPropertyName }, new[] { idPropertyValue }));
		}
		
		protected virtual bool CreateNewItemWithDialog()
		{
			// Remembers the current item so it can be restored if the dialog is not accepted.
			BizObject curItem = CurrentItem;
			bool result = false;
			try
			{
				BizObject newItem = null;
				try
				{
					newItem = CreateNewItemInstance();
					CurrentItem = newItem;
					result = ShowItemEditDlg(newItem);
					return result;
				}
				catch (Exception exc)
				{
					Logger.WriteError(exc);
					throw;
				}
				finally
				{
					// Cancel is called on the new item on every path: after an Ok, after a
					// refusal, and after an exception that is logged and rethrown.
					if (newItem != null)
						newItem.Cancel();
				}
			}
			finally
			{
				// On refusal or failure the previous item becomes current again, unless it has
				// been disposed meanwhile.
				if (!result && curItem != null && !curItem.Disposed)
				{
					CurrentItem = curItem;
				}
			}
		}
		
		protected virtual void CreateNewItemWithList(PlugInFormParams formParams)
		{
			_listParams.CreateNewItem(formParams);
		}
		protected virtual void RefreshData(BizObjectList bizObjectList)
		{
			try
			{
				ExtensibleApplication.SetWaitCursor(true);
				// Pending changes in an active list are saved and the current item's key values
				// remembered before anything is cleared.
				if (DataSource != null && DataSource.IsActive)
				{
					DataSource.SaveAll();
					if (CurrentItem != null)
					{
						_keyValues = SaveKeyValues(CurrentItem);
					}
				}
				// Clearing first runs the DataSource setter with null, which sends a scroll notice
				// for the empty view unless LockNotifyScroll is set.
				DataSource = null;
				if (bizObjectList != null)
				{
					try
					{
						// Locked stays raised during assignment; ProcessNotifyScroll, NotifyApply
						// and NotifyCancel return early while it is set.
						Locked = true;
						try
						{
							SetDataSourceEventHandler(true, bizObjectList);
						}
						finally
						{
							SetDataSourceEventHandler(false, bizObjectList);
						}
						DataSource = bizObjectList;
					}
					finally
					{
						Locked = false;
					}
				}
				if (DataSource != null)
				{
					// After reloading the selection is cleared, and the record matching the
					// remembered key values becomes current, or none if nothing matches or nothing
					// was remembered.
					SetSelectedItems(null);
					CurrentItem = FindItemByKeyValues(KeyValues);
				}
				// The administrator flag read by CreateReportCommand_Update is true only for a
				// DataObjectList opened by an administrator.
				_isCurrentUserAdministrator = (bizObjectList is DataObjectList && ExtensibleApplication.Application.IsCurrentUserAdministrator);
			}
			finally
			{
				ExtensibleApplication.SetWaitCursor(false);
			}
		}

		protected virtual void InitializeColumns(BizObjectList bizObjectList)
		{
			// A null list leaves ColumnsCreated unchanged but still recomputes the administrator
			// flag.
			if (bizObjectList != null) _columnsCreated = true;
			_isCurrentUserAdministrator = (bizObjectList is DataObjectList && ExtensibleApplication.Application.IsCurrentUserAdministrator);
		}

		protected virtual void RestoreColumnSettings()
		{
		}
		protected internal virtual void SaveColumnSettings()
		{
		}

		public override void SaveFormSettings(IExtensibleSettingsNode formNode)
		{
			// Column settings are saved before the base settings are written and skipped once the
			// form is disposed.
			if (!IsDisposed) SaveColumnSettings();
			base.SaveFormSettings(formNode);
		}

		public override void RestoreFormSettings(IExtensibleSettingsNode formNode)
		{
			// Restores in the reverse order of saving: base settings first, then columns.
			base.RestoreFormSettings(formNode);
			RestoreColumnSettings();
		}

		protected override void ProcessDetailFormOpening(IPlugInForm detailForm, PlugInFormEventArgs e)
		{
			// A null detail form means there is no single target, so a NotifyScroll is sent the
			// normal way instead.
			if (detailForm == null)
			{
				NotifyScroll(CurrentItem);
				return;
			}
			IPlugInFormEvents detailFormEvents = detailForm as IPlugInFormEvents;
			if (detailFormEvents != null)
			{
				// A copy of the opening parameters travels with the scroll event, so the new
				// detail form gets both the current item and the caller's parameters;
				// PrepareNotifyScrollArgs and AfterNotifyScroll run around the send.
				PlugInFormEventArgsCode eventArgs = new PlugInFormEventArgsCode(PlugInFormEventType.Scroll, CurrentItem);
				((PlugInFormParams)eventArgs.FormParams).Assign(e.FormParams);
				PrepareNotifyScrollArgs(eventArgs);
				detailFormEvents.NotifyPlugInForm(this, eventArgs);
				AfterNotifyScroll(eventArgs);
			}
		}

		public override void NotifyPlugInForm(object sender, PlugInFormEventArgs e)
		{
			// After base handling the event's Item Count parameter is set to the list's count, or
			// 0 when there is no list or it is inactive.
			base.NotifyPlugInForm(sender, e);
			// setting master form count
			e.FormParams["Item Count"].AsInteger = (DataSource != null && DataSource.IsActive) ? DataSource.Count : 0;
		}
		protected override void ProcessNotifyApply(BizObject bizObject)
		{
			base.ProcessNotifyApply(bizObject);
			// After an apply notice, detail forms are told the current item again.
			NotifyScroll(CurrentItem);
		}
		
		protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
		{
			// Ignored while Locked, which RefreshData holds during list assignment.
			if (Locked) return;
			if (e.FormParams.Contains(FormParamsConst.Mappings))
			{
				// Mappings come only with some events; the last set received is kept for the
				// following ones.
				_mappings = e.FormParams[FormParamsConst.Mappings].Value as IMasterDetailMappings;
			}
			if (_mappings != null)
			{
				// The stored bindings are rebuilt from scratch for every event.
				_storedDetailBindings.Clear();
				for (int I = 0; I < _mappings.Count; I++)
				{
					IMasterDetailMapping map = _mappings[I];
					if (e.SelectedItem != null && !e.SelectedItem.Disposed)
					{
						// A master field named Id, or one the selected item lacks, falls back to
						// the item's Id-role value: mapping Id to OwnerId with selected Id 42 sets
						// FormParams[OwnerId] to 42 and stores 42 in the bindings. With no usable
						// selected item every detail parameter becomes null and no binding is
						// stored.
						FormParams[map.DetailFieldName].Value = 
							(map.MasterFieldName == "Id" || e.SelectedItem[map.MasterFieldName] == null) ? 
							e.SelectedItem[PropertyRole.ID].Value :
							e.SelectedItem[map.MasterFieldName].Value;
						_storedDetailBindings[map.DetailFieldName] = FormParams[map.DetailFieldName].Value;
					}
					else
						FormParams[map.DetailFieldName].Value = null;
				}
			}
			// The list is fetched again from the updated parameters and assigned only when a
			// different instance comes back, so an unchanged list is not reassigned.
			BizObjectList value = GetDataSource();
			if (DataSource != value)
			{
				DataSource = value;
			}
		}

		protected virtual BizObjectList GetDataSource()
		{
			return null;
		}
		
		protected virtual bool CurrentItemSelected
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		protected virtual int SelectedItemsCount
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		protected virtual BizObject[] GetSelectedItems()
		{
			throw new NotImplementedException(string.Format(TranslateHelper.GetValue(Data.SR.NotImplementedError), GetType()));
		}

		protected virtual void SetSelectedItems(BizObject[] items)
		{
		}

		protected static ObjectList<KeyValue> SaveKeyValues(BizObject mItem)
		{
			// Returns null for a null item. Key properties are stored by name with their string
			// values; if there are none, every Byte, Integer, Word, LongInt and Double property is
			// stored instead, which can leave the list empty.
			if (mItem != null)
			{
				ObjectList<KeyValue> kItem = new ObjectList<KeyValue>();
				for (int I = 0; I < mItem.Count; I++)
				{
					if (mItem[I].IsKeyProperty)
					{
						kItem.Add(new KeyValue(mItem[I].Name, mItem[I].AsString));
					}
				}
				if (kItem.Count == 0)
					for (int I = 0; I < mItem.Count; I++)
					{
						PropertyType propType = mItem[I].PropType;
						if (propType == PropertyType.SmallInt
							|| propType == PropertyType.Integer
							|| propType == PropertyType.Integer
							|| propType == PropertyType.LongInt
							|| propType == PropertyType.Float)
						{
							kItem.Add(new KeyValue(mItem[I].Name, mItem[I].AsString));
						}
					}
				return kItem;
			}
			return null;
		}
		
		protected BizObject FindItemByKeyValues(ObjectList<KeyValue> keyValue)
		{
			// Builds parallel name and value arrays from the stored pairs and returns the first
			// record the search finds, or null with no keys, no list or no match.
			if (keyValue == null || DataSource == null) return null;
			string[] names = new string[keyValue.Count];
			object[] values = new object[keyValue.Count];
			for (int i = 0; i < keyValue.Count; i++)
			{
				KeyValue kv = (KeyValue)keyValue[i];
				names[i] = kv.Name;
				values[i] = kv.Value;
			}

			// Поиск по ключевым полям
			BizObject[] bObjs = DataSource.QuickSearch(names, values, 1);
			if (bObjs != null && bObjs.Length > 0)
			{
				return bObjs[0];
			}
			return null;
		}

		protected virtual bool QuickSearch(string name, object value)
		{
			// On a match the record becomes current and true is returned; with no list or no match
			// the current item stays as it was.
			if (DataSource == null) return false;
			BizObject[] bObjs = DataSource.QuickSearch(new string[] { name }, new object[] { value }, 1);
			if (bObjs != null && bObjs.Length > 0)
			{
				CurrentItem = bObjs[0];
				return true;
			}
			return false;
		}
		protected virtual string GetMasterKeyFieldName(BizObject moduleItem)
		{
			// Handles at most one mapping: none gives null, one gives its master field name with
			// Id replaced by the name of moduleItem's Id-role property, and more than one throws
			// NotSupportedException. No mappings at all also gives null.
			if (_mappings != null)
			{
				string masterFieldName;
				switch (_mappings.Count)
				{
					case 0:
						return null;
					case 1:
						masterFieldName = _mappings[0].MasterFieldName;
						if (masterFieldName == "Id")
						{
							return moduleItem[PropertyRole.ID].Name;
						}
						return masterFieldName;
					
					default:
						throw new NotSupportedException();
				}
			}
			return null;
		}

		private static bool FormParamsEqual(IPlugInFormParams formParams1, IPlugInFormParams formParams2)
		{
			// A null first set equals a null or empty second set; otherwise the first set does the
			// comparison.
			if (formParams1 == null) return (formParams2 == null || formParams2.Count == 0);
			return formParams1.IsEqual(formParams2);
		}

		protected override void OpenForm(IPlugInFormParams formParams)
		{
			((IPlugInDataForm)this).SelectedItems = null;
			// Reopening with the same parameters after a successful open does nothing more,
			// although the selection has already been cleared.
			if (FormParamsEqual(FormParams, formParams) && _opened) return;

			base.OpenForm(formParams);

			// The list is assigned and the start record located while locked; the scroll notice
			// goes out once after unlocking, even if loading threw.
			Lock();
			try
			{
				DataSource = GetDataSource();
				if (DataSource != null)
				{
					LocateStartValue();
				}
			}
			finally
			{
				Unlock();
				NotifyScroll(CurrentItem);
			}
			// Set only when loading did not throw.
			_opened = true;
		}
		protected virtual void LocateStartValue()
		{
			// Runs only when both locate parameters exist and the value read as a long is above 0.
			// The value is reset to 0 after use, so later calls do not jump back to that record.
			if (FormParams.Contains("LocateFieldName") && FormParams.Contains("LocateFieldValue") && FormParams["LocateFieldValue"].AsLongInt > 0)
			{
				((IPlugInDataForm)this).Locate(FormParams["LocateFieldName"].AsString, FormParams["LocateFieldValue"].Value);
				FormParams["LocateFieldValue"].AsLongInt = 0;
			}
		}

		protected override void DisposedEventHandler(object sender, EventArgs e)
		{
			// Both list handlers are detached when the form is disposed.
			SetDataSourceEventHandler(false);
			base.DisposedEventHandler(sender, e);
		}

		protected virtual void DataSource_EventHandler(object sender, BizObjectListEventArgs e)
		{
			// List-level events pass the list to their handler, item-level events pass the event's
			// item; other event types are ignored.
			switch (e.EventType)
			{
				case BizObjectListEventType.Preparing:
					DataSource_Preparing((BizObjectList)sender);
					break;

				case BizObjectListEventType.Prepared:
					DataSource_Prepared((BizObjectList)sender);
					break;

				case BizObjectListEventType.Opening:
					DataSource_Opening((BizObjectList)sender);
					break;

				case BizObjectListEventType.Open:
					DataSource_Open((BizObjectList)sender);
					break;

				case BizObjectListEventType.Closing:
					DataSource_Closing((BizObjectList)sender);
					break;

				case BizObjectListEventType.Closed:
					DataSource_Closed((BizObjectList)sender);
					break;

				case BizObjectListEventType.Saving:
					DataSource_Saving(e.CurrentItem);
					break;

				case BizObjectListEventType.Saved:
					DataSource_Saved(e.CurrentItem);
					break;

				case BizObjectListEventType.Deleting:
					DataSource_Deleting(e.CurrentItem);
					break;

				case BizObjectListEventType.Deleted:
					DataSource_Deleted(e.CurrentItem);
					break;
			}
		}
		protected virtual void DataSource_Preparing(BizObjectList sender)
		{

			string Mess = TranslateHelper.GetValue("@Сообщение #553");
			// Each status handler formats a translated message with the list caption; the Open
			// handler also passes the record count.
			SetStatusText(string.Format(Mess, sender.Caption));
			// Statuses: Prepare
		}
		protected virtual void DataSource_Prepared(BizObjectList sender)
		{
			string Mess = TranslateHelper.GetValue("@Сообщение #554");
			SetStatusText(string.Format(Mess, sender.Caption));
			// Statuses: Prepared
		}
		protected virtual void DataSource_Opening(BizObjectList sender)
		{
			string Mess = TranslateHelper.GetValue("@Сообщение #948");
			SetStatusText(string.Format(Mess, sender.Caption));
			// Statuses Opening
		}
		protected virtual void DataSource_Open(BizObjectList sender)
		{
			string Mess = TranslateHelper.GetValue("@Сообщение #555");
			SetStatusText(string.Format(Mess, sender.Caption, sender.Count));
			// Statuses: Opened
		}
		protected virtual void DataSource_Closing(BizObjectList sender)
		{
			string Mess = TranslateHelper.GetValue("@Сообщение #556");
			SetStatusText(string.Format(Mess, sender.Caption));
			// Statuses: Closing
		}

		protected virtual void DataSource_Closed(BizObjectList sender)
		{
			string Mess = TranslateHelper.GetValue("@Сообщение #557");
			SetStatusText(string.Format(Mess, sender.Caption));
			// Statuses: Closed
		}

		protected virtual void DataSource_Saving(BizObject item)
		{
			string Mess = TranslateHelper.GetValue("@Сообщение #947");
			// Item events use the caption of the item's owning list; Deleting also passes the
			// item's unique caption.
			SetStatusText(string.Format(Mess, item.Owner.Caption));
			// Statuses: Saving item
		}
		protected virtual void DataSource_Saved(BizObject item)
		{
			string Mess = TranslateHelper.GetValue("@Сообщение #946");
			SetStatusText(string.Format(Mess, item.Owner.Caption));
			// Statuses: Item saved
		}
		protected virtual void DataSource_Deleting(BizObject item)
		{
			string Mess = TranslateHelper.GetValue("@Сообщение #558");
			SetStatusText(string.Format(Mess, item.Owner.Caption, item.UniqueCaption));
			// Statuses: Deleting occured
		}

		protected virtual void DataSource_Deleted(BizObject item)
		{
			string Mess = TranslateHelper.GetValue("@Сообщение #559");
			SetStatusText(string.Format(Mess, item.Owner.Caption));
			// Statuses: Delete occured
		}

		protected virtual void CreateNewCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			NewItemClick();
		}

		protected virtual void CreateNewCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanInsert;
		}

		private void FirstRecordCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			MoveFirst();
		}

		private void LastRecordCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			MoveLast();
		}

		/// <summary>
		/// Adds a Data command with its handlers (update may be null) under menu, a drop-down such as New, or,
		/// without one, on the main toolbar.
		/// </summary>
		protected IButtonBarCommand AddDataCommand(Guid itemId, string caption, EventHandler<ActionExecuteEventArgs> execute,
			EventHandler<ActionUpdateEventArgs> update, IBarCommand menu)
		{
			IButtonBarCommand cmd = BarCommands.AddButtonCommand(itemId, BarCategories[CategoryConst.Data], caption, false);
			cmd.ActionExecute += execute;
			if (update != null)
				cmd.ActionUpdate += update;
			if (menu != null)
				menu.AddCommand(cmd.ItemId, Guid.Empty, false);
			else
				MainToolBar.AddCommand(cmd.ItemId, Guid.Empty, false);
			return cmd;
		}

		/// <summary>
		/// Turns New into a drop-down and returns it.
		/// </summary>
		protected IButtonBarCommand NewDropDown()
		{
			IButtonBarCommand newBtn = (IButtonBarCommand)BarCommands[ButtonConst.CreateNew];
			newBtn.ButtonStyle = ButtonCommandStyle.DropDown;
			return newBtn;
		}

		/// <summary>
		/// Turns New into a drop-down whose first entry, under ownEntryId, runs New itself under New's caption.
		/// </summary>
		protected IButtonBarCommand NewDropDown(Guid ownEntryId)
		{
			IButtonBarCommand newBtn = NewDropDown();
			AddDataCommand(ownEntryId, newBtn.Caption, CreateNewCommand_Execute, CreateNewCommand_Update, newBtn).SetCaption(newBtn.Caption, false);
			return newBtn;
		}

		protected virtual void SaveCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			ApplyItemClick();
		}

		protected virtual void SaveCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			// Visible only with UseApplyCancel on, an edit form type, a list and a writable form;
			// enabled only while the current item has changes.
			e.Action.Enabled = UseApplyCancel && CanApply;
			e.Action.Visible = UseApplyCancel && EditFormType != null && DataSource != null && !ReadOnly;
		}

		protected void CancelCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			CancelItemClick();
		}
		protected virtual void CancelCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = UseApplyCancel && CanCancel;
			e.Action.Visible = UseApplyCancel && EditFormType != null && DataSource != null && !ReadOnly;
		}
		protected virtual void DeleteCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			DeleteClick();
		}
		protected virtual void DeleteCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanDelete;
		}

		protected virtual void RefreshCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			// LocateOldValue is on only for the duration of a user refresh and is reset in
			// finally.
			LocateOldValue = true;
			try
			{
				RefreshClick();
			}
			finally
			{
				LocateOldValue = false;
			}
		}
		protected virtual void RefreshCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = (DataSource != null);
		}

		protected virtual void SendToRecipientCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			// Creates a message, saves it, attaches every selected record by its Id-role value,
			// saves the attachments and opens the message editor on it modally.
			Data.Message mess = DataApplication.Messaging.Messages(-1, false).AddNew();
			mess.Save(); // to obtain message id
			Data.MessageAttachments attachments = DataApplication.Messaging.Attachments(mess.ID.AsLongInt);
			foreach (BizObject bo in ((IPlugInDataForm)this).SelectedItems)
			{
				attachments.AddNew().ObjectID.AsLongInt = bo[PropertyRole.ID].AsLongInt;
			}
			attachments.SaveAll();
			IPlugInForm form = ExtensibleForms.GetForm(CommonRepository.MessageEditForm.ToString(), true);
			((IPlugInEditForm)form).DataSource = mess;
			form.ShowDialog();
		}
		protected virtual void SendToRecipientCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			// Shown only when the list's Id property describes a non-system object type and a
			// message editor exists; enabled only with at least one record.
			Data.IIdPropertyDef idProp = null;
			if (DataSource != null)
			{
				idProp = DataSource.PropertyDefs[PropertyRole.ID] as Data.IIdPropertyDef;
			}
			e.Action.Visible = (idProp != null && idProp.ObjectType != Data.SystemObjectTypes.Unknown && CommonRepository.MessageEditForm != null);
			e.Action.Enabled = e.Action.Visible && DataSource.Count > 0;
		}
		protected virtual void PrintCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			// The report chooser opens with this form's type name and the list; after Ok the
			// chosen report runs against the same list.
			IPlugInForm frmDlg = ExtensibleForms.GetForm(CommonRepository.EmployeeReportsForm.ToString(), true);
			IPlugInFormParams formParams = new PlugInFormParams();
			formParams["FormType"].AsString = this.GetType().ToString();
			formParams["DefaultDataSource"].Value = DataSource;
			((IPlugInForm)frmDlg).OpenForm(formParams);
			if (frmDlg.ShowDialog() == PlugInFormShowResult.Ok)
			{
				((IReportExecutor)frmDlg).ExecuteCurrentReport(DataSource);
			}
		}
		protected virtual void PrintCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			// The Print dropdown entry also needs a DataObjectList, while the dropdown button only
			// needs records.
			e.Action.Enabled = DataSource != null && DataSource.Count > 0 && DataSource is DataObjectList;
		}
		protected virtual void PrintMenuCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = DataSource != null && DataSource.Count > 0;
		}

		protected virtual void SaveFormsAsQueryCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			// The query and the form are declared outside the try so the finally can cancel the
			// query and hide the form on every path.
			Query mQuery = null;
			IPlugInForm queryEditForm = null;
			try
			{
				queryEditForm = ExtensibleForms.GetForm(CommonRepository.QueryEditForm.ToString(), true);
				IPlugInEditForm queryEdit = queryEditForm as IPlugInEditForm;
				if (queryEdit != null)
				{
					bool cancel;
					// The user may cancel building the query; a null query without a cancel shows
					// a warning instead of the editor.
					mQuery = QueryExtractor.GetHierarchicalQuery(this, true, out cancel);
					if (cancel) return;
					if (mQuery == null)
					{
						MessageBox.Show((string)(Data.Translate)SR.CannotSaveQuery, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						return;
					}
					queryEdit.DataSource = mQuery;
					((IPlugInForm)queryEdit).ShowDialog();
				}
			}
			finally
			{
				if (queryEditForm != null)
				{
					// Cancel runs on the query after the editor closes, whatever happened in it.
					if (mQuery != null) mQuery.Cancel();
					queryEditForm.HideForm();
				}
			}
		}
		protected virtual void SaveFormsAsQueryCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Visible = DataSource != null && DataSource is DataObjectList;
		}

		protected virtual void PropertiesCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			PropertiesClick();
		}
		protected virtual void PropertiesCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanView;
			e.Action.Visible = EditFormType != null;
		}
		protected void NotifyApply(BizObject item)
		{
			// Suppressed while Locked; otherwise sends Apply and then NotifyMaster for the item,
			// in that order.
			if (Locked) return;
			PlugInFormEventArgs e = new PlugInFormEventArgsCode(PlugInFormEventType.Apply, item);
			RaiseNotifyEvent(this, e);
			e = new PlugInFormEventArgsCode(PlugInFormEventType.NotifyMaster, item);
			RaiseNotifyEvent(this, e);
		}
		protected void NotifyCancel(BizObject item)
		{
			if (Locked) return;
			PlugInFormEventArgs e = new PlugInFormEventArgsCode(PlugInFormEventType.Cancel, item);
			RaiseNotifyEvent(this, e);
		}
		protected virtual void ApplyItemClick()
		{
			BizObject curItem = CurrentItem;
			if (curItem != null)
			{
				SaveItem(curItem, true);
				// An item still modified after SaveItem, for example when OnSaveItemException
				// swallowed an error, sends no apply notice.
				if (curItem.Modified) return;
				NotifyApply(curItem);
			}
		}

		protected internal virtual void SaveItem(BizObject bizObject, bool saveToDatabase)
		{
			try
			{
				// With saveToDatabase false nothing is saved. A save error is rethrown unless
				// OnSaveItemException returns true.
				if (saveToDatabase) 
					bizObject.Save();

			}
			catch (Exception ex)
			{
				if (!OnSaveItemException(ex)) throw;
			}
		}
		
		protected virtual bool OnSaveItemException(Exception ex)
		{
			// Do nothing. You can handle data update exceptions in derived classes now
			return false;
		}
		
		protected virtual void CancelItemClick()
		{
			BizObject curItem = CurrentItem;
			if (curItem != null)
			{
				// The item is reverted before the cancel notice goes out.
				curItem.Cancel();
				NotifyCancel(curItem);
			}
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();

			// Each command is added only when CommandDisabled does not exclude its id. Popup
			// placement refers to earlier commands by id, such as Cut and PasteAs, so the order of
			// these blocks matters.
			IBarCategory editCategory = this.BarCategories.Add(CategoryConst.Edit, SR.Content);
			IBarCategory dataCategory = this.BarCategories.Add(CategoryConst.Data, SR.Operations);
			IButtonBarCommand cmd;

			// Cut
			if (!CommandDisabled("Cut"))
			{
				cmd = this.BarCommands.AddButtonCommand("Cut", editCategory, SR.Cut, false);
				cmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.CutImage];
				cmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(CutCommand_Execute);
				cmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(CutCommand_Update);
				cmd.Shortcut = HotKeyEditBox.CreateShortCut(System.Windows.Forms.Keys.X, false, true, false);
				cmd.ToolTip = SR.CutTooltip;
				BarPopupMenu.AddCommand(cmd.ItemId, CommandPlacement.ShortcutGroup, true);
			}

			// Copy
			if (!CommandDisabled("Copy"))
			{
				cmd = this.BarCommands.AddButtonCommand("Copy", editCategory, SR.Copy, false);
				cmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.CopyImage];
				cmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(CopyCommand_Execute);
				cmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(CopyCommand_Update);
				cmd.Shortcut = HotKeyEditBox.CreateShortCut(System.Windows.Forms.Keys.C, false, true, false);
				cmd.ToolTip = SR.CopyTooltip;
				BarPopupMenu.AddCommand(cmd.ItemId, CommandPlacement.ShortcutGroup, false);
			}

			// PasteAs
			if (!CommandDisabled("PasteAs"))
			{
				cmd = this.BarCommands.AddButtonCommand("PasteAs", editCategory, SR.PasteAs, false);
				cmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.PasteAsImage];
				cmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(PasteAsCommand_Execute);
				cmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(PasteAsCommand_Update);
				cmd.ToolTip = SR.PasteTooltip;
				BarPopupMenu.AddCommand(cmd.ItemId, CommandPlacement.ShortcutGroup, false);
			}

			// Paste
			if (!CommandDisabled("Paste"))
			{
				cmd = this.BarCommands.AddButtonCommand("Paste", editCategory, SR.Paste, false);
				cmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.PasteImage];
				cmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(PasteCommand_Execute);
				cmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(PasteCommand_Update);
				cmd.Shortcut = HotKeyEditBox.CreateShortCut(System.Windows.Forms.Keys.V, false, true, false);
				cmd.ToolTip = SR.PasteTooltip;
				// Paste is placed relative to PasteAs, which is why PasteAs is added first.
				BarPopupMenu.AddCommand(cmd.ItemId, "PasteAs", false);
			}

			// Select All
			if (!CommandDisabled("SelectAll"))
			{
				IBarCommand selectAllCmd = this.BarCommands.AddButtonCommand("SelectAll", editCategory,
					SR.SelectAll, false);
				selectAllCmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.SelectAllImage];
				selectAllCmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(SelectAllCommand_Execute);
				selectAllCmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(SelectAllCommand_Update);
				selectAllCmd.Shortcut = HotKeyEditBox.CreateShortCut(System.Windows.Forms.Keys.A, false, true, false);
				selectAllCmd.ToolTip = SR.SelectAll;
			}

			// Create new, under the id that DisableCommand attributes and the forms' New drop-downs name
			if (!CommandDisabled(ButtonConst.CreateNew))
			{
				cmd = this.BarCommands.AddButtonCommand(ButtonConst.CreateNew, dataCategory, SR.CreateNew, false);
				cmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.CreateNewImage];
				cmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(CreateNewCommand_Execute);
				cmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(CreateNewCommand_Update);
				cmd.Shortcut = HotKeyEditBox.CreateShortCut(System.Windows.Forms.Keys.N, false, true, false);
				cmd.ToolTip = SR.CreateNewTooltip;
				MainToolBar.AddCommand(cmd.ItemId, BarCommandConsts.AddGroup, true);
				// CreateNew, Delete, ViewProperties and Refresh are placed relative to Cut in the
				// popup menu; with Cut disabled that anchor does not exist.
				BarPopupMenu.AddCommand(cmd.ItemId, "Cut", true);
			}

			// Delete
			if (!CommandDisabled(ButtonConst.Delete))
			{
				cmd = this.BarCommands.AddButtonCommand(ButtonConst.Delete, dataCategory, SR.Delete, false);
				cmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.DeleteImage];
				cmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(DeleteCommand_Execute);
				cmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(DeleteCommand_Update);
				cmd.Shortcut = HotKeyEditBox.CreateShortCut(System.Windows.Forms.Keys.Delete, false, true, false);
				cmd.ToolTip = SR.DeleteTooltip;
				MainToolBar.AddCommand(cmd.ItemId, BarCommandConsts.AddGroup, false);
				BarPopupMenu.AddCommand(cmd.ItemId, "Cut", false);
			}

			// View properties
			if (!CommandDisabled(ButtonConst.Properties))
			{
				cmd = this.BarCommands.AddButtonCommand(ButtonConst.Properties, dataCategory, SR.ViewProperties, false);
				cmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.ViewPropertiesImage];
				cmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(PropertiesCommand_Execute);
				cmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(PropertiesCommand_Update);
				cmd.Shortcut = HotKeyEditBox.CreateShortCut(System.Windows.Forms.Keys.Return, true, false, false);
				cmd.ToolTip = SR.ViewPropertiesTooltip;
				MainToolBar.AddCommand(cmd.ItemId, ButtonConst.Delete, false);
				BarPopupMenu.AddCommand(cmd.ItemId, "Cut", false);
			}

			// Apply
			if (!CommandDisabled(ButtonConst.Apply))
			{
				IBarCommand saveCmd = this.BarCommands.AddButtonCommand(ButtonConst.Apply, dataCategory, SR.Apply, false);
				saveCmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.ApplyImage];
				saveCmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(SaveCommand_Execute);
				saveCmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(SaveCommand_Update);
				saveCmd.Shortcut = HotKeyEditBox.CreateShortCut(System.Windows.Forms.Keys.S, false, true, false);
				saveCmd.ToolTip = SR.ApplyTooltip;
			}

			// Cancel
			if (!CommandDisabled(ButtonConst.Cancel))
			{
				IBarCommand cancelCmd = this.BarCommands.AddButtonCommand(ButtonConst.Cancel, dataCategory, SR.Cancel, false);
				cancelCmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.CancelImage];
				cancelCmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(CancelCommand_Execute);
				cancelCmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(CancelCommand_Update);
				cancelCmd.Shortcut = HotKeyEditBox.CreateShortCut(System.Windows.Forms.Keys.Escape, false, false, false);
				cancelCmd.ToolTip = SR.CancelTooltip;
			}

			// First and last record
			if (!CommandDisabled(SR.RES_ID_FIRST_RECORD))
			{
				cmd = this.BarCommands.AddButtonCommand(SR.RES_ID_FIRST_RECORD, dataCategory, SR.RES_ID_FIRST_RECORD, false);
				cmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(FirstRecordCommand_Execute);
			}
			if (!CommandDisabled(SR.RES_ID_LAST_RECORD))
			{
				cmd = this.BarCommands.AddButtonCommand(SR.RES_ID_LAST_RECORD, dataCategory, SR.RES_ID_LAST_RECORD, false);
				cmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(LastRecordCommand_Execute);
			}

			// Refresh
			if (!CommandDisabled(ButtonConst.Refresh))
			{
				cmd = this.BarCommands.AddButtonCommand(ButtonConst.Refresh, dataCategory, SR.Refresh, false);
				cmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.RefreshImage];
				cmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(RefreshCommand_Execute);
				cmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(RefreshCommand_Update);
				cmd.Shortcut = HotKeyEditBox.CreateShortCut(System.Windows.Forms.Keys.F5, false, false, false);
				cmd.ToolTip = SR.RefreshTooltip;
				MainToolBar.AddCommand(cmd.ItemId, BarCommandConsts.AddGroup, true);
				BarPopupMenu.AddCommand(cmd.ItemId, "Cut", true);
			}

			// Print
			IButtonBarCommand printButtonCmd = null;
			if (!CommandDisabled(ButtonConst.Print))
			{
				// Print is registered twice, under two ids: a dropdown toolbar button whose update
				// only needs records, and an entry inside it that also needs a DataObjectList.
				// CreateReport and SaveFormsAsQuery join the dropdown when it exists and go to the
				// main toolbar otherwise.
				printButtonCmd = this.BarCommands.AddButtonCommand(ButtonConst.Print, dataCategory, SR.Print, false);
				printButtonCmd.ButtonStyle = ButtonCommandStyle.DropDown;
				printButtonCmd.SetToolTip(printButtonCmd.Caption, false);
				printButtonCmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.PrintImage];
				printButtonCmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(PrintCommand_Execute);
				printButtonCmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(PrintMenuCommand_Update);
				MainToolBar.AddCommand(printButtonCmd.ItemId, BarCommandConsts.AddGroup, true);

				cmd = this.BarCommands.AddButtonCommand("PrintItem", dataCategory, SR.Print, false);
				cmd.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.PrintImage];
				cmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(PrintCommand_Execute);
				cmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(PrintCommand_Update);
				cmd.ToolTip = SR.Print;
				printButtonCmd.AddCommand(cmd.ItemId, System.Guid.Empty, false);

			}

			// CreateReport
			IButtonBarCommand cmdCreateReport;
			if (!CommandDisabled(ButtonConst.CreateReport))
			{
				cmdCreateReport = this.BarCommands.AddButtonCommand(ButtonConst.CreateReport, dataCategory, Data.SR.CreateXtraReport, false);
				cmdCreateReport.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.CreateReportImage];
				cmdCreateReport.ActionExecute += new EventHandler<ActionExecuteEventArgs>(CreateReportCommand_Execute);
				cmdCreateReport.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(CreateReportCommand_Update);
				cmdCreateReport.ToolTip = Data.SR.CreateXtraReportTooltip;
				if (printButtonCmd != null)
				{
					printButtonCmd.AddCommand(cmdCreateReport.ItemId, System.Guid.Empty, true);
				}
				else
				{
					MainToolBar.AddCommand(cmdCreateReport.ItemId, BarCommandConsts.AddGroup, true);
				}
			}

			// SaveFormsAsQuery
			IButtonBarCommand cmdSaveFormsAsQuery;
			if (!CommandDisabled(ButtonConst.SaveOpenFormsQuery))
			{
				cmdSaveFormsAsQuery = this.BarCommands.AddButtonCommand(ButtonConst.SaveOpenFormsQuery, dataCategory, SR.SaveFormsAsQuery, false);
				cmdSaveFormsAsQuery.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.SaveFormsAsQueryImage];
				cmdSaveFormsAsQuery.ToolTip = SR.SaveFormsAsQueryTooltip;
				cmdSaveFormsAsQuery.ActionExecute += new EventHandler<ActionExecuteEventArgs>(SaveFormsAsQueryCommand_Execute);
				cmdSaveFormsAsQuery.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(SaveFormsAsQueryCommand_Update);
				if (printButtonCmd != null)
				{
					printButtonCmd.AddCommand(cmdSaveFormsAsQuery.ItemId, System.Guid.Empty, true);
				}
				else
				{
					MainToolBar.AddCommand(cmdSaveFormsAsQuery.ItemId, BarCommandConsts.AddGroup, true);
				}
			}

			// UnbindForm
			if (!CommandDisabled("UnbindForm"))
			{
				IBarCommand cmdUnbindForm = this.BarCommands.AddButtonCommand("UnbindForm", dataCategory, SR.UnbindForm, false);
				cmdUnbindForm.ActionExecute += new EventHandler<ActionExecuteEventArgs>(UnbindformCommand_Execute);
				cmdUnbindForm.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(UnbindFormCommand_Update);
				cmdUnbindForm.SetToolTip(cmdUnbindForm.Caption, false);
				BarPopupMenu.AddCommand(cmdUnbindForm.ItemId, System.Guid.Empty, true);
			}

			// MakeWindowTop
			if (!CommandDisabled("MakeWindowTop"))
			{
				IBarCommand cmdMakeWindowTop = this.BarCommands.AddButtonCommand("MakeWindowTop", dataCategory, SR.MakeWindowTop, false);
				cmdMakeWindowTop.ActionExecute += new EventHandler<ActionExecuteEventArgs>(MakeWindowTopCommand_Execute);
				cmdMakeWindowTop.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(MakeWindowTopCommand_Update);
				cmdMakeWindowTop.SetToolTip(cmdMakeWindowTop.Caption, false);
				cmdMakeWindowTop.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.MakeWindowTopImage];
				BarPopupMenu.AddCommand(cmdMakeWindowTop.ItemId, System.Guid.Empty, true);
			}

			// OwnerHierarchy
			if (!CommandDisabled("OwnerHierarchy"))
			{
				IBarCommand cmdOwnerHierarchy = this.BarCommands.AddButtonCommand("OwnerHierarchy", dataCategory, Data.SR.OwnerHierarchy, false);
				cmdOwnerHierarchy.ActionExecute += new EventHandler<ActionExecuteEventArgs>(OwnerHierarchyCommand_Execute);
				cmdOwnerHierarchy.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(OwnerHierarchyCommand_Update);
				cmdOwnerHierarchy.SetToolTip(cmdOwnerHierarchy.Caption, false);
				BarPopupMenu.AddCommand(cmdOwnerHierarchy.ItemId, System.Guid.Empty, true);
			}

			// SendToRecipient
			if (!CommandDisabled("SendToRecipient"))
			{
				IBarCommand cmdSendToRecipient = this.BarCommands.AddButtonCommand("SendToRecipient", dataCategory, (string)(Data.Translate)SR.SendToRecipient, false);
				cmdSendToRecipient.IconGlyph = (System.Drawing.Image)CommonResources.Resources[EmbeddedResources.SendToRecipientImage];
				cmdSendToRecipient.ActionExecute += new EventHandler<ActionExecuteEventArgs>(SendToRecipientCommand_Execute);
				cmdSendToRecipient.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(SendToRecipientCommand_Update);
				cmdSendToRecipient.ToolTip = cmdSendToRecipient.Caption;
				// Placed in the popup menu's Communications group.
				BarPopupMenu.AddCommand(cmdSendToRecipient.ItemId, Data.BarCategoryConsts.Communications, true);
			}
		}
		
		private void CreateReportCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			// Visible and enabled only for administrators on a DataObjectList.
			e.Action.Visible = _isCurrentUserAdministrator && DataSource is DataObjectList;
			e.Action.Enabled = e.Action.Visible;
		}

		private DevExpress.XtraReports.UI.XtraReport CreateXtraReport()
		{
			DevExpress.XtraReports.UI.XtraReport result = new DevExpress.XtraReports.UI.XtraReport();
			// The new report is connected to the list's public SQL query, which only a
			// DataObjectList provides.
			result.UpdateConnection(ExtensibleApplication.Application, ((DataObjectList)DataSource).PublicSqlQuery);
			return result;
		}

		private void CreateReportCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			var reportXtraReport = CreateXtraReport();
			var eventData = new Dictionary<string, object>()
			{
 			  { "@form"    , this },
			  { "@source"  , ((DataObjectList)DataSource).PublicSqlQuery },
			};
			// Report listeners get Prepared and then Printing with the form and the SQL as @form
			// and @source; each event gets its own report wrapper around the same XtraReport.
			ExtensibleApplication.Application.Reports.SendReportEvent(this, ReportEventType.Prepared, Data.Reporting.Report.Create(-1, string.Empty, reportXtraReport), eventData);
			ExtensibleApplication.Application.Reports.SendReportEvent(this, ReportEventType.Printing, Data.Reporting.Report.Create(-1, string.Empty, reportXtraReport), eventData);

			ReportTemplates templates = ExtensibleApplication.Application.Reports.ReportTemplates(-1, CatalogOptions.CompanyAllowed);

			// A new template receives the serialized report and opens in the template editor with
			// no data form.
			ReportTemplate template = templates.AddNew();
			template.Data.AsByteArray = reportXtraReport.GetBytes();
			IPlugInForm templateEditor = ExtensibleForms.GetNewForm(CommonRepository.EmployeeReportEditForm);
			try
			{
				var editor = templateEditor as IPlugInEditForm;
				if (editor != null)
				{
					editor.DataForm = null;
					editor.DataSource = template;
					templateEditor.ShowDialog();
				}
			}
			finally
			{
				if (templateEditor != null)
				{
					templateEditor.HideForm();
				}
				// The editor is hidden and CancelAll runs on the template list in finally on every
				// path.
				templates.CancelAll();
			}
		}

		protected virtual void UnbindformCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			// Detail links are dropped before the form is shown as a root window.
			NotifyUnBindDetailForm();
			ShowFormAsRoot(true);
		}

		protected virtual void UnbindFormCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			// Shown and enabled only while this form is a detail form.
			e.Action.Visible = IsDetailForm(this);
			e.Action.Enabled = e.Action.Visible;
		}

		protected virtual void MakeWindowTopCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			MakeWindowTop();
		}

		protected virtual void MakeWindowTopCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			// Hidden in a browser form; enabled only while the form is floating.
			e.Action.Visible = !IsBrowserForm(this);
			e.Action.Enabled = IsFloation(this);
		}

		protected virtual void OwnerHierarchyCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			ShowOwnerHierarchyForm();
		}

		protected virtual void OwnerHierarchyCommand_Update(object sender, ActionUpdateEventArgs e)
		{
			PlugInFormState State = ((IPlugInForm)this).FormState;
			// Shown and enabled only in the Dialog or Child state.
			e.Action.Visible = State == PlugInFormState.Dialog || State == PlugInFormState.Child;
			e.Action.Enabled = e.Action.Visible;
		}

		protected override void DisposeResources()
		{
			// Assigning null runs the DataSource setter once more before the base cleanup.
			DataSource = null;
			base.DisposeResources();
		}
		
		private static DevExpress.XtraEditors.PopupContainerControl GetParentPopup(System.Windows.Forms.Control ctrl)
		{
			// Walks up the Parent chain and returns the first PopupContainerControl, or null at
			// the top.
			if (ctrl != null)
			{
				if (ctrl.Parent is DevExpress.XtraEditors.PopupContainerControl)
				{
					return (DevExpress.XtraEditors.PopupContainerControl)ctrl.Parent;
				}
				return GetParentPopup(ctrl.Parent);
			}
			return null;
		}
		private static IPlugInForm GetParentForm(System.Windows.Forms.Control form)
		{
			// Walks up the Parent chain and returns the first parent that is an IPlugInForm, or
			// null.
			if (form != null)
			{
				if (form.Parent is IPlugInForm)
				{
					return (IPlugInForm)form.Parent;
				}
				return GetParentForm(form.Parent);
			}
			return null;
		}

		protected virtual void ProcessDoubleClick()
		{
			BaseFormDialog FormDialog;
			switch (((IPlugInForm)this).FormState)
			{
				case PlugInFormState.Item:
					IPlugInForm parent = GetParentForm(this);
					// As an item form inside another item form, the double click goes to that
					// parent as a Credentials event and ends here; otherwise it falls through to
					// the checks below.
					if (parent != null && parent.FormState == PlugInFormState.Item)
					{
						IPlugInFormEvents detailFormEvents = parent as IPlugInFormEvents;
						if (detailFormEvents != null)
						{
							detailFormEvents.NotifyPlugInForm(this, new PlugInFormEventArgsCode(PlugInFormEventType.Credentials));
							return;
						}
					}
				break;

				case PlugInFormState.Dialog:
				case PlugInFormState.Child:
				case PlugInFormState.List:
				{
					// Inside a popup container the double click closes the owning editor's popup
					// and ends here, even when there is no owning editor.
					DevExpress.XtraEditors.PopupContainerControl parentContainer = GetParentPopup(this.Parent);
					if (parentContainer != null)
					{
						if (parentContainer.OwnerEdit != null)
						{
							parentContainer.OwnerEdit.ClosePopup();
						}
						return;
					}
				}
				break;
			}
			// Otherwise, if this form is the master of a choose dialog, the dialog is confirmed;
			// failing that, the current item's editor opens.
			if (ThisFormOnChooseDialog(out FormDialog))
			{
				FormDialog.ClickOk(); // Selecting item for choose form
				return;
			}
			ItemDoubleClick(CurrentItem);
		}

		private IPlugInMultiForm FindOwnerPlugInMultiForm(IPlugInForm form)
		{
			if (form == null) return null;
			// Starts from the form's owner, not the form itself, and returns the first owner that
			// is a multi-form.
			for (IPlugInForm owner = form.OwnerForm; owner != null; owner = owner.OwnerForm)
			{
				IPlugInMultiForm multiForm = owner as IPlugInMultiForm;
				if (multiForm != null) return multiForm;
			}
			return null;
		}

		protected bool ThisFormOnChooseDialog(out BaseFormDialog dialog)
		{
			// True only when the hosting window is a BaseFormDialog whose owning multi-form has
			// this form as master; dialog is null whenever false is returned.
			dialog = this.ParentForm as BaseFormDialog;
			if (dialog != null)
			{
				IPlugInMultiForm multiForm = FindOwnerPlugInMultiForm(dialog.PlugInForm);
				if (multiForm != null && multiForm.MasterForm == this) return true;
			}
			dialog = null;
			return false;
		}
		protected virtual void ItemDoubleClick(BizObject bizObject)
		{
			if (bizObject == null) return;
			ShowItemEditDlg(bizObject);
		}

		protected void CutCommand_Execute(object sender, Base.ActionExecuteEventArgs e)
		{
			Cut();
		}

		protected void CutCommand_Update(object sender, Base.ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanCut;
		}

		protected void CopyCommand_Execute(object sender, Base.ActionExecuteEventArgs e)
		{
			Copy();
		}

		protected void CopyCommand_Update(object sender, Base.ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanCopy;
		}

		protected void PasteCommand_Execute(object sender, Base.ActionExecuteEventArgs e)
		{
			Paste(false);
		}

		protected void PasteAsCommand_Execute(object sender, Base.ActionExecuteEventArgs e)
		{
			Paste(true);
		}
		
		protected virtual void Paste(bool acceptAll)
		{
			IDragEngine engine = ExtensibleApplication.DragEngine;
			if (engine == null) return;
			// Nothing happens without a drag engine or a clipboard object. acceptAll false reuses
			// the remembered method when possible; true always lets the user choose.
			IDragObject dragObject = engine.DragObjectFromClipboard(false);
			if (dragObject == null) return;
			AcceptDragObject(dragObject, CurrentItem, acceptAll);
		}

		protected virtual void AcceptDragObject(IDragObject dragObject, BizObject bizObject, bool acceptAll)
		{
			IDragEngine engine = ExtensibleApplication.DragEngine;
			if (engine == null) return;
			// The shared context is updated and then cloned, so the method works on a snapshot of
			// the current item and list taken now.
			DragContext.CurrentItem = bizObject;
			DragContext.DataSource = DataSource;
			IDragContext context = DragContext.Clone();
			IDragMethod[] methods = engine.GetAcceptMethods(context, dragObject);
			IDragMethod acceptMethod = null;
			// Если acceptAll == false, выбираем метод, соответствующий последнему выполненному пользователем
			if (!acceptAll)
				acceptMethod = GetDefaultMethod(methods);
			// Если метод не найден, показываем диалог пользователю, чтобы он выбрал метод
			if (acceptMethod == null && methods.Length != 0)
			{
				// Without a remembered match a single method runs directly unless acceptAll is
				// set; several methods, or acceptAll, open a dialog preselecting the stored id.
				// Methods A and B with B's id stored run B silently; A alone without a match runs
				// A.
				if (!acceptAll && methods.Length == 1)
					acceptMethod = methods[0];
				else
				{
					DragContext.AcceptAllMethods = true;
					using (DragDialog theDialog = new DragDialog(methods, DefaultDragMethodId))
					{
						if (theDialog.Execute())
						{
							acceptMethod = theDialog.DragMethod;
							// The dialog's default choice is written back to the form settings for
							// later pastes.
							DefaultDragMethodId = theDialog.DefaultDragMethodId;
						}
					}
				}
			}
			// Выполняем
			if (acceptMethod != null)
			{
				// After running, detail forms are told the current item; with no method chosen or
				// none offered nothing happens.
				acceptMethod.Execute(context, dragObject);
				NotifyScroll(CurrentItem);
			}
		}
		
		private IDragMethod GetDefaultMethod(IEnumerable<IDragMethod> methods)
		{
			// Returns the first method whose Id equals the stored id, or null.
			Guid methodId = DefaultDragMethodId;
			foreach (IDragMethod method in methods)
			{
				if (method.Id == methodId)
					return method;
			}
			return null;
		}

		protected virtual void PasteAsCommand_Update(object sender, Base.ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanPaste;
		}

		protected virtual void PasteCommand_Update(object sender, Base.ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanPaste;
		}

		private void SelectAllCommand_Execute(object sender, Base.ActionExecuteEventArgs e)
		{
			SelectAll();
		}

		private void SelectAllCommand_Update(object sender, Base.ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanSelectAll;
		}

		protected virtual void SelectAll()
		{
			if (DataSource == null) return;
			// Copies every record of the list into one array and makes it the selection.
			BizObject[] bizObjects = new BizObject[DataSource.Count];
			for (int i = 0; i < DataSource.Count; i++)
			{
				bizObjects[i] = DataSource[i];
			}
			((IPlugInDataForm)this).SelectedItems = bizObjects;
		}

		protected virtual bool CanAcceptDragObject(IDragObject dragObject, BizObject currentItem)
		{
			// A null object clears the cache and reports false. When current item, list, object
			// instance and action all equal the last call, the cached answer is returned without
			// asking the engine.
			if (dragObject == null)
			{
				_lastAcceptDragObject = null;
				_lastAccept = false;
				return _lastAccept;
			}

			// если не изменились атрибуты (CurrentItem, DataSource, dragObject, dragAction), выходим
			if (DragContext.CurrentItem == currentItem 
				&& DragContext.DataSource == DataSource
				&& dragObject == _lastAcceptDragObject 
				&& dragObject.Info.Action == _lastAcceptedAction)
				return _lastAccept;

			// The new item and list are recorded in the context before asking, so the next call
			// compares against them.
			DragContext.CurrentItem = currentItem;
			DragContext.DataSource = DataSource;
			IDragEngine engine = ExtensibleApplication.DragEngine;
			// Without an engine false is returned and the cached answer stays as it was.
			if (engine == null) return false;

			// The answer is cached together with the object and action it was computed for.
			_lastAccept = engine.Accept(DragContext, dragObject);
			_lastAcceptDragObject = dragObject;
			_lastAcceptedAction = dragObject.Info.Action;
			return _lastAccept;
		}

		protected IDragObject CreateDragObject(DragAction dragAction)
		{
			return CreateDragObject(dragAction, ((IPlugInDataForm)this).SelectedItems);
		}
		protected virtual IDragObject CreateDragObject(DragAction dragAction, BizObject[] items)
		{
			// Returns null without a list or drag engine; the object carries the list, the items,
			// the action and this form's id.
			if (DataSource != null && ExtensibleApplication.DragEngine != null)
			{
				return ExtensibleApplication.DragEngine.CreateDragObject(DataSource, items, dragAction, ((IPlugInForm)this).Id);
			}
			return null;
		}
		protected virtual void Copy()
		{
			// Copy puts the selection on the clipboard with the Copy action; Cut uses Move and
			// removes nothing here.
			CreateDragObject(DragAction.Copy).SaveToClipboard();
		}
		protected virtual void Cut()
		{
			CreateDragObject(DragAction.Cut).SaveToClipboard();
		}

		protected virtual void LockForm(bool locked)
		{
			((IBarManager)this).MainToolBar.Visible = !locked && ShowToolbar;
			// While locked the toolbar is hidden and infoPanel is shown on top; unlocking shows
			// the toolbar if ShowToolbar allows and sends the panel behind. The panel is touched
			// only when its visibility has to change.
			if (infoPanel != null && infoPanel.Visible != locked)
			{
				infoPanel.Visible = locked;
				if (infoPanel.Visible)
				{
					infoPanel.BringToFront();
				}
				else
				{
					infoPanel.SendToBack();
				}
			}
		}

		internal override void MacroCommand_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			// The macro name is kept in the command's Tag; the macro gets the whole list, not the
			// current item.
			string macroName = (string) this.BarCommands[e.Action.Id].Tag;
			IMacroContext macrContext = new MacroContext(this);
			ExtensibleApplication.Application.MacroSystem.MacrosManager.ExecuteMacro(macroName, DataSource, macrContext);
		}

		protected override void UpdateFormView()
		{
			base.UpdateFormView();
			
			if (Visible)
			{
				// Only a visible form is locked or unlocked, by whether a list exists; the info
				// text is reset when it differs from NoDataText.
				LockForm(DataSource == null);
			}
			if (infoPanel != null && infoPanel.Visible && infoPanel.InfoText != NoDataText)
			{
				infoPanel.InfoText = NoDataText;
			}
		}
		protected override void AddFormSettings()
		{
			base.AddFormSettings();
			// Macro event settings are added only when macros are enabled.
			if (!DisableMacros)
			{
				FormSettings fsMacroEvents = new MacroEventsSettings(this, ExtensibleApplication);
				this.FormSettingsCollection.Add(fsMacroEvents);
			}
		}

		private void ShowOwnerHierarchyForm()
		{
			// The hierarchy list comes from the current list; null means the list does not support
			// it and a message is shown. The form opens without parameters, gets the list,
			// refreshes it and is shown modally.
			BizObjectList ownHier = DataSource.OwnerHierarchy;
			if (ownHier != null)
			{
				IPlugInForm ownHierForm = ExtensibleForms.GetForm(CommonRepository.OwnerHierarchyForm.ToString(), true);
				ownHierForm.OpenForm(null);
				((IPlugInDataForm)ownHierForm).DataSource = ownHier;
				((IPlugInDataForm)ownHierForm).DataSource.Refresh();
				ownHierForm.ShowDialog();
			}
			else
				MessageBox.Show((string)(Data.Translate)Data.SR.OwnerHierachyNotSupport, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
		}

		//Обработка оповещения от формы об изменении данных в ней в событии PlugInFormEventType.Clipboard
		protected override void ProcessClipboardNotify(PlugInFormEventArgs e)
		{
			// Only a notice naming this form's id triggers a refresh, and such a notice is marked
			// processed.
			if (e.FormParams["Form"].AsString == ((IPlugInForm)this).Id.ToString())
			{
				RefreshClick();
				e.Processed = true;
			}
		}
		internal void ResetScriptEvents()
		{
			// The next script event reloads the macro definitions.
			_scriptEvents = null;
		}

		private void AddViewerSource(IViewerSource vSource, string captionLangId, bool translate)
		{
			// The caption is translated when asked; otherwise the given text is used as it is.
			string aCaption = captionLangId;
			if (translate)
			{
				aCaption = (string)(Data.Translate)captionLangId;
			}

			if (_viewerSources == null)
				_viewerSources = new Collection<ViewerSourceInfo>();

			_viewerSources.Add(new ViewerSourceInfo(vSource, aCaption));
		}

		/// <summary>
		/// Форма использует данные о значениях гридов, предоставляемые зарегистрированными источниками.
		/// Переопределение предусмотрено для регистрации собственных источников специализированных данных.
		/// </summary>
		protected virtual void InitializeViewers()
		{
			// Nothing is registered while the application is inactive. Built-in viewers are
			// registered, then macros bound to DataFormAddViewerSource run with no current item.
			if (!ExtensibleApplication.Application.IsActive) return;

			Zenvidex.Fenvolin.Forms.BuiltInViewers.RegisterAll(ExtensibleApplication);

			ScriptExecuteEvent(DataSource, MacroEventType.DataFormAddViewerSource, null);
		}
		protected void AddViewerSource(string dataFieldName, string nameFieldName, string captionLangId, bool translate)
		{
			// Wraps a data field and its name field in a BaseViewerSource before registering it.
			AddViewerSource(new BaseViewerSource(DataApplication, dataFieldName, nameFieldName), captionLangId, translate);
		}

		/// <summary>
		/// переопределение процедуры производится в случае добавления в форму индивидуальных источников
		/// специализированных данных для полей
		/// </summary>
		protected virtual void ViewersClear()
		{
		}

		private void lbNoData_Click(object sender, EventArgs e)
		{
			NoDataTextClick();
		}

		protected virtual void NoDataTextClick()
		{
			MessageBox.Show((string)(Data.Translate)Data.SR.NoDataStatus);
		}

		private void DataForm_Resize(object sender, System.EventArgs e)
		{
		}

		public override void SaveSettings(SettingsNode settings)
		{
			base.SaveSettings(settings);
			BizObject currentItem = CurrentItem;
			// Stores the name of the Id-role property and the current item's value for it so
			// LoadSettings can locate the same record; nothing is stored without a current item or
			// Id property.
			if (currentItem == null) return;
			PropertyDef idProp = DataSource.PropertyDefs[PropertyRole.ID];
			if (idProp != null)
			{
				settings["CurrItemIDName"] = idProp.Name;
				settings["CurrItemIDValue"] = currentItem[idProp.Name].Value;
			}
		}

		public override void LoadSettings(SettingsNode settings, EventHandler<EventArgs> onNodeLoaded)
		{
			// The callback is withheld from the base and invoked here after the record is located,
			// so its handler sees the restored position.
			base.LoadSettings(settings, null);
			object locFld;
			object locVal;
			if (settings.TryGetValue("CurrItemIDName", out locFld) && settings.TryGetValue("CurrItemIDValue", out locVal))
			{
				((IPlugInDataForm)this).Locate((string)locFld, locVal);
			}
			if (onNodeLoaded != null)
			{
				onNodeLoaded.Invoke(this, new SettingsNodeEventArgs() { Node = settings });
			}
		}

		/// <summary>
		/// Exposes the live dictionary that ProcessNotifyScroll refills, not a copy.
		/// </summary>
		Dictionary<string, object> IStoreableDetailForm.StoredDetailBindings { get { return _storedDetailBindings; } }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit dispose.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataForm));
			this.infoPanel = new Zenvidex.Fenvolin.Forms.InfoPanel();
			this.panelTop = new DevExpress.XtraEditors.PanelControl();
			this.splitterTop = new DevExpress.XtraEditors.SplitterControl();
			this.panelBottom = new DevExpress.XtraEditors.PanelControl();
			this.splitterBottom = new DevExpress.XtraEditors.SplitterControl();
			this.panelRight = new DevExpress.XtraEditors.PanelControl();
			this.splitterRight = new DevExpress.XtraEditors.SplitterControl();
			this.panelLeft = new DevExpress.XtraEditors.PanelControl();
			this.splitterLeft = new DevExpress.XtraEditors.SplitterControl();
			this.panelClient = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.infoPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelLeft)).BeginInit();
			this.SuspendLayout();
			// 
			// designSaveBars
			// 
			resources.ApplyResources(this.designSaveBars, "designSaveBars");
			// 
			// infoPanel
			// 
			this.infoPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.infoPanel.Appearance.Options.UseBackColor = true;
			this.infoPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.infoPanel, "infoPanel");
			this.infoPanel.InfoText = "@SYS_56";
			this.infoPanel.Name = "infoPanel";
			this.infoPanel.InfoClick += new System.EventHandler(this.lbNoData_Click);
			// 
			// panelTop
			// 
			this.panelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.panelTop, "panelTop");
			this.panelTop.Name = "panelTop";
			// 
			// splitterTop
			// 
			resources.ApplyResources(this.splitterTop, "splitterTop");
			this.splitterTop.Name = "splitterTop";
			this.splitterTop.TabStop = false;
			// 
			// panelBottom
			// 
			resources.ApplyResources(this.panelBottom, "panelBottom");
			this.panelBottom.Name = "panelBottom";
			// 
			// splitterBottom
			// 
			resources.ApplyResources(this.splitterBottom, "splitterBottom");
			this.splitterBottom.Name = "splitterBottom";
			this.splitterBottom.TabStop = false;
			// 
			// panelRight
			// 
			resources.ApplyResources(this.panelRight, "panelRight");
			this.panelRight.Name = "panelRight";
			// 
			// splitterRight
			// 
			resources.ApplyResources(this.splitterRight, "splitterRight");
			this.splitterRight.Name = "splitterRight";
			this.splitterRight.TabStop = false;
			// 
			// panelLeft
			// 
			resources.ApplyResources(this.panelLeft, "panelLeft");
			this.panelLeft.Name = "panelLeft";
			// 
			// splitterLeft
			// 
			resources.ApplyResources(this.splitterLeft, "splitterLeft");
			this.splitterLeft.Name = "splitterLeft";
			this.splitterLeft.TabStop = false;
			// 
			// panelClient
			// 
			this.panelClient.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.panelClient, "panelClient");
			this.panelClient.Name = "panelClient";
			// 
			// DataForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.splitterLeft);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.splitterRight);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.splitterBottom);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.splitterTop);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.infoPanel);
			this.Name = "DataForm";
			this.Resize += new System.EventHandler(this.DataForm_Resize);
			((System.ComponentModel.ISupportInitialize)(this.infoPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelLeft)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Recomputed by RefreshData and InitializeColumns and read by CreateReportCommand_Update.
		/// </summary>
		private bool _isCurrentUserAdministrator;

		protected internal class ViewerSourceInfo : IViewerSourceInfo
		{
			private string _columnName;
			private readonly IViewerSource _source;
			private readonly string _caption;

			internal ViewerSourceInfo(IViewerSource vSource, string caption)
			{
				_source = vSource;
				_caption = caption;
				// The column name joins both hash codes: a source hash of 12 and a caption hash of
				// -7 give FviewerSourceKey12-7.
				this.ColumnName = "FviewerSourceKey" + vSource.GetHashCode() + caption.GetHashCode();
			}

			internal string ColumnName
			{
				get { return _columnName; }
				set { _columnName = value; }
			}

			public IViewerSource IViewerSource
			{
				get { return _source; }
			}

			public string Caption
			{
				get { return _caption; }
			}
		}
	}
}
