/*
 * A vector icon as plug-ins see it: the host hands it out and takes it back (IBarCommand.SvgImage,
 * IPlugInRibbonCommand.SvgImage) and keeps the drawable image behind it, so plug-ins need no
 * reference to the drawing library.
 */
namespace Zenvidex.Fenvolin.Base.Common
{
    /// <summary>
    /// 矢量图标
    /// </summary>
    public interface ISvgImage
    {
    }
}
