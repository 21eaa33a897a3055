/*
 * Wraps a characters object and exposes its Text and Font. Text reads go through
 * Converter.ToString and writes pass the string to Obj unchanged under the same key.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
using j5wkyNJoEQPLa8Rspw;

namespace Zenvidex.Fenvolin.Reporter.Excel;

[ComVisible(false)]
internal class Characters : BaseExcel
{
	public string Text
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return Converter.ToString(base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7946)]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7946)] = value;
		}
	}

	/// <summary>
	/// Returns a new Font wrapper on each read; this class caches no instance.
	/// </summary>
	public Font Font
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return new Font(base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7958)]);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Characters(object obj)
		: base(obj)
	{
	}
}
