/*
 * Tree-list counterpart of the banded-grid viewer column: it adds an unbound, read-only,
 * unsortable column that uses a ViewerRepositoryItem editor. The constructor subscribes to no
 * tree-list events, so FreeHandlers detaches only the editor's handler. Cached viewers are
 * cleared only through Reset or a ViewerSource change.
 */
namespace Zenvidex.Fenvolin.Forms
{
	#region Using Directives

	using System;
	using Zenvidex.Fenvolin.Base;
	using Zenvidex.Fenvolin.Forms.GridColumns;
	using DevExpress.Utils;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraGrid.Views.Base;

	#endregion // Using Directives

	internal class ViewerTreeListColumn
		: TreeListColumn, IViewerColumn
	{
		#region Fields

		IViewerSource _source;

		#endregion // Fields

		#region Constructors

		private ViewerTreeListColumn(IExtensibleApplication app, TreeList treeList)
			:
				base()
		{
			ViewerRepositoryItem.RegisterEditor();

			int i = 0;

			// A new column has no field name yet, so a free Viewer<n> name is chosen before
			// AddRange; the public constructor then replaces it with the caller's field name.
			if (String.IsNullOrEmpty(this.FieldName))
			{
				this.FieldName = "Viewer" + i.ToString();
				while (treeList.Columns[this.FieldName] != null)
				{
					i++;
					this.FieldName = "Viewer" + i.ToString();
				}
			}
			// Name is kept equal to FieldName here and again after the public constructor
			// overwrites the field name.
			this.Name = this.FieldName;

			treeList.Columns.AddRange(new TreeListColumn[] {this});
			this.ColumnEdit = new ViewerRepositoryItem(app, this);
			this.OptionsColumn.AllowEdit = false;
			this.OptionsColumn.AllowFocus = false;
			this.OptionsColumn.AllowSort = false;
			this.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Object;
			this.Visible = true;
		}

		internal ViewerTreeListColumn(IExtensibleApplication app, TreeList treeList, IViewerSource viewerSource, string fieldName)
			:
				this(app, treeList)
		{
			_source = viewerSource;

			this.FieldName = fieldName;
			this.Name = this.FieldName;
		}

		#endregion // Constructors

		#region Events
		public void FreeHandlers()
		{
			((ViewerRepositoryItem)ColumnEdit).FreeHandlers();
		}

		private void gridView_DataSourceChanged(object sender, EventArgs e)
		{
			this.Reset();
		}

		#endregion // Events

		#region Methods

		public void Reset()
		{
			((ViewerRepositoryItem)ColumnEdit).ClearViewers();
			if (_source != null)
				_source.ClearCache();
		}

		#endregion // Methods

		#region Properties

		public IViewerSource ViewerSource
		{
			get
			{
				return _source;
			}
			set
			{
				// Resetting before the swap clears the outgoing source's cache and the editor's
				// viewers.
				this.Reset();
				_source = value;
			}
		}

		#endregion // Properties
	}
}
