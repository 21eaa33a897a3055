/*
 * Adds an unbound, read-only column to a banded grid view whose cells carry the raw value a viewer
 * editor needs for each row. The column takes the first free field name and uses a
 * ViewerRepositoryItem as its editor. It answers the view's unbound-data requests from its
 * IViewerSource. When the view's data source or the column's source changes, the editor's viewers
 * and the source cache are cleared. FreeHandlers must be called before the column is dropped, to
 * detach it from the view's events.
 */
namespace Zenvidex.Fenvolin.Forms
{
	#region Using Directives

	using System;
	using Zenvidex.Fenvolin.Base;
	using Zenvidex.Fenvolin.Forms.GridColumns;
	using DevExpress.Utils;
	using DevExpress.XtraGrid.Views.BandedGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;

	#endregion // Using Directives

	internal class ViewerBandedGridColumn
		: InternalBandedGridColumn, IViewerColumn
	{
		#region Fields

		IViewerSource _source;

		#endregion // Fields

		#region Constructors

		private ViewerBandedGridColumn(IExtensibleApplication app, BandedGridView gridView)
			:
				base()
		{
			ViewerRepositoryItem.RegisterEditor();
			// Probes Viewer0, Viewer1 and so on; if Viewer0 and Viewer1 already exist, the column
			// becomes Viewer2.
			int i = 0;
			this.FieldName = "Viewer" + i.ToString();
			while (gridView.Columns[this.FieldName] != null)
			{
				i++;
				this.FieldName = "Viewer" + i.ToString();
			}
			gridView.Columns.Add(this);
			this.ColumnEdit = new ViewerRepositoryItem(app, this);
			gridView.DataSourceChanged += new EventHandler(gridView_DataSourceChanged);
			this.OptionsColumn.AllowEdit = false;
			this.OptionsColumn.AllowFocus = false;
			this.OptionsColumn.AllowSort = DefaultBoolean.True;
			this.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.Visible = true;
            gridView.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridView_CustomUnboundColumnData);

        }

		void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			// The view raises this event for every unbound column, so only requests for this
			// column are answered; with no source the cell is null.
			if (e.Column == this)
			{
				if (this.ViewerSource != null)
				{
					ColumnViewerRawValue value = new ColumnViewerRawValue(ViewerSource.GetFileName(e.ListSourceRowIndex, e.Column.View.DataSource as Zenvidex.Fenvolin.Data.BizObjectList, -1), e.ListSourceRowIndex, e.Column.View.DataSource as Zenvidex.Fenvolin.Data.BizObjectList);
					e.Value = value;
				}
				else
					e.Value = null;
			}
		}

		public void FreeHandlers()
        {
            // View is the view the constructor added the column to, and a new delegate for the
            // same method matches the one subscribed there, so both handlers are removed.
            View.CustomUnboundColumnData -= new CustomColumnDataEventHandler(gridView_CustomUnboundColumnData);
            View.DataSourceChanged -= new EventHandler(gridView_DataSourceChanged);
            ((ViewerRepositoryItem)ColumnEdit).FreeHandlers();
		}

		internal ViewerBandedGridColumn(IExtensibleApplication app, BandedGridView gridView, IViewerSource viewerSource)
			:
				this(app, gridView)
		{
			_source = viewerSource;
		}

		#endregion // Constructors

		#region Events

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

		public IViewerSource ViewerSource { 
			get 
			{ 
				return _source; 
			} 
			set 
			{
				// Resetting before the swap clears the outgoing source's cache, not the new one's.
				this.Reset();
				_source = value ; 
			} 
		}

		#endregion // Properties
	}
}
