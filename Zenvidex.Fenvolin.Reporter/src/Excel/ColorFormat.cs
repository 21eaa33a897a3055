/*
 * Wraps a colour format object and exposes SchemeColor as an int. Reads pass the value through
 * Converter.ToInt32, while writes hand the int to Obj unconverted under the same key.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
using j5wkyNJoEQPLa8Rspw;

namespace Zenvidex.Fenvolin.Reporter.Excel;

[ComVisible(false)]
internal class ColorFormat : BaseExcel
{
	public int SchemeColor
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return Converter.ToInt32(base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7970)]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7970)] = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ColorFormat(object obj)
		: base(obj)
	{
	}
}
