/*
 * Wraps a fill format and exposes only ForeColor, built on each read as a new ColorFormat around
 * the value Obj yields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using j5wkyNJoEQPLa8Rspw;

namespace Zenvidex.Fenvolin.Reporter.Excel;

[ComVisible(false)]
internal class FillFormat : BaseExcel
{
	public ColorFormat ForeColor
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return new ColorFormat(base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7996)]);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal FillFormat(object obj)
		: base(obj)
	{
	}
}
