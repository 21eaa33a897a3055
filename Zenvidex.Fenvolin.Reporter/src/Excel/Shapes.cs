/*
 * Wraps a worksheet's collection of drawing objects and returns each added or looked-up item as a
 * Shape over the returned automation object.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Reporter.Excel
{
    [ComVisible(false)]
    class Shapes : BaseExcel
    {
        internal Shapes(object obj) : base(obj)
        {
        }

        public int Count => Converter.ToInt32(Obj.Count);

        public Shape AddPicture(string fileName, MsoTriState linkToFile, MsoTriState SaveWithDocument, float left,
            float top, float width, float height)
        {
            return new Shape(Obj.AddPicture(fileName, linkToFile, SaveWithDocument, left, top, width, height));
        }

        /// <summary>
        /// The index is forwarded as object, so any key the collection accepts passes through
        /// untouched.
        /// </summary>
        public Shape Item(object index)
        {
            return new Shape(Obj.Item(index));
        }
    }
}
