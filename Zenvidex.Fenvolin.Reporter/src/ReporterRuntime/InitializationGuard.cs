/*
 * Declares an internal class whose Initialize method does nothing and is never inlined.
 */
using System.Runtime.CompilerServices;

namespace ReporterRuntime
{
	internal class InitializationGuard
	{
		private static bool initialized = false;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}
	}
}
