/*
 * Wraps a sheet collection: indexing yields Worksheet wrappers, and Add inserts sheets relative to
 * an existing one.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Reporter.Excel
{
    [ComVisible(false)]
    class Sheets : BaseExcel
    {
        internal Sheets(object obj) : base(obj)
        {
        }

        public Worksheet this[int index] => new Worksheet(Obj[index]);

        public int Count => Converter.ToInt32(Obj.Count);

        public void Add(object before, Worksheet after, object count, object type)
        {
            // The after sheet is unwrapped to its Instance before the call, so a null after fails
            // here.
            Obj.Add(before, after.Obj.Instance, count, type);
        }
    }
}
