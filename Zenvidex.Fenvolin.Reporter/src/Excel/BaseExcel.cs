/*
 * Base of every wrapper here: the constructor wraps the raw automation object in one LateBoundCom
 * exposed through Obj, and the private setter keeps it fixed after construction. Obj is typed
 * dynamic, so wrappers may also name the automation member directly (Obj.Name, Obj.Delete()).
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Reporter.Excel;

[ComVisible(false)]
internal class BaseExcel
{
	private LateBoundCom comObject;

	public dynamic Obj
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return comObject;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private set
		{
			comObject = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public BaseExcel(object obj)
	{
		Obj = new LateBoundCom(obj);
	}
}
