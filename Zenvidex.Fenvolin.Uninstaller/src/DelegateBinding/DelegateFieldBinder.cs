/*
 * Fills the public fields of a type with delegates to methods found by metadata token. The type is
 * resolved from the given token plus a fixed offset. Each field's own token plus another offset
 * gives its method.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DelegateBinding
{
	internal class DelegateFieldBinder
	{
		internal static Module TargetModule;

		internal delegate void ObjectHandler(object o);

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DelegateFieldBinder()
		{
			TargetModule = typeof(DelegateFieldBinder).Assembly.ManifestModule;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BindDelegateFields(int typeToken)
		{
			Type type = TargetModule.ResolveType(33554432 + typeToken);
			FieldInfo[] fields = type.GetFields();
			MethodInfo method;
			foreach (FieldInfo fieldInfo in fields)
			{
				// Fields and methods are paired only by token number, and SetValue with a null
				// target requires the fields to be static.
				method = (MethodInfo)TargetModule.ResolveMethod(fieldInfo.MetadataToken + 100663296);
				fieldInfo.SetValue(null, Delegate.CreateDelegate(type, method));
			}
		}
	}
}
