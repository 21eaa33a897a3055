/*
 * Wraps one worksheet and exposes its name, visibility, page layout, page breaks, cell ranges,
 * drawing objects and owning application. Each navigation property builds a new wrapper over the
 * live automation object on every access.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Reporter.Excel
{
    [ComVisible(false)]
    class Worksheet : BaseExcel
    {
        internal Worksheet(object obj) : base(obj)
        {
        }

        public string Name
        {
            get => Converter.ToString(Obj.Name);
            set => Obj.Name = value;
        }

        public Names Names => new Names(Obj.Names);

        public Application Application => new Application(Obj.Application);

        public PageSetup PageSetup => new PageSetup(Obj.PageSetup);

        public HPageBreaks HPageBreaks => new HPageBreaks(Obj.HPageBreaks);

        public Range Cells => new Range(Obj.Cells);

        public Range Rows => new Range(Obj.Rows);

        public XlSheetVisibility Visible
        {
            // The raw value is cast straight to XlSheetVisibility, and the setter hands the enum
            // to the automation object unchanged.
            get => (XlSheetVisibility)Obj.Visible;
            set => Obj.Visible = value;
        }

        public Shapes Shapes => new Shapes(Obj.Shapes);

        public void Select(object replace)
        {
            // The replace argument is forwarded untouched to the automation Select call.
            Obj.Select(replace);
        }

        public void Delete()
        {
            Obj.Delete();
        }

    }
}
