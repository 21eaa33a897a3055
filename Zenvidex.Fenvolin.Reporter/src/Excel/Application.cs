/*
 * Wraps the spreadsheet application's automation object so reporting code can reach the active
 * workbook, the sheets and the active window, switch screen updating, alerts and comment
 * indicators, and run macros. Every member reads, writes or invokes a member of the inherited Obj
 * by the name jaF3pdf1Vb returns for a fixed key. The getter and setter of one property share the
 * same key.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Tools;
using j5wkyNJoEQPLa8Rspw;

namespace Zenvidex.Fenvolin.Reporter.Excel;

internal class Application : BaseExcel
{
	/// <summary>
	/// Each read builds a fresh Workbook around the value taken from Obj, so two reads give two
	/// distinct wrapper instances. The same holds for Sheets and ActiveWindow.
	/// </summary>
	public Workbook ActiveWorkbook
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return new Workbook(base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7748)]);
		}
	}

	public Sheets Sheets
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return new Sheets(base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7780)]);
		}
	}

	public Window ActiveWindow
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return new Window(base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7796)]);
		}
	}

	public bool ScreenUpdating
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return Converter.ToBoolean(base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7824)]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7824)] = value;
		}
	}

	public bool DisplayAlerts
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return Converter.ToBoolean(base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7856)]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7856)] = value;
		}
	}

	public XlCommentDisplayMode DisplayCommentIndicator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// This is an unboxing cast, not a Converter call. It succeeds only when the returned
			// value is boxed as the enum's underlying type; any other boxed type throws
			// InvalidCastException.
			return (XlCommentDisplayMode)base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7886)];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			base.Obj[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7886)] = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Application(object exApp)
		: base(exApp)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public object Run(object macro, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, object arg8, object arg9, object arg10, object arg11, object arg12, object arg13, object arg14, object arg15, object arg16, object arg17, object arg18, object arg19, object arg20, object arg21, object arg22, object arg23, object arg24, object arg25, object arg26, object arg27, object arg28, object arg29, object arg30)
	{
		// Slot order is fixed: macro goes first, then arg1 through arg30 in order, 31 slots in
		// all. The Invoke result is returned unconverted.
		return base.Obj.Invoke(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7936), new object[31]
		{
			macro, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9,
			arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19,
			arg20, arg21, arg22, arg23, arg24, arg25, arg26, arg27, arg28, arg29,
			arg30
		});
	}
}
