/*
 * Turns integer metadata tokens into runtime type and field handles. It looks them up in the first
 * module of the assembly that contains MetadataTokenResolver. That module handle is read once,
 * when the static field is initialized.
 */
using System;
using System.Runtime.CompilerServices;

namespace MetadataSupport
{
	internal class MetadataTokenResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			// If the token is not a valid type token in that module, the ModuleHandle call throws
			// instead of returning an empty handle.
			return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataTokenResolver()
		{
		}

		internal static ModuleHandle moduleHandle = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
	}
}
