/*
 * Declares a class whose static Initialize method, instance constructor and static constructor all
 * have empty bodies and are marked never to be inlined.
 */
using System.Runtime.CompilerServices;

namespace ModuleSupport
{
	internal class ModuleBootstrap
	{
		private static bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModuleBootstrap()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ModuleBootstrap()
		{
		}
	}
}
