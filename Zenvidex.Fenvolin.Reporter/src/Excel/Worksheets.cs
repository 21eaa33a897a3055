/*
 * Wraps a workbook's worksheet collection, which can be indexed by position or by name.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Reporter.Excel
{
    [ComVisible(false)]
    class Worksheets : BaseExcel
    {
        internal Worksheets(object obj) : base(obj)
        {
        }

        public Worksheet this[int index] => new Worksheet(Obj[index]);

        /// <summary>
        /// Type.Missing fills the indexer's second argument, so the name alone picks the sheet.
        /// </summary>
        public Worksheet this[string nameItem] => new Worksheet(Obj[nameItem, System.Type.Missing]);

        public int Count => Converter.ToInt32(Obj.Count);
    }
}
