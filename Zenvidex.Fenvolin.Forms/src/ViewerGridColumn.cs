/*
 * Adds an unbound, read-only grid column whose cells pair a row's file name with that row's
 * record, for ViewerRepositoryItem to preview. The column registers itself with the GridView when
 * constructed. It fills cells in the view's CustomUnboundColumnData event by asking its viewer
 * source for each row's file name. FreeHandlers detaches the event handlers, and replacing the
 * source first clears the editor's viewers and the old source's cache.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Zenvidex.Fenvolin.Forms.GridColumns;

namespace Zenvidex.Fenvolin.Forms
{
	internal class ColumnViewerRawValue
	{
		string _filename;
		Data.BizObject _currentItem;
        internal ColumnViewerRawValue(string filename, Data.BizObject currentItem)
		{
			_filename = filename;
			_currentItem = currentItem;
		}

        /// <summary>
        /// Takes the record at index in list, so the index must be valid for that list.
        /// </summary>
        internal ColumnViewerRawValue(string filename, int index, Data.BizObjectList list)
        {
            _filename = filename;
            _currentItem = list[index];
        }

		internal string FileName
		{
			get
			{
				return _filename;
			}
		}

		internal Data.BizObject CurrentItem
		{
			get
			{
				return _currentItem;
			}
		}
	}

	// 视图列
	internal class ViewerGridColumn : InternalGridColumn, IViewerColumn
    {
		private Zenvidex.Fenvolin.Base.IViewerSource _source;

		private ViewerGridColumn(Zenvidex.Fenvolin.Base.IExtensibleApplication app, GridView gridView)
        {
			ViewerRepositoryItem.RegisterEditor();

			// Finds the first unused field name; for example, it picks viewerFieldName2 when the
			// view already has viewerFieldName0 and viewerFieldName1.
			int index = 0;
			FieldName = "viewerFieldName" + index.ToString();
			while (gridView.Columns[FieldName] != null)
			{
				index++;
				FieldName = "viewerFieldName" + index.ToString();
			}

			gridView.Columns.Add(this);
            ColumnEdit = new ViewerRepositoryItem(app, this);
			
			gridView.DataSourceChanged += new EventHandler(gridView_DataSourceChanged);

			OptionsColumn.AllowEdit = false;
			OptionsColumn.AllowFocus = false;
			OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			UnboundType = DevExpress.Data.UnboundColumnType.String;
			Visible = true;

			gridView.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridView_CustomUnboundColumnData);
		}

		internal ViewerGridColumn(Zenvidex.Fenvolin.Base.IExtensibleApplication app, GridView gridView, Zenvidex.Fenvolin.Base.IViewerSource viewerSource)
			:this(app, gridView)
        {
			_source = viewerSource;		
		}

		/// <summary>
		/// Reaches the grid through View, so call this while the column still belongs to it; until
		/// then the view's events keep referencing this column.
		/// </summary>
		public void FreeHandlers()
		{
			View.CustomUnboundColumnData -= new CustomColumnDataEventHandler(gridView_CustomUnboundColumnData);
			View.DataSourceChanged -= new EventHandler(gridView_DataSourceChanged);
			((ViewerRepositoryItem)ColumnEdit).FreeHandlers();
		}

		private void gridView_DataSourceChanged(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// Fills only this column's cells. The view's data source must be a BizObjectList indexed
        /// by ListSourceRowIndex. Any exception from the cast or from GetFileName leaves the cell
        /// null, as does having no source.
        /// </summary>
        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
            if (e.Column == this)
			{
				if (ViewerSource != null)
				{
                    try
                    {
                        ColumnViewerRawValue raw = new ColumnViewerRawValue(this.ViewerSource.GetFileName(e.ListSourceRowIndex, (Zenvidex.Fenvolin.Data.BizObjectList)e.Column.View.DataSource, -1L), e.ListSourceRowIndex, (Zenvidex.Fenvolin.Data.BizObjectList)e.Column.View.DataSource);
                        e.Value = raw;
                    }
                    catch
                    {
                        e.Value = null;
                    }
				}
				else
					e.Value = null;
			}
		}

        public void Reset()
        {
            (ColumnEdit as ViewerRepositoryItem).ClearViewers();
            if (_source != null)
                _source.ClearCache();
        }


		/// <summary>
		/// The setter clears cached viewers and the current source's cache before replacing the
		/// source.
		/// </summary>
		public Zenvidex.Fenvolin.Base.IViewerSource ViewerSource
		{
			get
			{
				return _source;
			}
			set
			{
				Reset();
				_source = value;
			}
		}
	}
}
