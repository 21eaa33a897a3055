/*
 * Wraps the horizontal page break collection. Add passes the automation object held inside the
 * given Range, not the wrapper itself, to the invoked member.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using j5wkyNJoEQPLa8Rspw;

namespace Zenvidex.Fenvolin.Reporter.Excel;

[ComVisible(false)]
internal class HPageBreaks : BaseExcel
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal HPageBreaks(object obj)
		: base(obj)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Add(Range before)
	{
		// before must not be null, since before.Obj is read without a check.
		base.Obj.Invoke(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(8042), new object[1] { before.Obj.Instance });
	}
}
