/*
 * Abstract base for unions, giving their query count and root; derives from MarshalByRefObject for
 * remoting.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB
{
	public abstract class Union : MarshalByRefObject
	{
		public abstract int QueryCount { get; }
		public abstract Union Root { get; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Union()
		{
		}
	}
}
