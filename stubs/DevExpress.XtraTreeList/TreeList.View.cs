// Stand-in for DevExpress XtraTreeList's TreeList: painting, mouse and keyboard handling, hit testing, the column
// header menu, layout saving/restoring and export of the visible nodes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        #region painting
        static Color Pick(AppearanceObject a, Color fallback, bool back) =>
            back ? (a.Options.UseBackColor && !a.BackColor.IsEmpty ? a.BackColor : fallback) : (a.Options.UseForeColor && !a.ForeColor.IsEmpty ? a.ForeColor : fallback);

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var area = RowsArea;
            g.Clear(Pick(Appearance.Empty, BackColor, true));
            var layout = ColumnLayout();
            var font = Font;
            // header
            if (HeaderHeight > 0)
            {
                var header = new Rectangle(0, area.Top - HeaderHeight, area.Width, HeaderHeight);
                using (var b = new SolidBrush(Pick(Appearance.HeaderPanel, SystemColors.Control, true))) g.FillRectangle(b, header);
                foreach (var (column, left, width) in layout)
                {
                    var r = new Rectangle(left, header.Top, width, HeaderHeight);
                    ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner);
                    var caption = column.GetCaption() + (column.SortOrder == ColumnSortOrder.Ascending ? " ▲" : column.SortOrder == ColumnSortOrder.Descending ? " ▼" : "");
                    TextRenderer.DrawText(g, caption, font, Rectangle.Inflate(r, -3, 0), Pick(Appearance.HeaderPanel, SystemColors.ControlText, false),
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
            g.SetClip(area);
            var first = VisibleColumns.FirstOrDefault();
            var nodes = VisibleNodes;
            for (var row = 0; row + _vScroll.Value < nodes.Count && row * RowHeight < area.Height; row++)
            {
                var node = nodes[row + _vScroll.Value];
                var y = area.Top + row * RowHeight;
                var focused = node == _focusedNode;
                var selected = Selection.Contains(node);
                var rowAppearance = focused && (Focused || ContainsFocus) ? Appearance.FocusedRow : selected ? Appearance.SelectedRow
                    : OptionsView.EnableAppearanceEvenRow && row % 2 == 0 ? Appearance.EvenRow : OptionsView.EnableAppearanceOddRow && row % 2 == 1 ? Appearance.OddRow : Appearance.Row;
                var rowBack = Pick(rowAppearance, focused || selected ? (Focused || ContainsFocus ? SystemColors.Highlight : SystemColors.ControlLight) : BackColor, true);
                var rowFore = Pick(rowAppearance, focused || selected ? (Focused || ContainsFocus ? SystemColors.HighlightText : ForeColor) : ForeColor, false);
                using (var b = new SolidBrush(rowBack)) g.FillRectangle(b, 0, y, area.Width, RowHeight);
                if (IndicatorWidth > 0)
                {
                    g.FillRectangle(SystemBrushes.Control, 0, y, IndicatorWidth, RowHeight);
                    if (focused) g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(3, y + RowHeight / 2 - 4), new Point(9, y + RowHeight / 2), new Point(3, y + RowHeight / 2 + 4) });
                }
                foreach (var (column, left, width) in layout)
                {
                    var cell = new Rectangle(left, y, width, RowHeight);
                    if (column == first) cell = DrawTreePart(g, node, cell, rowFore);
                    var cellFocused = focused && column == _focusedColumn;
                    var appearance = new AppearanceObject(cellFocused ? Appearance.FocusedCell : rowAppearance);
                    var cellBack = Pick(appearance, rowBack, true);
                    var text = node.GetDisplayText(column);
                    var args = new CustomDrawNodeCellEventArgs(new GraphicsCache(g), cell, appearance, column, node, text, cellFocused);
                    CustomDrawNodeCell?.Invoke(this, args);
                    if (args.Handled) continue;
                    if (cellFocused || (_findFilterText.Length > 0 && OptionsFind.HighlightFindResults && Matches(node)))
                        using (var b = new SolidBrush(cellFocused ? cellBack : Color.FromArgb(255, 240, 160))) g.FillRectangle(b, cell);
                    TextRenderer.DrawText(g, args.CellText, font, Rectangle.Inflate(cell, -2, 0), Pick(appearance, rowFore, false),
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    if (OptionsView.ShowVertLines) g.DrawLine(SystemPens.ControlLight, cell.Right - 1, y, cell.Right - 1, y + RowHeight);
                }
                if (OptionsView.ShowHorzLines) g.DrawLine(SystemPens.ControlLight, IndicatorWidth, y + RowHeight - 1, area.Width, y + RowHeight - 1);
            }
            g.ResetClip();
            base.OnPaint(e);
        }

        /// <summary>Draws the indent, tree lines, expand button and node images of the tree column; returns the rest of the cell.</summary>
        Rectangle DrawTreePart(Graphics g, TreeListNode node, Rectangle cell, Color fore)
        {
            var x = cell.Left + node.Level * LevelIndent;
            var mid = cell.Top + cell.Height / 2;
            if (OptionsView.ShowRoot || node.Level > 0)
            {
                if (TreeLineStyle != LineStyle.None)
                    using (var pen = new Pen(Color.Gray) { DashStyle = TreeLineStyle == LineStyle.Percent50 || TreeLineStyle == LineStyle.Light ? System.Drawing.Drawing2D.DashStyle.Dot : System.Drawing.Drawing2D.DashStyle.Solid })
                    {
                        var cx = x + LevelIndent / 2 - (OptionsView.ShowRoot ? 0 : LevelIndent);
                        g.DrawLine(pen, cx, cell.Top, cx, node.NextNode != null ? cell.Bottom : mid);
                        g.DrawLine(pen, cx, mid, cx + LevelIndent / 2, mid);
                    }
                if (OptionsView.ShowRoot && node.HasChildren)
                {
                    var box = new Rectangle(x + LevelIndent / 2 - 4, mid - 4, 8, 8);
                    g.FillRectangle(SystemBrushes.Window, box);
                    g.DrawRectangle(SystemPens.ControlDark, box);
                    g.DrawLine(SystemPens.ControlText, box.Left + 2, mid, box.Right - 2, mid);
                    if (!node.Expanded) g.DrawLine(SystemPens.ControlText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
                }
                if (OptionsView.ShowRoot) x += LevelIndent;
            }
            if (StateImageList != null)
            {
                var e = new GetStateImageEventArgs(node, node.StateImageIndex);
                GetStateImage?.Invoke(this, e);
                var image = ImageAt(StateImageList, e.NodeImageIndex);
                if (image != null) g.DrawImage(image, x, mid - image.Height / 2, image.Width, image.Height);
                x += ImageSize(StateImageList).Width + 2;
            }
            if (SelectImageList != null)
            {
                var index = node == _focusedNode ? node.SelectImageIndex : node.ImageIndex;
                if (index < 0 && _rows != null && node.UnboundValues == null && _fields?.Find(ImageIndexFieldName ?? "", true) is { } field)
                    try { index = Convert.ToInt32(field.GetValue(_rows[node.Id]), CultureInfo.InvariantCulture); } catch (Exception) { index = -1; }
                var e = new GetSelectImageEventArgs(node, index, node == _focusedNode);
                GetSelectImage?.Invoke(this, e);
                var image = ImageAt(SelectImageList, e.NodeImageIndex);
                if (image != null) g.DrawImage(image, x, mid - image.Height / 2, image.Width, image.Height);
                x += ImageSize(SelectImageList).Width + 2;
            }
            return new Rectangle(x, cell.Top, Math.Max(0, cell.Right - x), cell.Height);
        }
        #endregion

        #region hit testing and mouse
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var hit = new TreeListHitInfo { MousePoint = point };
            var area = RowsArea;
            var layout = ColumnLayout();
            var column = layout.FirstOrDefault(l => point.X >= l.Left && point.X < l.Left + l.Width);
            if (_vScroll.Visible && _vScroll.Bounds.Contains(point)) hit.HitInfoType = HitInfoType.VScrollBar;
            else if (_hScroll.Visible && _hScroll.Bounds.Contains(point)) hit.HitInfoType = HitInfoType.HScrollBar;
            else if (point.Y >= area.Top - HeaderHeight && point.Y < area.Top)
            {
                hit.Column = column.Column;
                var edge = layout.FirstOrDefault(l => Math.Abs(point.X - (l.Left + l.Width)) <= 3);
                hit.HitInfoType = edge.Column != null ? HitInfoType.ColumnEdge : column.Column != null ? HitInfoType.Column : HitInfoType.BehindColumn;
                if (edge.Column != null) hit.Column = edge.Column;
            }
            else if (area.Contains(point))
            {
                var index = (point.Y - area.Top) / RowHeight + _vScroll.Value;
                if (index < VisibleNodes.Count)
                {
                    var node = VisibleNodes[index];
                    hit.Node = node;
                    hit.Column = column.Column;
                    if (point.X < IndicatorWidth) hit.HitInfoType = HitInfoType.RowIndicator;
                    else if (column.Column == null) hit.HitInfoType = HitInfoType.Row;
                    else if (column.Column == VisibleColumns.First())
                    {
                        var levelLeft = column.Left + node.Level * LevelIndent;
                        var imagesLeft = levelLeft + (OptionsView.ShowRoot ? LevelIndent : 0);
                        var stateWidth = StateImageList != null ? ImageSize(StateImageList).Width + 2 : 0;
                        var selectWidth = SelectImageList != null ? ImageSize(SelectImageList).Width + 2 : 0;
                        hit.HitInfoType = point.X < levelLeft ? HitInfoType.RowIndent
                            : point.X < imagesLeft ? (node.HasChildren ? HitInfoType.Button : HitInfoType.RowIndent)
                            : point.X < imagesLeft + stateWidth ? HitInfoType.StateImage
                            : point.X < imagesLeft + stateWidth + selectWidth ? HitInfoType.SelectImage : HitInfoType.Cell;
                    }
                    else hit.HitInfoType = HitInfoType.Cell;
                }
                else hit.HitInfoType = HitInfoType.Empty;
            }
            else hit.HitInfoType = HitInfoType.Empty;
            return hit;
        }

        TreeListHitInfo _downHit;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused && ActiveEditor == null) Focus();
            var hit = _downHit = CalcHitInfo(e.Location);
            if (hit.HitInfoType == HitInfoType.ColumnEdge && e.Button == MouseButtons.Left && hit.Column.OptionsColumn.AllowSize)
            {
                _resizedColumn = hit.Column;
                _resizeStartX = e.X;
                _resizeStartWidth = hit.Column.Width;
                return;
            }
            if (hit.Node == null) return;
            if (hit.HitInfoType == HitInfoType.Button && e.Button == MouseButtons.Left)
            {
                hit.Node.Expanded = !hit.Node.Expanded;
                return;
            }
            var wasFocusedCell = hit.Node == _focusedNode && hit.Column == _focusedColumn && hit.HitInfoType == HitInfoType.Cell;
            if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0 && e.Button == MouseButtons.Left)
            {
                hit.Node.Selected = !hit.Node.Selected;
                if (!SetFocusedNode(hit.Node)) return;
            }
            else if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Shift) != 0 && _focusedNode != null && e.Button == MouseButtons.Left)
            {
                var a = VisibleNodes.IndexOf(_focusedNode);
                var b = VisibleNodes.IndexOf(hit.Node);
                var range = VisibleNodes.Skip(Math.Min(a, b)).Take(Math.Abs(a - b) + 1).ToList();
                if (!SetFocusedNode(hit.Node)) return;
                Selection.Set(range);
            }
            else
            {
                if (e.Button == MouseButtons.Right && Selection.Contains(hit.Node) && OptionsSelection.MultiSelect) { SetFocusedNode(hit.Node); }
                else
                {
                    if (!SetFocusedNode(hit.Node)) return;
                    if (Selection.Count != 1 || !Selection.Contains(hit.Node)) Selection.Set(new[] { hit.Node });
                }
            }
            if (hit.Column != null && hit.Column.OptionsColumn.AllowFocus) FocusedColumn = hit.Column;
            if (wasFocusedCell && e.Button == MouseButtons.Left && e.Clicks == 1) ShowEditor();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_resizedColumn != null)
            {
                _resizedColumn.Width = _resizeStartWidth + e.X - _resizeStartX;
                return;
            }
            Cursor = CalcHitInfo(e.Location).HitInfoType == HitInfoType.ColumnEdge ? Cursors.VSplit : Cursors.Default;
            if (e.Button == MouseButtons.Left && _downHit?.Node != null && OptionsDragAndDrop.DragNodesMode != DragNodesMode.None
                && (Math.Abs(e.X - _downHit.MousePoint.X) > 4 || Math.Abs(e.Y - _downHit.MousePoint.Y) > 4))
            {
                var args = new BeforeDragNodeEventArgs(_downHit.Node);
                BeforeDragNode?.Invoke(this, args);
                _downHit = null;
                if (args.CanDrag) DoDragDrop(OptionsDragAndDrop.DragNodesMode == DragNodesMode.Multiple ? (object)Selection.ToArray() : args.Node, DragDropEffects.All);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var hit = CalcHitInfo(e.Location);
            if (_resizedColumn != null) { _resizedColumn = null; return; }
            if (e.Button == MouseButtons.Left && hit.HitInfoType == HitInfoType.Column && _downHit?.Column == hit.Column && hit.Column.OptionsColumn.AllowSort)
                hit.Column.SortOrder = hit.Column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            else if (e.Button == MouseButtons.Right) ShowMenu(hit, e.Location);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            _vScroll.Value = Math.Max(0, Math.Min(Math.Max(0, VisibleNodes.Count - _vScroll.LargeChange), _vScroll.Value - Math.Sign(e.Delta) * 3));
            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var hit = CalcHitInfo(e.Location);
            if (hit.Node != null && hit.HitInfoType != HitInfoType.Button && !OptionsBehavior.Editable && hit.Node.HasChildren) hit.Node.Expanded = !hit.Node.Expanded;
            else if (hit.HitInfoType == HitInfoType.Cell) ShowEditor();
        }

        void ShowMenu(TreeListHitInfo hit, Point location)
        {
            var menu = new TreeListMenu(this);
            if (hit.Column != null && hit.HitInfoType == HitInfoType.Column && hit.Column.OptionsColumn.AllowSort)
            {
                var column = hit.Column;
                menu.Items.Add(new DXMenuItem("Sort Ascending", (s, e) => column.SortOrder = ColumnSortOrder.Ascending));
                menu.Items.Add(new DXMenuItem("Sort Descending", (s, e) => column.SortOrder = ColumnSortOrder.Descending));
                menu.Items.Add(new DXMenuItem("Clear Sorting", (s, e) => column.SortOrder = ColumnSortOrder.None));
            }
            var args = new PopupMenuShowingEventArgs(menu, hit, location);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && menu.Items.Any(i => i.Visible)) menu.ShowPopup(this, location);
        }
        #endregion

        #region keyboard
        protected override bool IsInputKey(Keys keyData) =>
            (keyData & Keys.KeyCode) is Keys.Up or Keys.Down or Keys.Left or Keys.Right or Keys.Home or Keys.End or Keys.PageUp or Keys.PageDown || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || ActiveEditor != null) return;
            var node = _focusedNode;
            var columns = VisibleColumns;
            switch (e.KeyCode)
            {
                case Keys.Down: MoveNext(); break;
                case Keys.Up: MovePrev(); break;
                case Keys.Home when e.Control: MoveFirst(); break;
                case Keys.End when e.Control: MoveLast(); break;
                case Keys.PageDown: Move(VisibleNodes.ElementAtOrDefault(Math.Min(VisibleNodes.Count - 1, VisibleNodes.IndexOf(node) + _vScroll.LargeChange))); break;
                case Keys.PageUp: Move(VisibleNodes.ElementAtOrDefault(Math.Max(0, VisibleNodes.IndexOf(node) - _vScroll.LargeChange))); break;
                case Keys.Left when node != null && (_focusedColumn == null || columns.IndexOf(_focusedColumn) <= 0 || !OptionsBehavior.Editable):
                    if (node.Expanded) node.Expanded = false; else if (node.ParentNode != null) SetFocusedNode(node.ParentNode);
                    break;
                case Keys.Right when node != null && (_focusedColumn == null || !OptionsBehavior.Editable || columns.IndexOf(_focusedColumn) == columns.Count - 1):
                    if (!node.Expanded && node.HasChildren) node.Expanded = true; else if (node.HasChildren) SetFocusedNode(node.FirstNode);
                    break;
                case Keys.Left when _focusedColumn != null: FocusedColumn = columns[Math.Max(0, columns.IndexOf(_focusedColumn) - 1)]; break;
                case Keys.Right when _focusedColumn != null: FocusedColumn = columns[Math.Min(columns.Count - 1, columns.IndexOf(_focusedColumn) + 1)]; break;
                case Keys.Add when node != null: node.Expanded = true; break;
                case Keys.Subtract when node != null: node.Expanded = false; break;
                case Keys.Multiply when node != null: node.ExpandAll(); break;
                case Keys.Enter:
                case Keys.F2: ShowEditor(); break;
                case Keys.F when e.Control: ShowFindPanel(); break;
                case Keys.A when e.Control && OptionsSelection.MultiSelect: SelectAll(); break;
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ActiveEditor != null || char.IsControl(e.KeyChar) || !OptionsBehavior.Editable) return;
            ShowEditor();
            if (ActiveEditor is TextEdit text) { text.EditValue = e.KeyChar.ToString(); text.IsModified = true; }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        #endregion

        #region layout
        /// <summary>Writes the columns (name, field, caption, width, position, sorting) and the layout version as XML.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            var root = new XElement("TreeListLayout", new XAttribute("Version", OptionsLayout.LayoutVersion ?? ""),
                Columns.Select(c => new XElement("Column", new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName ?? ""),
                    new XAttribute("Caption", c.Caption ?? ""), new XAttribute("Width", c.Width), new XAttribute("VisibleIndex", c.VisibleIndex),
                    new XAttribute("SortOrder", c.SortOrder))));
            var position = stream.Position;
            root.Save(stream);
            if (stream.CanSeek && stream.Position == position) throw new IOException("The layout was not written.");
        }

        public void SaveLayoutToXml(string fileName)
        {
            using var stream = File.Create(fileName);
            SaveLayoutToStream(stream);
        }

        /// <summary>Applies a layout saved by SaveLayoutToStream; columns it names that are missing are added.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            var root = XElement.Load(stream);
            var version = (string)root.Attribute("Version") ?? "";
            BeginUpdate();
            try
            {
                var restored = new List<(TreeListColumn Column, int VisibleIndex)>();
                foreach (var e in root.Elements("Column"))
                {
                    var name = (string)e.Attribute("Name");
                    var fieldName = (string)e.Attribute("FieldName");
                    var column = (string.IsNullOrEmpty(name) ? null : Columns.ColumnByName(name)) ?? Columns.ColumnByFieldName(fieldName);
                    if (column == null)
                    {
                        column = Columns.Add();
                        column.Name = name;
                        column.FieldName = fieldName;
                    }
                    column.Caption = (string)e.Attribute("Caption");
                    column.Width = (int)e.Attribute("Width");
                    column.ClearSort();
                    column.SetSortOrder((ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)e.Attribute("SortOrder")));
                    restored.Add((column, (int)e.Attribute("VisibleIndex")));
                }
                foreach (var c in Columns) c.Visible = false;
                foreach (var (column, index) in restored.Where(r => r.VisibleIndex >= 0).OrderBy(r => r.VisibleIndex)) column.Visible = true;
                SortNodes(Nodes);
            }
            finally { EndUpdate(); }
            if (version != (OptionsLayout.LayoutVersion ?? "")) LayoutUpgrade?.Invoke(this, new LayoutUpgradeEventArgs(version));
        }

        public void RestoreLayoutFromXml(string fileName)
        {
            using var stream = File.OpenRead(fileName);
            RestoreLayoutFromStream(stream);
        }
        #endregion

        #region export
        /// <summary>The visible columns' captions and the visible nodes' display texts (the first cell indented by level).</summary>
        List<string[]> ExportRows()
        {
            var columns = VisibleColumns;
            var rows = new List<string[]> { columns.Select(c => c.GetCaption()).ToArray() };
            rows.AddRange(VisibleNodes.Select(n => columns.Select((c, i) => (i == 0 ? new string(' ', 2 * n.Level) : "") + n.GetDisplayText(c)).ToArray()));
            return rows;
        }

        string Html()
        {
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\" cellspacing=\"0\">\n");
            var rows = ExportRows();
            for (var i = 0; i < rows.Count; i++)
                html.Append("<tr>").Append(string.Concat(rows[i].Select(t => (i == 0 ? "<th>" : "<td>") + SecurityElement.Escape(t).Replace("  ", "&nbsp;&nbsp;") + (i == 0 ? "</th>" : "</td>")))).Append("</tr>\n");
            return html.Append("</table></body></html>\n").ToString();
        }

        public void ExportToHtml(string filePath) => File.WriteAllText(filePath, Html(), Encoding.UTF8);

        public void ExportToMht(string filePath, MhtExportOptions options)
        {
            var body = Convert.ToBase64String(Encoding.UTF8.GetBytes(Html()), Base64FormattingOptions.InsertLineBreaks);
            File.WriteAllText(filePath, "MIME-Version: 1.0\r\nSubject: " + (options?.Title ?? Name) + "\r\nContent-Type: multipart/related; boundary=\"NEXT.PART\"\r\n\r\n" +
                "--NEXT.PART\r\nContent-Type: text/html; charset=\"utf-8\"\r\nContent-Transfer-Encoding: base64\r\nContent-Location: file:///index.html\r\n\r\n" + body + "\r\n--NEXT.PART--\r\n", Encoding.ASCII);
        }

        public void ExportToText(string filePath) => TableExport.Write(ExportTarget.Text, filePath, ExportRows());
        public void ExportToRtf(string filePath) => TableExport.Write(ExportTarget.Rtf, filePath, ExportRows());
        public void ExportToXls(string filePath) => TableExport.Write(ExportTarget.Xls, filePath, ExportRows());
        public void ExportToXlsx(string filePath) => TableExport.Write(ExportTarget.Xlsx, filePath, ExportRows());
        /// <summary>A plain one-font PDF listing the rows, 60 lines a page.</summary>
        public void ExportToPdf(string filePath) => TableExport.Write(ExportTarget.Pdf, filePath, ExportRows());
        #endregion
    }
}
