/*
 * Method attribute that names a bitmap for a macro. Each constructor passes straight to
 * ToolboxBitmapAttribute, which loads the image from a file path or from a type's embedded
 * resource.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [AttributeUsage(AttributeTargets.Method)]
    [ComVisible(false)]
    public sealed class MacroBitmapAttribute : ToolboxBitmapAttribute
    {
        public MacroBitmapAttribute(string imageFile) : base(imageFile)
        {
        }

        public MacroBitmapAttribute(Type objectType) : base(objectType)
        {
        }

        public MacroBitmapAttribute(Type objectType, string name) : base(objectType, name)
        {
        }
    }
}
