/*
 * Gives an advanced banded grid view the same two-pass fit: the view-wide auto-fit runs first, and
 * then each column runs its own padded refit.
 */
using Zenvidex.Fenvolin.Forms.GridColumns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Zenvidex.Fenvolin.Forms.GridViews
{ 
　public class InternalAdvBandedGridView : AdvBandedGridView
  { 
　	public InternalAdvBandedGridView() : base() 
　　{

　
　} 
　public InternalAdvBandedGridView(GridControl ownerGrid) : base(ownerGrid) 
　　{

　
　}
  public override void BestFitColumns()
  {
    base.BestFitColumns();
    // Every column must be an InternalBandedGridColumn, or the cast in this loop throws.
    foreach (InternalBandedGridColumn column in Columns)
    {
      column.BestFit();
    }
  }
  } 
}
