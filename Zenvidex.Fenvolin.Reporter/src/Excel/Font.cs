/*
 * Wraps a font object and exposes ColorIndex as a plain object with no conversion either way.
 * Callers receive the raw value from Obj, and whatever they assign is passed on unchanged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using j5wkyNJoEQPLa8Rspw;

namespace Zenvidex.Fenvolin.Reporter.Excel;

[ComVisible(false)]
internal class Font : BaseExcel
{
	public object ColorIndex
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(8018)];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(8018)] = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Font(object obj)
		: base(obj)
	{
	}
}
