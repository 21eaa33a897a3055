/*
 * Holds the per-cell state for the viewer editor: which file and record the cell shows, and where
 * an image would sit inside the cell. OnEditValueChanged takes the file name from the edit value,
 * and for a ColumnViewerRawValue it also takes the record. The painter and CalcHeight pass that
 * file and record together to ViewerRepositoryItem.GetViewerForm to find the viewer form.
 * CalcImageRect centres an image in the given bounds, and Offset keeps that position in step when
 * the cell moves. Clear drops the geometry and Reset drops the image, each on its own.
 */
using System;
using DevExpress.Utils;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    public class ViewerViewInfo : BaseEditViewInfo, IHeightAdaptable
    {
        #region Поля
        /// <summary>
        /// Set from outside through the Image property; Reset drops it, but Clear does not.
        /// </summary>
        private Image _image;
        private int _fPictureStartX;
        private int _fPictureStartY;
        /// <summary>
        /// Written only by Clear, which sets it to 0.
        /// </summary>
        private int _customHeight;
        private Rectangle _fPictureRect;
        /// <summary>
        /// The record behind the cell; it stays null unless the edit value was a
        /// ColumnViewerRawValue.
        /// </summary>
        private BizObject _current;
        private string _filename;
        #endregion

        #region Конструкторы
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewerViewInfo(RepositoryItem item) : base(item) {}

        #endregion

        #region Методы

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Reset()
        {
            _image = null;
            base.Reset();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Clear()
        {
            // Resets the picture geometry and the custom height but keeps _image; Reset is the
            // call that clears the image.
            base.Clear();
            _fPictureRect = Rectangle.Empty;
            _fPictureStartX = _fPictureStartY = 0;
            _customHeight = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateFromEditor()
        {
            base.UpdateFromEditor();
        }
        #endregion

        #region Свойства
        
        public int CustomHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _customHeight; }
        }

        public int PictureStartX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fPictureStartX; }
        }

        public int PictureStartY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fPictureStartY; }
        }

        public Rectangle PictureRect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fPictureRect; }
        }

        public override bool IsSupportFastViewInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        public override bool AllowDrawContent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        public Image Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _image = value; }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnEditValueChanged()
        {
            // Cleared first so that a plain string value never carries over a record from an
            // earlier value. _filename is likewise cleared, so it stays null when EditValue is
            // null or of another type.
            _current = null;
            _filename = null;
            if (this.EditValue == null) return ;
            if (EditValue is string)
            {
                var value = EditValue as string;
                _filename = value;
            }
            // A raw value supplies both the file name and the record, and GetViewerForm later
            // receives the two together.
            if (EditValue is ColumnViewerRawValue)
            {
                ColumnViewerRawValue value = EditValue as ColumnViewerRawValue;
                _filename = value.FileName;
                _current = value.CurrentItem;
            }
        }


        internal BizObject CurrentItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _current; }
        }

        public override bool IsRequiredUpdateOnMouseMove
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        internal string Filename
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _filename; }
        }




        #endregion

        #region Overrided methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Offset(int x, int y)
        {
            base.Offset(x, y);
            // The picture start and rectangle are absolute coordinates, so they shift together
            // with the bounds; an empty rectangle stays empty.
            _fPictureStartX += x;
            _fPictureStartY += y;
            if (!_fPictureRect.IsEmpty)
                _fPictureRect.Offset(x, y);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CalcContentRect(Rectangle bounds)
        {
            base.CalcContentRect(bounds);
         }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSqueezeZoomed(Size boundsRectSize)
        {
            // True when the image is wider or taller than the given size; for example, a 300x100
            // image in 200x200 bounds gives true on width alone.
            if (this.Image.Size.Width > boundsRectSize.Width) return true;
                if (this.Image.Size.Height > boundsRectSize.Height ) return true;
            return false;
        }




        public override bool AllowAnimation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CalcImageRect(Rectangle bounds)
        {
            // The start defaults to the top-left corner of the bounds, which is also the result
            // when there is no image.
            _fPictureRect = bounds;
            float x = _fPictureStartX = bounds.X;
            float y = _fPictureStartY = bounds.Y;
            if (Image == null)
                return;
            Size imageSize = Image.Size;
            // Centres the image, since PictureRect already equals bounds at this point. With
            // bounds (10,20,100,80) and a 60x40 image, x = 10 + (100 - 60)/2 = 30 and y = 20 + (80
            // - 40)/2 = 40. An image larger than the bounds gives a negative offset.
            x += dX(imageSize.Width, 1, 2);
            y += dY(imageSize.Height, 1, 2);
            _fPictureStartX = (int)x;
            _fPictureStartY = (int)y;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private float dX(float w, float c, int m)
        {
            // The free width minus the image width scaled by c, divided by m; CalcImageRect passes
            // c = 1 and m = 2 to get half of the free space.
            return (PictureRect.Width - w * c) / m;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float dY(float h, float c, int m)
        {
            return (PictureRect.Height - h * c) / m;
        }

        public override bool DefaultAllowDrawFocusRect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        public override bool DrawFocusRect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // True only while an owner editor exists, the item allows focus and that editor
                // holds the focus; ViewerPainter then draws a dotted rectangle instead of a plain
                // one.
                return OwnerEdit != null && Item.AllowFocused && OwnerEdit.EditorContainsFocus;
            }
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CalcHeight(GraphicsCache cache, int width)
        {
            // The height follows the viewer's default aspect ratio at the given width: a 400x300
            // default size at width 200 gives a ratio of 1.333 and a height of 150. When there is
            // no viewer for this file and record, the current bounds height is kept.
            ViewerForm viewer = ((ViewerRepositoryItem) Item).GetViewerForm(Filename, _current);
            if (viewer == null) return Bounds.Height;
            Size viewerSize = viewer.DefaultViewerSize;
            double ratio = (float) viewerSize.Width/(float) viewerSize.Height;
            return Convert.ToInt32(width/ratio);
        }
    }
}
