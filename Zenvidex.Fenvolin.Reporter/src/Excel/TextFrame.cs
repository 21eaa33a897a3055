/*
 * Wraps a shape's text frame so that a run of its characters, chosen by start and length, comes
 * back as Characters.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Reporter.Excel
{
    [ComVisible(false)]
    class TextFrame:BaseExcel
    {
        internal TextFrame(object obj) : base(obj)
        {
        }

        public Characters Characters(object start, object length)
        {
            return new Characters(Obj.Characters(start, length));
        }
    }
}
