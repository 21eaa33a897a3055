/*
 * Computed, read-only index derived from the owning file's name: the extension, which FileInfo
 * returns with its leading dot, is looked up through GetFileExtension and its ImageIndex is
 * returned. An owner that is not a file yields null and an empty name yields -1, so callers must
 * handle both.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    [AllowFiltering(true)]
    public sealed class FileTypeImageIndexProperty : LongProperty
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileTypeImageIndexProperty(BizObject owner) : base(owner)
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
            if (!string.IsNullOrEmpty(asString))
            {
                return new FileInfo(asString).Extension.GetFileExtension().ImageIndex;
            }

            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InternalSetValue(object value)
        {
            // The value is derived from the name, so assignment is rejected.
            throw new NotSupportedException();
        }
    }
}
