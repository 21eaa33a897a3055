/*
 * A native size_t: one pointer wide, so its marshaled size tells a 32-bit process (4) from a
 * 64-bit one (8).
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Reflection
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct SizeT
	{
		private IntPtr _value;
	}
}
