/*
 * Wraps a workbook, giving access to its worksheets and defined names and its folder path, and
 * saves it in place.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Reporter.Excel
{
    [ComVisible(false)]
    class Workbook : BaseExcel
    {
        /// <summary>
        /// This constructor is public, unlike the other wrappers' internal ones.
        /// </summary>
        public Workbook(object obj) : base(obj)
        {
        }

        public Worksheets Worksheets => new Worksheets(Obj.Worksheets);

        public Names Names => new Names(Obj.Names);

        public string Path => Converter.ToString(Obj.Path);

        public void Save()
        {
            Obj.Save();
        }
    }
}
