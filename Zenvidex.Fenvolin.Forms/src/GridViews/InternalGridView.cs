/*
 * Widens the columns of a plain grid view: the view-wide auto-fit runs first, and then each column
 * runs its own padded fit.
 */
using Zenvidex.Fenvolin.Forms.GridColumns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Zenvidex.Fenvolin.Forms.GridViews
{ 
　public class InternalGridView : GridView
  { 
　	public InternalGridView() : base() 
　　{

　
　} 
　public InternalGridView(GridControl ownerGrid) : base(ownerGrid) 
　　{

　
　}
    public override void BestFitColumns()
    {
      base.BestFitColumns();
      // The loop casts every column, so each column in Columns must be an InternalGridColumn.
      foreach (InternalGridColumn column in Columns)
      {
        column.BestFit();
      }
    }
  } 
}
