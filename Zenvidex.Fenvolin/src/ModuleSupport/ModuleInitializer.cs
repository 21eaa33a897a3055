/*
 * Declares an internal class whose Initialize method and static and instance constructors all have
 * empty bodies.
 */
namespace ModuleSupport
{
	internal class ModuleInitializer
	{
		private static bool initialized;

		/// <summary>
		/// NoInlining stops the JIT from folding these empty bodies into their callers, so each
		/// call stays a real call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ModuleInitializer()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ModuleInitializer()
		{
		}
	}
}
