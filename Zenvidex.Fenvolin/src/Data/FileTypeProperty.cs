/*
 * Computed, read-only text giving the ApplicationName found for the owning file's extension
 * through Path.GetExtension and GetFileExtension. An owner that is not a file, or an empty name,
 * yields null, and assignment throws NotSupportedException.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Tools;
namespace Zenvidex.Fenvolin.Data
{
    [AllowFiltering(false)]
    public sealed class FileTypeProperty : StringProperty
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileTypeProperty(BizObject owner) : base(owner)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override object InternalGetValue()
        {
            if (!(this.Owner is IFile))
            {
                return null;
            }

            string asString = ((IFile)this.Owner).Name.AsString;
            if (string.IsNullOrEmpty(asString))
            {
                return null;
            }
            return Path.GetExtension(asString).GetFileExtension().ApplicationName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InternalSetValue(object value)
        {
            throw new NotSupportedException();
        }
    }
}
