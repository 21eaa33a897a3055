/*
 * Custom cell drawing for a grid bound to business objects through an IDataControlAdapter. It
 * finds the row's object and property and lets subscribers restyle the cell through the
 * get-cell-params event. It then draws an icon, taken from that event or from the adapter's image
 * list, and draws the text with the first find-panel match highlighted. Setting e.Handled to true
 * marks the cell as fully painted here; the early returns leave the cell to the grid's own
 * painting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Zenvidex.Fenvolin.Forms
{
    internal struct CellPaint
    {
        private readonly IDataControlAdapter _dataControl;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CellPaint(IDataControlAdapter dataControl)
        {
            _dataControl = dataControl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawCell(RowCellCustomDrawEventArgs e)
        {
            // Negative handles are not data rows, such as group rows, and a missing column leaves
            // nothing to look up.
            if (e.RowHandle < 0 || e.Column == null)
                return;

            if (!String.IsNullOrEmpty(_dataControl.GetColumnError(e.Column)))
                return;

            if (e.Column is ViewerGridColumn || e.Column is ViewerBandedGridColumn || e.Column.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit)
                return;

            int ind = _dataControl.GetDataSourceRowIndex(e.RowHandle);
            // int.MinValue marks a handle with no data-source row; the Count check keeps a stale
            // index from reading past the list.
            if ((ind != int.MinValue) && (ind < _dataControl.DataSource.Count))
            {
                string txt;
                Zenvidex.Fenvolin.Data.BizObject bizObject = _dataControl.DataSource[ind];
                Zenvidex.Fenvolin.Data.Property prop = bizObject?[e.Column.FieldName];
                if (prop == null)
                    return;

                int imageIndex = -1;
                if (!string.IsNullOrEmpty(prop.ImageIndexProperty))
                {
                    // The icon index is read from another property of the same object. An index
                    // past the image list raises MissedImageIndex, but drawing goes on and the
                    // later bounds check skips the icon.
                    imageIndex = bizObject[prop.ImageIndexProperty].AsInteger;
                    if (imageIndex >= _dataControl.ImageList.Images.Count)
                        _dataControl.RaiseMissedImageIndex(new DataControlMissedImageIndexEventArgs(null, imageIndex));
                }

                IDataColumn dataColumn = _dataControl.GetColumn(e.Column.FieldName);
                DataControlGetCellParamsEventArgs args = new DataControlGetCellParamsEventArgs(null, dataColumn,
                    e.DisplayText, prop, e.Appearance.Font, e.Appearance.BackColor, e.Appearance.ForeColor);
                _dataControl.RaiseGetCellParamsEvent(args);

                if (args.Handled)
                {
                    e.DisplayText = args.DisplayText;
                    e.Appearance.Font = args.Font;
                    e.Appearance.BackColor = args.BackColor;
                    e.Appearance.ForeColor = args.ForeColor;
                }
                else
                    if (imageIndex == -1)
                    {
                        e.Handled = false;
                        return;
                    }

                DataControlGetCustomEditorEventArgs getCustomEditorArgs = new DataControlGetCustomEditorEventArgs(bizObject, dataColumn);
                getCustomEditorArgs.ColumnEditorStyle = dataColumn.EditorStyle;
                _dataControl.RaiseGetCustomColumnEditorEvent(getCustomEditorArgs);
                // Cells whose editor resolves to the icon style are left to the grid.
                if (getCustomEditorArgs.ColumnEditorStyle == ColumnEditorStyle.Image)
                {
                    e.Handled = false;
                    return;
                }

                // The background rectangle is one pixel wider on each side; bounds (10,5,100,20)
                // give (9,4,102,22). The focus rectangle reuses it.
                Rectangle rect = new Rectangle(e.Bounds.Left - 1, e.Bounds.Top - 1,
                    e.Bounds.Width + 2, e.Bounds.Height + 2);
                e.Appearance.DrawBackground(e.Cache, rect);
                // stl is the text's left offset: 4 px with no icon, or icon width plus 8 (a 4 px
                // margin on each side), so a 16 px icon puts the text at 24.
                int stl = 4;
                if (args.Image != null)
                {
                    // Centers the icon vertically; an icon taller than the cell is pinned to the
                    // top and clipped.
                    int iconTop = (e.Bounds.Height - args.Image.Size.Height) / 2;
                    if (iconTop < 0)
                        iconTop = 0;
                    int iconImageTop = e.Bounds.Top + iconTop;
                    Rectangle imageRect = new Rectangle(e.Bounds.Left + 4, iconImageTop, args.Image.Size.Width, args.Image.Size.Height);
                    e.Graphics.DrawImageUnscaledAndClipped(args.Image, imageRect);
                    stl = args.Image.Size.Width + 8;
                }
                else
                    if (imageIndex >= 0 && imageIndex < _dataControl.ImageList.Images.Count && imageIndex >= 0)
                    {
                        // Image-list icons are drawn at the cell's top edge without vertical
                        // centering.
                        _dataControl.ImageList.Draw(e.Graphics, new Point(e.Bounds.Left + 4, e.Bounds.Top), imageIndex);
                        stl = _dataControl.ImageList.Images[imageIndex].Size.Width + 8;
                    }

                if (e.RowHandle == _dataControl.FocusedRowHandle && e.Column == _dataControl.FocusedColumn)
                {
                    ControlPaint.DrawFocusRectangle(e.Graphics, rect);
                }

                StringFormat sf = _dataControl.RowAutoHeight ? e.Appearance.GetStringFormat(TextOptions.DefaultOptionsMultiLine) : e.Appearance.GetStringFormat(TextOptions.DefaultOptionsNoWrapEx);
                Zenvidex.Fenvolin.Data.Range r = new Zenvidex.Fenvolin.Data.Range(0, 0);
                if (_dataControl.FindPanelVisible && !string.IsNullOrEmpty(_dataControl.FindFilterText) && !string.IsNullOrEmpty(e.DisplayText))
                {
                    // Only the first match is found, ignoring case under the current culture.
                    r.Start = e.DisplayText.IndexOf(_dataControl.FindFilterText, StringComparison.CurrentCultureIgnoreCase);
                    if (r.Start > -1)
                        r.Length = _dataControl.FindFilterText.Length;
                }

                bool draw = false;
                if (r.Length > 0)
                {
                    String s = e.DisplayText.Substring(0, r.Start);
                    // If the text before the match does not fit beside the icon, the highlight is
                    // dropped and the plain draw below is used.
                    Size sz = e.Appearance.CalcTextSizeInt(e.Cache, s, e.Bounds.Width - stl);
                    if (sz.Width <= e.Bounds.Width - stl)
                    {
                        String f = e.DisplayText.Substring(r.Start, r.Length);
                        int fstl = stl + sz.Width;
                        if (fstl < e.Bounds.Width)
                        {
                            if (s.Length > 0)
                                e.Appearance.DrawString(e.Cache, s, new Rectangle(e.Bounds.Left + stl, e.Bounds.Top, sz.Width, e.Bounds.Height - 1), sf);

                            Size sz1 = e.Appearance.CalcTextSizeInt(e.Cache, f, e.Bounds.Width - stl);
                            // The fixed opaque fill is clipped to the cell's right edge and inset
                            // 2 px at the top and 3 px at the bottom.
                            Rectangle rectF = new Rectangle(e.Bounds.Left + stl + sz.Width, e.Bounds.Top + 2, Math.Min(sz1.Width, e.Bounds.Width - fstl), e.Bounds.Height - 5);
                            using (SolidBrush br = new SolidBrush(Color.FromArgb(255, 255, 210, 0)))
                                e.Graphics.FillRectangle(br, rectF);
                            Color clr = Color.FromArgb(_dataControl.GetActiveSkin().Colors[SystemColors.HighlightText].ToArgb());
                            e.Appearance.DrawString(e.Cache, f, new Rectangle(e.Bounds.Left + fstl, e.Bounds.Top, Math.Min(sz1.Width, e.Bounds.Width - fstl), e.Bounds.Height - 1), clr, sf);

                            // The rest is drawn only if the match ends inside the cell; with width
                            // 200, stl 24, prefix 50 and match 40, it starts at 114 and is 86 px
                            // wide.
                            if (fstl + sz1.Width < e.Bounds.Width)
                            {
                                // s.Length + f.Length equals r.Start + r.Length, the first
                                // character after the match.
                                string lt = e.DisplayText.Substring(s.Length + f.Length);
                                if (lt.Length > 0)
                                    e.Appearance.DrawString(e.Cache, lt, new Rectangle(e.Bounds.Left + fstl + sz1.Width, e.Bounds.Top, e.Bounds.Width - fstl - sz1.Width, e.Bounds.Height - 1), sf);
                            }
                            draw = true;
                        }
                    }
                }

                // This path is used when there is no match or the highlighted layout does not fit.
                if (!draw)
                    e.Appearance.DrawString(e.Cache, e.DisplayText, new Rectangle(e.Bounds.Left + stl, e.Bounds.Top, e.Bounds.Width - stl, e.Bounds.Height - 1), sf);

                e.Handled = true;
            }
        }
    }
}
