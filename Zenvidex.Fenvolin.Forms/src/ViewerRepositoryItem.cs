/*
 * Supplies a grid or tree list cell editor whose cells show files in ViewerForm windows, keeping
 * one opened viewer per file name. The item is tied to a column, subscribes to its host control's
 * Invalidated event and widens repaints while any viewer exists. GetViewerForm opens forms on
 * demand, FindIntersection hides forms that overlap, and ClearViewers closes and disposes them.
 * Assign lets copies of the item share the same cache, application and column.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.Utils.About;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Properties;

using DevExpress.XtraTreeList.Columns;

namespace Zenvidex.Fenvolin.Forms
{
    public class ViewerRepositoryItem : RepositoryItem
    {
        private IExtensibleApplication _app;
        private object _column;
        /// <summary>
        /// Opened viewers keyed by file name. Items copied through Assign share this cache by
        /// reference.
        /// </summary>
        private Dictionary<string, ViewerForm> _viewers;
        private ViewerViewInfo _info;

        internal IExtensibleApplication ExtensibleApplication
        {
            get { return _app; }
            set { _app = value; }
        }

        internal object Column
        {
            get { return _column; }
        }

        internal Control ControlParent
        {
            get
            {
                // Returns the grid control or tree list hosting the column, or null when no column
                // of these kinds was given.
                if (_column is GridColumn)
                    return ((GridColumn)_column).View.GridControl;
                else if (_column is BandedGridColumn)
                    return ((BandedGridColumn)_column).View.GridControl;
                else if (_column is TreeListColumn)
                    return ((TreeListColumn)_column).TreeList;
                return null;
            }
        }

        internal ViewerForm GetViewerForm(string filename, BizObject currentItem)
        {
            // A null or empty name gives null. A cached name gives its existing form. Otherwise
            // the file is opened in a new form for currentItem and cached, so two records naming
            // the same file get the same form.
            if (string.IsNullOrEmpty(filename)) return null;
            if (_viewers.ContainsKey(filename)) return _viewers[filename];
            ViewerForm vf = new ViewerForm();
            vf.OpenFile(_app as IExtensibleViewers, filename,currentItem,-1);
            _viewers.Add(filename, vf);
            return vf;
        }

        public ViewerRepositoryItem()
            : base()
        {
            _app = null;
            _viewers = new Dictionary<string, ViewerForm>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the cache exists before the host control's
        /// Invalidated event is hooked.
        /// </summary>
        public ViewerRepositoryItem(IExtensibleApplication app, object column)
            : this()
        {
            _app = app;
            _column = column;
            if (_column is GridColumn)
                ((GridColumn)_column).View.GridControl.Invalidated += new InvalidateEventHandler(Control_Invalidated);
            else if (_column is BandedGridColumn)
                ((BandedGridColumn)_column).View.GridControl.Invalidated += new InvalidateEventHandler(Control_Invalidated);
            else if (_column is TreeListColumn)
                ((TreeListColumn)_column).TreeList.Invalidated += new InvalidateEventHandler(Control_Invalidated);
        }

        private void Control_Invalidated(object sender, InvalidateEventArgs e)
        {
            // While any viewer is cached, every partial invalidation is widened to a fixed 4096 by
            // 4096 area from the origin. That wider call raises Invalidated again with exactly
            // this rectangle, which the inequality skips, so the handler does not loop.
            if (_viewers.Count > 0 &&
                e.InvalidRect != new Rectangle(0, 0, 4096, 4096))
                ((Control)sender).Invalidate(new Rectangle(0, 0, 4096, 4096));
        }

        /// <summary>
        /// The viewer columns call this from their own FreeHandlers, while the column still
        /// belongs to its control.
        /// </summary>
        internal void FreeHandlers()
        {
            Control parent = ControlParent;
            if (parent != null)
                parent.Invalidated -= new InvalidateEventHandler(Control_Invalidated);
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is ViewerRepositoryItem)
            {
                _app = ((ViewerRepositoryItem)item)._app;
                // Takes the dictionary reference itself, so both items read and fill one cache,
                // and ClearViewers on either item empties it for both.
                _viewers = ((ViewerRepositoryItem)item)._viewers;
                _column = ((ViewerRepositoryItem)item)._column;
            }
        }

        public static void RegisterEditor()
        {
            EditorClassInfo editorInfo = new EditorClassInfo(typeof(ViewerRepositoryItem).Name, typeof(ViewerEdit), typeof(ViewerRepositoryItem),
                typeof(ViewerViewInfo), new ViewerPainter(), false);
            // The name check makes repeated calls register the editor only once.
            if (!EditorRegistrationInfo.Default.Editors.Contains(typeof(ViewerRepositoryItem).Name))
                EditorRegistrationInfo.Default.Editors.Add(editorInfo);
        }

        public override string EditorTypeName
        {
            get
            {
                return typeof(ViewerRepositoryItem).Name;
            }
        }



        public override BaseEdit CreateEditor()
        {
            return new ViewerEdit(this);
        }

        public override BaseEditViewInfo CreateViewInfo()
        {
            // Keeps the most recently created view info in _info.
            _info = new ViewerViewInfo(this);
            return _info;
        }

        internal void SetOwnerEdit(ViewerEdit editorTypeName)
        {
            base.SetOwnerEdit(editorTypeName);
        }

        internal void FindIntersection(ViewerForm wf, Rectangle rectangle)
        {
            foreach (ViewerForm vs in _viewers.Values)
            {
                if (vs != wf)
                {
                    // Hides and detaches every other cached viewer that overlaps rectangle. The
                    // equality test also catches zero-size bounds: bounds (10,10,0,0) against the
                    // same rectangle fail IntersectsWith but compare equal.
                    if (vs.Bounds.IntersectsWith(rectangle) || vs.Bounds == rectangle)
                    {
                        vs.Parent = null;
                        vs.Visible = false;
                    }
                }
            }
        }

        internal void ClearViewers()
        {
            // The cache is copied and cleared before any viewer is closed, so it ends empty even
            // if closing fails. Exceptions are caught per viewer, so the remaining viewers are
            // still closed, hidden and disposed.
            ViewerForm[] fms = new ViewerForm[_viewers.Values.Count];
            _viewers.Values.CopyTo(fms, 0);
            _viewers.Clear();
            foreach (ViewerForm wf in fms)
            {
                try
                {
                    if (wf.Opened)
                        wf.CloseFile();
                    wf.Parent = null;
                    wf.Visible = false;
                    wf.Dispose();
                }
                catch { }
            }
        }
    }
}
