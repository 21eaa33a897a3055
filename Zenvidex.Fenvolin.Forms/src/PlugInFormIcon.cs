/*
 * Holds one image in both Icon and Bitmap form, deriving whichever is missing through ToBitmap,
 * Converter.ToIcon or a Bitmap copy. Assign later replaces both with another holder's references.
 */
using System;
using System.Drawing;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 值对象
    /// 插件界面图标
    /// </summary>
    public class PlugInFormIcon : Zenvidex.Fenvolin.Base.IPlugInFormIcon
    {
        /// <summary>
        /// 位图，可以为null
        /// </summary>
        Bitmap _bmp;
        /// <summary>
        /// 图标，可以为null
        /// </summary>
        Icon _ico;
        /// <summary>
        /// 指定图像
        /// </summary>
        /// <param name="icon">图标、位图或图像</param>
        public PlugInFormIcon(object icon)
        {
            // Any failure is swallowed, so the properties may be null afterwards. This includes a
            // null or unsupported argument, which reaches the NotSupportedException. If ToBitmap
            // throws, _ico is already set while _bmp stays null.
            try
            {
                Icon ico = icon as Icon;
                if (ico != null)
                {
                    _ico = ico;
                    _bmp = ico.ToBitmap();
                }
                else
                {
                    // Bitmap is tested before the general Image case, so a Bitmap argument is kept
                    // as the same instance rather than copied.
                    Bitmap bmp = icon as Bitmap;
                    if (bmp != null)
                    {
                        _ico = Converter.ToIcon(bmp);
                        _bmp = bmp;
                    }
                    else
                    {
                        System.Drawing.Image img = icon as System.Drawing.Image;
                        if (img != null)
                        {
                            // Other images are first copied into a new Bitmap, which then supplies
                            // the icon.
                            _bmp = new Bitmap(img);
                            _ico = Converter.ToIcon(_bmp);
                        }
                        else
                            throw new NotSupportedException();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 加载图标失败则返回null
        /// </summary>
        public Icon Icon
        {
            get { return _ico; }
        }
        /// <summary>
        /// 位图，加载失败则返回null
        /// </summary>
        public Bitmap Bitmap
        {
            get { return _bmp; }
        }
        /// <summary>
        /// 指定一个图标
        /// </summary>
        /// <param name="icon">指定图标</param>
        public void Assign(Base.IPlugInFormIcon icon)
        {
            // Copies both references as they are, so the two holders then share the same Icon and
            // Bitmap objects.
            _ico = icon.Icon;
            _bmp = icon.Bitmap;
        }
    }
}
