/*
 * Shows the wait cursor for as long as the returned object is not disposed.
 */
using System;

namespace Zenvidex.Fenvolin.Tools
{
	public interface IWaitCursor
	{
		IDisposable Enter();
	}
}
