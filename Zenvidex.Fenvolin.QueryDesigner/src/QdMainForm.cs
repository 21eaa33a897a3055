/*
 * Shows the parts of a working copy of a query as a tree and routes inserts, copies, deletes and
 * drags through helper objects. OpenForm clones the incoming query, and structural changes
 * republish the copy to this form's and the owner's parameters. Each change then rebuilds the tree
 * through the updater. A toolbar button previews the copy's results in a modal form.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner {
	[DataControlStyle(DataControlStyle.TreeView, AllowedDataControlStyle.TreeView)]
	[Caption("Fenvolin_QueryDesigner_QdMainPlugInForm_QueryDesigner")]
	public class QdMainForm : DataViewForm {
		#region Private Fields


		private SqlQuery _oldQuery;
		/// <summary>
		/// Working copy that all edits, previews and tree rebuilds use; it stays null when no query
		/// was passed in.
		/// </summary>
		private SqlQuery _newQuery;

		private readonly ObjectRemover _objectRemover;
		private readonly ObjectCopy _objectCopy;
		private readonly ObjectInsert _objectInsert;

		/// <summary>
		/// Created once by GetDataSource and reused as the form's data source and the updater's
		/// target.
		/// </summary>
		private QdTreeList _treeList;
		private QdTreeListUpdater _updater;

		#endregion

		#region Public Constructor

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QdMainForm() {}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QdMainForm(IExtensibleApplication app) : base(app) {
			EditFormType = typeof (QdEditForm);

			_objectRemover = new ObjectRemover();
			_objectCopy = new ObjectCopy(this);
			_objectInsert = new ObjectInsert();
		}

		#endregion

		#region Protected Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void InitializeColumns(BizObjectList bizObjectList) {
			base.InitializeColumns(bizObjectList);

			DataControl.Columns.Add(bizObjectList.PropertyDefs[PropertyRole.Caption]);

			// Multi-select lets several parts be deleted or dragged together; CanDelete checks
			// each one.
			DataControl.Options.AllowMultiSelect = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void InitializeToolBar() {
			base.InitializeToolBar();

			IBarCategory bc = BarCategories[CategoryConst.CustomizeToolBar];
			IButtonBarCommand viewQueryResultsBtn = BarCommands.AddButtonCommand("Fenvolin.QueryDesigner.ViewQueryResultsBtn", bc, (string)(Translate)"Fenvolin.QueryDesigner.ViewQueryResults", false); //预览查询结果
			viewQueryResultsBtn.ToolTip = viewQueryResultsBtn.Caption;
			viewQueryResultsBtn.IconGlyph = (System.Drawing.Image)CommonResources.Resources["Fenvolin.QueryDesigner.ViewQueryResults.gif"];
			viewQueryResultsBtn.ActionExecute += viewQueryResultsBtn_ActionExecute;

			viewQueryResultsBtn.ButtonStyle = ButtonCommandStyle.Default;
			MainToolBar.AddCommand(viewQueryResultsBtn.ItemId, Guid.Empty, true);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void viewQueryResultsBtn_ActionExecute(object sender, ActionExecuteEventArgs e) {
			PlugInFormParams pfps = new PlugInFormParams();
			Query q = DataApplication.General.Queries(-1, CatalogOptions.None).AddNew();
			try {
				q.SqlQuery = _newQuery;

				pfps["@Query"].Value = q;
				IPlugInForm plugInForm = ExtensibleForms.GetNewFormEx(typeof(QueryDataForm).FullName, pfps);
				plugInForm.OpenForm(pfps);

				plugInForm.ShowDialog();
			}
			finally {
				q.Cancel();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void OpenForm(IPlugInFormParams formParams) {
			// A missing query leaves the working copy null; otherwise edits go to the clone, not
			// to the passed-in query.
			_oldQuery = (SqlQuery) formParams["QdResultForm_Query_ParamsKey"].Value;
			if(_oldQuery != null) {
				_newQuery = _oldQuery.Clone();
			}

			base.OpenForm(formParams);

			// The working copy is published right after loading, so the owner sees it even if
			// nothing changes.
			ResetFormSettings();

			SaveQuery();
			AllowDrop = false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override BizObjectList GetDataSource() {
			// Built, subscribed and opened only on the first call, so later calls return the same
			// list without adding duplicate handlers.
			if(_treeList == null) {
				_treeList = new QdTreeList(DataApplication);
				_treeList.EventHandler += _treeList_EventHandler;
				_treeList.Open();
			}
			return _treeList;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void _treeList_EventHandler(object sender, BizObjectListEventArgs e) {
			// A deleted tree item removes its part from the query.
			if(e.EventType == BizObjectListEventType.Deleted) {
				QdTreeItem tn = (QdTreeItem) e.CurrentItem;
				_objectRemover.RemoveObject(tn.Object);
			}
			if(e.EventType == BizObjectListEventType.Saved) {
				QdTreeItem ti = (QdTreeItem) e.CurrentItem;
				// An item inserted without a part is handled as a copy: its source item's ID and
				// its parent's ID go to the copier.
				if(ti.Object == null) {
					long sourceId = ti.SourceID.AsLongInt;
					long id = ti.ParentId.AsLongInt;

					_objectCopy.CopyObject(sourceId, id);
				}
			}
			if(e.EventType == BizObjectListEventType.SendChange) {
				UpdateList();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SaveQuery() {
			// Both parameter sets get the same working copy under the same key.
			FormParams["SqlQueryParamsKey"].Value = _newQuery;
			PlugInForm.OwnerForm.FormParams["SqlQueryParamsKey"].Value = _newQuery;
		}

		protected override bool CanDelete
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// Deletion needs every selected part to be removable, so one refusal blocks all;
				// an empty selection allows it.
				BizObject[] cis = ((IPlugInDataForm)this).SelectedItems;
				if(cis == null) {
					return false;
				}
				bool canRemove = true;
				foreach(QdTreeItem ti in cis) {
					canRemove &= _objectRemover.CanRemoveObject(ti.Object);
				}
				return canRemove;
			}
		}

		protected override bool CanInsert
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// Insertion depends on the part under the current item; with no current item
				// nothing can be inserted.
				QdTreeItem qi = (QdTreeItem) CurrentItem;
				if(qi == null) {
					return false;
				}
				return _objectInsert.CanInsert(qi.Object);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void c_ActionUpdate(object sender, ActionUpdateEventArgs e) {
			e.Action.Enabled = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private  static Guid CreateGuid(InsertInfo info) {
			// Uses the hash code as the first field and sets every other field to 1. A hash of 42
			// gives 0000002a-0001-0001-0101-010101010101.
			return new Guid(info.GetHashCode(), 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void CreateNewCommand_Execute(object sender, ActionExecuteEventArgs e) {
			if(DataSource != null) {
				QdTreeItem qi = (QdTreeItem) CurrentItem;
				// The command's tag carries the insert description; the tree is rebuilt only when
				// the insert reports success.
				InsertInfo info = (InsertInfo) e.Action.Tag;

				if(ObjectInsert.Insert(this, ExtensibleApplication, qi.Object, info)) {
					UpdateList();
				}
			}
			
		}

		/// <summary>
		/// Inserters whose commands are offered for the current part.
		/// </summary>
		private InsertInfo[] _insertCommands = new InsertInfo[0];

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void AfterNotifyScroll(PlugInFormEventArgs args) {
			base.AfterNotifyScroll(args);
			UpdateInsertCommands();
		}

		/// <summary>
		/// Offers one command per inserter of the current part, each carrying its InsertInfo in
		/// its Tag for CreateNewCommand_Execute; the previous part's commands are removed first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateInsertCommands() {
			foreach(InsertInfo info in _insertCommands) {
				BarCommands.RemoveCommand(CreateGuid(info));
			}
			QdTreeItem qi = (QdTreeItem) CurrentItem;
			_insertCommands = _objectInsert.GetInserters(qi?.Object);
			foreach(InsertInfo info in _insertCommands) {
				IButtonBarCommand c = BarCommands.AddButtonCommand(CreateGuid(info), BarCategories[CategoryConst.Data], info.Name, false);
				c.Tag = info;
				c.ActionExecute += CreateNewCommand_Execute;
				c.ActionUpdate += c_ActionUpdate;
				BarPopupMenu.AddCommand(c.ItemId, Guid.Empty, false);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateList() {
			// Created on first use and bound to the tree list built by GetDataSource.
			if(_updater == null) {
				_updater = new QdTreeListUpdater(_treeList);
			}
			
			ExtensibleApplication.SetWaitCursor(true);
			// The wait cursor and suspended redraw are restored in finally, even when the rebuild
			// throws.
			DataControl.BeginUpdate();
			
			try {
				System.Windows.Forms.Application.DoEvents();
				_updater.Update(_newQuery);
			}
			finally {
				ExtensibleApplication.SetWaitCursor(false);
				DataControl.EndUpdate();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DeletedInternal() {
			base.DeletedInternal();

			// After the base delete, the changed query is republished before the tree is rebuilt
			// from it.
			SaveQuery();

			UpdateList();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void AcceptDragObject(IDragObject dragObject, BizObject bizObject, bool acceptAll) {
			base.AcceptDragObject(dragObject, bizObject, acceptAll);

			// After the base handles the drop, the tree is rebuilt from the working copy.
			UpdateList();
		}

		protected override bool CanCut => false;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override bool CanAcceptDragObject(IDragObject dragObject, BizObject currentItem) {
			if(base.CanAcceptDragObject(dragObject, currentItem)) {
				// For a drag from this same list, each dragged item that has an ID must be
				// copyable onto the current item. Items without an ID are ignored, and drags from
				// other sources pass when the base allows them.
				if(dragObject.Info.DataSourceHashCode == DataSource.GetHashCode()) {
					bool canCopy = true;
					foreach(BizObject item in dragObject.DataSource) {
						Property p = item[PropertyRole.ID];
						if(p != null) {
							long sourceId = p.AsLongInt;
							long id = currentItem[PropertyRole.ID].AsLongInt;
							canCopy &= _objectCopy.CanCopy(sourceId, id);
						}
					}
					return canCopy;
				}
				return true;
			}
			return false;
		}
		#endregion
	}
	/// <summary>
	/// Plug-in wrapper whose attribute names QdMainForm as its master form; PlugIn.Connect
	/// registers this type.
	/// </summary>
	[MasterForm(typeof(QdMainForm))]
	[Caption("Fenvolin_QueryDesigner_QdMainPlugInForm_QueryDesigner")]
	public class QdMainPlugInForm : PlugInForm {
		public QdMainPlugInForm(IExtensibleApplication app) : base(app) {}
	}
}
