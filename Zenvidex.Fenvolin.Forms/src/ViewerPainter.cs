/*
 * Paints a viewer cell by placing the actual ViewerForm control over it rather than drawing
 * pixels. DrawContent asks the repository item for the form that belongs to the cell's file and
 * record, fits it into the cell and parents it to the item's ControlParent. DrawFocusRect draws
 * the focus frame around that area.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    ///     Этот класс реализует рисование ячейки грида, содержащей <see cref="ViewerEdit" /> .
    ///     Определяя его метод DrawContent, мы рисуем ячейки грида сами.
    ///     Мы должны располагать просмотрщик и притом только в том случае, если данная ячейка нарисована.
    /// </summary>
    public class ViewerPainter : BaseEditPainter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewerPainter()
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            var ownerInfo = info.ViewInfo as ViewerViewInfo;
            // Uses the file name and record kept by ViewerViewInfo, so the cell's edit value must
            // already have gone through OnEditValueChanged.
            ViewerForm f = ((ViewerRepositoryItem) ownerInfo.Item).GetViewerForm(ownerInfo.Filename, ownerInfo.CurrentItem);
            if (f != null)
            {
                // Leaves a 2-pixel margin on every side; for example, bounds (0,0,100,50) give
                // (2,2,96,46).
                var rect = new Rectangle(info.Bounds.X + 2, info.Bounds.Y + 2, info.Bounds.Width - 4,
                                         info.Bounds.Height - 4);
                ((ViewerRepositoryItem) ownerInfo.Item).FindIntersection(f, rect);
                f.Bounds = rect;
                f.Parent = ((ViewerRepositoryItem) ownerInfo.Item).ControlParent;
                f.Visible = true;
            }
            else
            {
                ((ViewerRepositoryItem) ownerInfo.Item).FindIntersection(null, info.Bounds);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawFocusRect(ControlGraphicsInfoArgs info)
        {
            var viewInfo = info.ViewInfo as BaseEditViewInfo;

            if (!viewInfo.AllowDrawFocusRect || viewInfo.FocusRect.IsEmpty) return;

            Brush brush = viewInfo.PaintAppearance.GetBackBrush(info.Cache);
            Rectangle rect = viewInfo.FocusRect;
            // A focused editor gets the system dotted rectangle one pixel inside the focus bounds.
            // Otherwise a one-pixel rectangle in the background brush is drawn, but only when the
            // content is not drawn or the background is not filled.
            if (viewInfo.DrawFocusRect)
            {
                rect.Inflate(-1, -1);
                System.Windows.Forms.ControlPaint.DrawFocusRectangle(info.Graphics, rect);
            }
            else if (!viewInfo.AllowDrawContent || !viewInfo.FillBackground)
                DrawRectangle(info, brush, rect, 1);
        }

    }
}
