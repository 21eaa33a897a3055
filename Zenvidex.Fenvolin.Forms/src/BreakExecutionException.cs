/*
 * Declares a serializable exception that derives from ApplicationException, carries no extra data
 * and offers only a parameterless constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Forms
{
/// A special exception intended to cease the execution.
[ComVisible(false), Serializable()]
public class BreakExecutionException : ApplicationException
		{ /// A parameterless, default constructor to create a new instance of the exception.
/// <summary>
/// NoInlining stops the JIT from inlining this constructor, so it always runs as its own call.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public BreakExecutionException() { }}
}
