/*
 * Exposes a spreadsheet window's view settings (zoom, first visible row, gridlines and headings)
 * and reads and writes them live on the automation object.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Reporter.Excel
{
    [ComVisible(false)]
    class Window : BaseExcel
    {
        internal Window(object obj) : base(obj)
        {
        }

        /// <summary>
        /// Zoom is typed object and read without conversion, so a caller gets whatever value the
        /// automation layer returns.
        /// </summary>
        public object Zoom
        {
            get => Obj.Zoom;
            set => Obj.Zoom = value;
        }

        public int ScrollRow
        {
            get => Converter.ToInt32(Obj.ScrollRow);
            set => Obj.ScrollRow = value;
        }

        public bool DisplayGridlines
        {
            get => Converter.ToBoolean(Obj.DisplayGridlines);
            set => Obj.DisplayGridlines = value;
        }

        public bool DisplayHeadings
        {
            get => Converter.ToBoolean(Obj.DisplayHeadings);
            set => Obj.DisplayHeadings = value;
        }
    }
}
