/*
 * A grid column that adds padding to its best-fit width, with more padding when CustomDraw is set;
 * the flag is a plain stored value read at fit time.
 */
using DevExpress.XtraGrid.Columns;

namespace Zenvidex.Fenvolin.Forms.GridColumns
{ 
　internal class InternalGridColumn : GridColumn, ICustomDrawability
  {
  public override void BestFit()
  {
    base.BestFit();
    if (CustomDraw)
    {
      // Example: a natural width of 100 becomes 124 here, or 108 in the else branch.
      this.Width = Width + 24;
    }
    else
    {
      this.Width = Width + 8;
    }
  }
  #region 字段和属性
  private bool _customDraw;

  public bool CustomDraw
  {
    get
    {
      return _customDraw;
    }
    set
    {
      _customDraw = value;
    }
  }
  #endregion
  } 
}
