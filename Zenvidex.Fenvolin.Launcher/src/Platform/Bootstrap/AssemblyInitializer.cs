/*
 * Defines a class whose static Initialize method, constructor and static constructor are all
 * empty, each marked NoInlining so the JIT keeps every call to them as a real call.
 */
namespace Zenvidex.Fenvolin.Platform.Bootstrap
{
    using System.Runtime.CompilerServices;

    internal class AssemblyInitializer
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AssemblyInitializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AssemblyInitializer()
        {
        }
    }
}
