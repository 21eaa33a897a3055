/*
 * Turns integer metadata tokens into runtime type and field handles. Both resolvers look the token
 * up in the shared CurrentModule, which the type initializer sets before either method can run.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Platform.Runtime
{
    internal class MetadataTokenResolver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return CurrentModule.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle ResolveFieldHandle(int token)
        {
            return CurrentModule.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetadataTokenResolver()
        {
        }

        /// <summary>
        /// Index 0 is the assembly's first module, so tokens passed to the resolvers must come from
        /// that module's metadata tables.
        /// </summary>
        internal static System.ModuleHandle CurrentModule = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
    }
}
