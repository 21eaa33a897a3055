/*
 * Marks a class with the type that supplies its detail-form viewer; the type is stored at
 * construction and read back through ViewerSourceType, applies to classes only and is hidden from
 * COM.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 指定DetailForm里的Viewer源类型
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    [ComVisible(false)]
    public class DetailFormViewerAttribute : Attribute
    {
        Type _viewerSourceType;

        public DetailFormViewerAttribute(Type viewerSourceType)
        {
            _viewerSourceType = viewerSourceType;
        }

        public Type ViewerSourceType
        {
            get { return _viewerSourceType; }
        }
    }
}
