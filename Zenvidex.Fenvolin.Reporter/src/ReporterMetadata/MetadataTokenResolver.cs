/*
 * Turns integer metadata tokens into runtime field and type handles. Both methods resolve against
 * one module handle, the first module of this class's own assembly. That handle is read once, when
 * the class is first initialized, and then shared.
 */
using System;
using System.Runtime.CompilerServices;

namespace ReporterMetadata
{
	internal class MetadataTokenResolver
	{
		/// <summary>
		/// Tokens are interpreted only within GetModules()[0], so a token is valid only if it comes
		/// from that same module.
		/// </summary>
		internal static ModuleHandle module = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;

		/// <summary>
		/// 根据 metatoken 标记获取运行时<see cref="T:System.RuntimeFieldHandle" />。
		/// </summary>
		/// <param name="token">中定义的元数据标记<see cref="T:System.Reflection.FieldInfo" />。</param>
		/// <returns>字段的运行时句柄。</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return module.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		/// <summary>
		/// 获取用于标识运行时中某个类型的句柄。
		/// </summary>
		/// <param name="token">中定义的元数据标记<see cref="T:System.Type" />。</param>
		/// <returns>指定的类型的运行时<see cref="T:System.RuntimeTypeHandle" />。</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return module.GetRuntimeTypeHandleFromMetadataToken(token);
		}
	}
}
