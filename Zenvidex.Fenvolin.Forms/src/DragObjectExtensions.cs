/*
 * Reads the file paths of a Windows Forms file drop. It returns false with a null array when the
 * data object has no file drop or its payload is not a string array.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    public static class DragObjectExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryGetFileDrop(this IDataObject dataObject, out string[] files)
        {
            if (!dataObject.GetDataPresent(DataFormats.FileDrop))
            {
                files = null;
                return false;
            }
            object data = dataObject.GetData(DataFormats.FileDrop);
            if (data.GetType() != typeof (string[]))
            {
                files = null;
                return false;
            }
            files = (string[]) data;
            return true;
        }
    }
}
