/*
 * Holds the tree-list columns of a CustomTreeListControl. It creates a DataTreeListColumn for each
 * property definition and adds viewer columns on request.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Zenvidex.Fenvolin.Forms
{
    class DataTreeListColumns : BaseDataColumns
    {
        internal DataTreeListColumns(BaseDataControl owner)
            :base(owner)
        {
        }

        /// <summary>
        /// The base collection calls this factory to build each column, so every property column it
        /// holds is a DataTreeListColumn.
        /// </summary>
        protected override BaseDataColumn GetNewDataColumn(PropertyDef propDef)
        {
            return new DataTreeListColumn(this, propDef);
        }

        protected TreeList TreeListCtrl
        {
            get { return ((CustomTreeListControl)Owner).TreeListCtrl; }
        }

        /// <summary>
        /// Returns the existing column when one is already registered under fieldName. The explicit
        /// cast throws if that column is not a ViewerDataTreeListColumn.
        /// </summary>
        internal ViewerDataTreeListColumn AddViewerColumn(IExtensibleApplication app, String name, IViewerSource source, 
            string fieldName)
        {
            ViewerDataTreeListColumn sameColumn = (ViewerDataTreeListColumn)this[fieldName];
            if (sameColumn != null)
                return sameColumn;
            ViewerDataTreeListColumn viewerColumn = new ViewerDataTreeListColumn(this, app, name, source, fieldName);
            try
            {
                Add(viewerColumn);
                return viewerColumn;
            }
            catch 
            {
                // A failed Add is undone by removing by name, not by fieldName, and then the
                // original exception is rethrown.
                Remove(name);
                throw;
            }
        }
    }
}
