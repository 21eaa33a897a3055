/*
 * A banded column that pads its best-fit width, using the CustomDraw flag to choose the larger or
 * the smaller padding.
 */
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Zenvidex.Fenvolin.Forms.GridColumns
{ 
　internal class InternalBandedGridColumn : BandedGridColumn, ICustomDrawability
  {
  public override void BestFit()
  {
    // The base fit resets the width to its natural size first, so repeated calls add the padding
    // once instead of piling it up.
    base.BestFit();
    if (CustomDraw)
    {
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
