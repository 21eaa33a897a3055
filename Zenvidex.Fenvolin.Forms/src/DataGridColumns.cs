/*
 * Supplies the column collection for a grid-based data control. It creates a DataGridColumn for
 * each property definition and adds viewer columns by name. It reaches the grid and its view
 * through the owner, cast to CustomGridViewControl.
 */
namespace Zenvidex.Fenvolin.Forms
{
    internal class DataGridColumns : BaseDataColumns
    {
        internal DataGridColumns(BaseDataControl owner)
            : base(owner)
        {
        }

        protected DevExpress.XtraGrid.GridControl GridCtrl
        {
            // The cast throws if Owner is not a CustomGridViewControl, so this collection only
            // works under such a control.
            get { return ((CustomGridViewControl)Owner).GridCtrl; }
        }

        protected DevExpress.XtraGrid.Views.Grid.GridView GridViewCtrl
        {
            get { return ((CustomGridViewControl)Owner).GridViewCtrl; }
        }

        protected override BaseDataColumn GetNewDataColumn(Zenvidex.Fenvolin.Data.PropertyDef propDef)
        {
            return new DataGridColumn(this, propDef);
        }

        internal ViewerDataGridColumn AddViewerColumn(Zenvidex.Fenvolin.Base.IExtensibleApplication app, string name, Zenvidex.Fenvolin.Base.IViewerSource source)
        {
            // Asking for an existing name returns that column. The cast fails if the existing
            // column is not a ViewerDataGridColumn.
            ViewerDataGridColumn column = (ViewerDataGridColumn)this[name];
            if (column != null)
            {
                return column;
            }
            else
            {
                column = new ViewerDataGridColumn(this, app, name, source);
                try
                {
                    this.Add(column);
                    return column;
                }
                catch
                {
                    // Removes the entry under this name before rethrowing, so the collection does
                    // not keep the new column.
                    this.Remove(name);
                    throw;
                }
            }
        }
    }
}
